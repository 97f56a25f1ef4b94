/*
 * Keeps an in-memory list of ExcludedApplication entries in which no two entries share a Path.
 * Both Add overloads check FindByPath first and refuse a path that is already present. Lookups by
 * title, path or filename walk the list in insertion order and return the first match, or null
 * when nothing matches.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;



namespace TouchControl_configuration
{
    public class ExcludedApplications
    {
        private List<ExcludedApplication> _excludedApps = new List<ExcludedApplication>();
        
        /// <summary>
        /// Hands out the backing list itself, not a copy, so entries added through it skip the
        /// duplicate-path check in Add.
        /// </summary>
        public List<ExcludedApplication> ExApps
        {
            get { return _excludedApps; }
        }

        public bool Add(ExcludedApplication ea)
        {
            // The == comparison is ordinal and case-sensitive, so paths that differ only in letter
            // case are both accepted; the return value tells the caller whether the entry went in.
            if (FindByPath(ea.Path) == null)
            {
                _excludedApps.Add(ea);
                return true;
            }
            return false;
        }

        public bool Add(string path, string title)
        {
            return Add(new ExcludedApplication(path, title));
        }

        public void Clear()
        {
            _excludedApps.Clear();
        }
        
        public ExcludedApplication FindByTitle(string title)
        {
            foreach (ExcludedApplication item in _excludedApps)
            {
                if (title == item.Title)
                    return item;
            }
            return null;
        }
        
        public ExcludedApplication FindByPath(string path)
        {
            foreach (ExcludedApplication item in _excludedApps)
            {
                if (item.Path == path)
                    return item;
            }
            return null;
        }

        public ExcludedApplication FindByFilename(string filename)
        {
            foreach (ExcludedApplication item in _excludedApps)
            {
                if (item.Filename == filename)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// List.Remove takes out only the first equal entry and does nothing when none matches.
        /// </summary>
        public void Remove(ExcludedApplication ea)
        {
            _excludedApps.Remove(ea);
        }

    }
}
