/*
 * Keeps an ordered list of ExcludedApplication entries in which no two share the same Path. Both
 * Add overloads go through FindByPath and refuse a duplicate, returning false, so insertion order
 * equals index order in ExApps. The Find methods scan the list from the start and return the first
 * match or null.
 */
using System.Collections.Generic;

namespace TouchControl_configuration
{
    /// <summary>
    /// 除外アプリケーションを管理するクラス
    /// </summary>
    public class ExcludedApplications
    {
        private List<ExcludedApplication> _excludedApps = new List<ExcludedApplication>();

        #region	アクセサ
        /// <summary>
        /// 除外アプリケーションのリスト
        /// </summary>
        public List<ExcludedApplication> ExApps
        {
            // Returns the internal list itself, not a copy, so indexes and order seen by callers
            // are the live ones.
            get { return _excludedApps; }
        }
        #endregion

        #region	メソッド
        /// <summary>
        /// 除外アプリケーションを追加する
        /// </summary>
        /// <param name="ea">除外アプリケーション</param>
        /// <returns>追加に成功したかどうか</returns>
        public bool Add(ExcludedApplication ea)
        {
            // Path comparison uses string equality, which is exact and case-sensitive: two paths
            // differing only in letter case both get added.
            if (this.FindByPath(ea.Path) == null)
            {
                _excludedApps.Add(ea);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 除外アプリケーションを追加する
        /// </summary>
        /// <param name="path">実行ファイルのフルパス</param>
        /// <param name="title">タスクリストに表示される時のタイトル名</param>
        /// <returns>追加に成功したかどうか</returns>
        public bool Add(string path, string title)
        {
            // Wraps the pair in a new object and applies the same path check.
            return Add(new ExcludedApplication(path, title));
        }

        /// <summary>
        /// 除外アプリケーションをすべて削除する
        /// </summary>
        public void Clear()
        {
            _excludedApps.Clear();
        }

        /// <summary>
        /// タイトル名を指定して除外アプリケーションを検索する。0件の場合nullを返す。
        /// </summary>
        /// <param name="title">検索するタイトル名</param>
        /// <returns>最初に見つかった除外アプリケーション(0件の場合null)</returns>
        public ExcludedApplication FindByTitle(string title)
        {
            foreach (ExcludedApplication ea in _excludedApps)
            {
                // Titles need not be unique, so the earliest added entry with this title wins.
                if (title == ea.Title)
                {
                    return ea;
                }
            }
            return null;
        }

        /// <summary>
        /// アプリケーションファイルのパスで除外アプリケーションを検索する。0件の場合nullを返す。
        /// </summary>
        /// <param name="path">検索するパス</param>
        /// <returns>最初に見つかった除外アプリケーション(0件の場合null)</returns>
        public ExcludedApplication FindByPath(string path)
        {
            foreach (ExcludedApplication ea in _excludedApps)
            {
                if (ea.Path == path)
                {
                    return ea;
                }
            }
            return null;
        }

        /// <summary>
        /// アプリケーションファイル名で除外アプリケーションを検索する。0件の場合nullを返す。
        /// </summary>
        /// <param name="filename">検索するファイル名</param>
        /// <returns>最初に見つかった除外アプリケーション(0件の場合null)</returns>
        public ExcludedApplication FindByFilename(string filename)
        {
            foreach (ExcludedApplication ea in _excludedApps)
            {
                // Different paths can share a file name, for example \A\x.exe and \B\x.exe both
                // give x.exe; the earlier entry is returned.
                if (ea.Filename == filename)
                {
                    return ea;
                }
            }
            return null;
        }

        /// <summary>
        /// 除外アプリケーションを削除する
        /// </summary>
        public void Remove(ExcludedApplication ea)
        {
            // Matches by object equality as List.Remove does; ExcludedApplication does not
            // override Equals, so only the same instance is removed, and nothing happens if it is
            // absent.
            _excludedApps.Remove(ea);
        }
        #endregion
    }
}
