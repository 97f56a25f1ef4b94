/*
 * Gets a file's shell icon as a managed Icon by calling SHGetFileInfo from coredll.dll.
 * ExtractLargeIconFromFile and ExtractSmallIconFromFile pass a size flag to ExtractIconFromFile,
 * which ORs it with SHGFI_ICON. The native icon handle is wrapped, cloned and then destroyed, so
 * the caller receives an Icon no longer tied to that handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace TouchControl_configuration
{
    public class UnmanagedIcons
    {
        /// <summary>
        /// Flag bits for the uFlags argument of SHGetFileInfo; this class itself uses only
        /// SHGFI_ICON, SHGFI_LARGEICON and SHGFI_SMALLICON.
        /// </summary>
        public static readonly int SHGFI_ICON = 0x000000100;
        public static readonly int SHGFI_DISPLAYNAME = 0x000000200;
        public static readonly int SHGFI_TYPENAME = 0x000000400;
        public static readonly int SHGFI_ATTRIBUTES = 0x000000800;
        public static readonly int SHGFI_SYSICONINDEX = 0x000004000;
        public static readonly int SHGFI_SELECTICON = 0x000040000;
        /// <summary>
        /// Being zero, it adds no bit, so a large-icon request sends SHGFI_ICON alone.
        /// </summary>
        public static readonly int SHGFI_LARGEICON = 0x000000000;
        public static readonly int SHGFI_SMALLICON = 0x000000001;
        public static readonly int SHGFI_USEFILEATTRIBUTES = 0x000000010;
        public static readonly int SHGFI_PIDL = 0x000000008;

        /// <summary>
        /// Field order, types and the two fixed-length inline strings must match the native
        /// SHFILEINFO layout, because Marshal.SizeOf of this struct is passed as cbFileInfo.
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
        }

        /// <summary>
        /// CharSet.Auto here and on the struct keeps the path argument and the struct's strings in
        /// the same character width.
        /// </summary>
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(
            string pszPath, int dwFileAttributes,
            out SHFILEINFO psfi, int cbFileInfo, int uFlags);

        [DllImport("coredll.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// 指定されたファイルから大きいサイズのアイコンを取得する.
        /// </summary>
        public static Icon ExtractLargeIconFromFile(string fileName)
        {
            return ExtractIconFromFile(fileName, SHGFI_LARGEICON);
        }

        /// <summary>
        /// 指定されたファイルから小さいサイズのアイコンを取得する.
        /// </summary>
        public static Icon ExtractSmallIconFromFile(string fileName)
        {
            return ExtractIconFromFile(fileName, SHGFI_SMALLICON);
        }

        /// <summary>
        /// 指定されたファイルからアイコンを取得する.
        /// </summary>
        public static Icon ExtractIconFromFile(string fileName, int extractingAttribute)
        {
            SHFILEINFO shinfo = new SHFILEINFO();
            // A failed call leaves shinfo.hIcon zero, and the application icon stands in.
            SHGetFileInfo(fileName, 0, out shinfo,
                Marshal.SizeOf(shinfo), SHGFI_ICON | extractingAttribute);
            if (shinfo.hIcon == IntPtr.Zero)
                return SystemIcons.Application;
            // アイコンのハンドルを取得してIconオブジェクトを作成
            // このハンドルは自動的に解放されないため注意すること
            Icon ret = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
            // DestroyIcon runs only after Clone, so the Clone works from a live handle; the
            // returned Icon is the clone.
            DestroyIcon(shinfo.hIcon);

            return ret;
        }
    }
}
