using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace TouchControl_configuration
{
    public class UnmanagedIcons
    {
        /// <summary>
        /// Shell file info from coredll, the Windows CE system library.
        /// </summary>
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath,
                                            int dwFileAttributes,
                                            out SHFILEINFO psfi,
                                            int cbFileInfo,
                                            int uFlags);
        [DllImport("coredll.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
        public static readonly int SHGFI_ICON = 0x100; // get icon
        public static readonly int SHGFI_DISPLAYNAME = 0x200; // get display name
        public static readonly int SHGFI_TYPENAME = 0x400; // get type name
        public static readonly int SHGFI_ATTRIBUTES = 0x800; // get attributes
        public static readonly int SHGFI_SYSICONINDEX = 0x4000; // system icon index
        public static readonly int SHGFI_SELECTICON = 0x40000; // get open icon
        /// <summary>
        /// Large is 0, so it adds no bits to SHGFI_ICON.
        /// </summary>
        public static readonly int SHGFI_LARGEICON = 0x000000000; // get large icon
        public static readonly int SHGFI_SMALLICON = 0x000000001; // get small icon
        public static readonly int SHGFI_USEFILEATTRIBUTES = 0x000000010; // use passed dwFileAttribute
        public static readonly int SHGFI_PIDL = 0x000000008; // pszPath is a pidl

        /// <summary>
        /// The field order and fixed string sizes must match the native structure, or the
        /// marshalled size and offsets are wrong.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            private const int MAX_PATH = 260;
            public IntPtr hIcon;
            public int iIcon;
            public int dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        public static Icon ExtractLargeIconFromFile(string fileName)
        {
            return ExtractIconFromFile(fileName, SHGFI_LARGEICON);
        }

        public static Icon ExtractSmallIconFromFile(string fileName)
        {
            return ExtractIconFromFile(fileName, SHGFI_SMALLICON);
        }
        
        /// <summary>
        /// extractingAttribute is ORed with SHGFI_ICON, so pass a size flag such as
        /// SHGFI_SMALLICON. hIcon stays zero when the shell call fails, and the application icon
        /// stands in.
        /// </summary>
        public static Icon ExtractIconFromFile(string fileName, int extractingAttribute)
        {
            SHFILEINFO shinfo = new SHFILEINFO();

            SHGetFileInfo(fileName, 0, out shinfo, Marshal.SizeOf(shinfo), SHGFI_ICON | extractingAttribute);
            if (shinfo.hIcon == IntPtr.Zero)
                return SystemIcons.Application;
            Icon icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
            DestroyIcon(shinfo.hIcon);
            return icon;
        }
    }
}
