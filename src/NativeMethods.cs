/*
 * Collects Win32 constants, flags, P/Invoke signatures and one interop structure for list-view
 * image lists, shell file information, icon and image-list release, and window theming; none of it
 * holds state.
 */
using System.Runtime.InteropServices;

namespace MiniOS7_Utility
{
    internal static class NativeMethods
    {
        #region Constants

        public const uint LVM_FIRST = 0x1000;
        /// <summary>
        /// LVM_FIRST is 0x1000, so these are 0x1002 and 0x1003; with them, wParam picks a list by
        /// its LVSIL_ value and lParam carries the image list handle.
        /// </summary>
        public const uint LVM_GETIMAGELIST = LVM_FIRST + 2;
        public const uint LVM_SETIMAGELIST = LVM_FIRST + 3;

        // For GetImageList
        public const uint LVSIL_NORMAL = 0;
        public const uint LVSIL_SMALL = 1;
        public const uint LVSIL_STATE = 2;
        public const uint LVSIL_GROUPHEADER = 3;

        // For shell image list
        public const uint SHGFI_DISPLAYNAME = 0x0000200;
        public const uint SHGFI_ICON = 0x000000100;
        /// <summary>
        /// SHGFI_LARGEICON is zero, so it cannot be tested as a bit; large icons are what you get
        /// when SHGFI_SMALLICON is not set.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000;
        public const uint SHGFI_SMALLICON = 0x000000001;
        public const uint SHGFI_SYSICONINDEX = 0x000004000;
        public const uint SHGFI_ATTRIBUTES = 0x000000800;
        public const uint SHGFI_TYPENAME = 0x000000400;


        /// <summary>
        /// The enum mirrors the SHGFI_ constants so they can be combined as typed flags and cast to
        /// uint for uFlags.
        /// </summary>
        [System.Flags]
        public enum FileInfoFlags : uint
        {
            SHGFI_LARGEICON = NativeMethods.SHGFI_LARGEICON,
            SHGFI_SMALLICON = NativeMethods.SHGFI_SMALLICON,
            SHGFI_ICON = NativeMethods.SHGFI_ICON,
            SHGFI_DISPLAYNAME = NativeMethods.SHGFI_DISPLAYNAME,
            SHGFI_TYPENAME = NativeMethods.SHGFI_TYPENAME,
            SHGFI_ATTRIBUTES = NativeMethods.SHGFI_ATTRIBUTES,
            SHGFI_SYSICONINDEX = NativeMethods.SHGFI_SYSICONINDEX
        }

        #endregion

        #region DLL Imports

        [DllImport("User32")]
        public static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint msg, uint wParam, System.IntPtr lParam);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool DestroyIcon(System.IntPtr hIcon);

        [System.Runtime.InteropServices.DllImport("comctl32.dll")]
        public static extern bool ImageList_Destroy(System.IntPtr hImageList);

        [DllImport("shell32.dll")]
        public static extern System.IntPtr SHGetFileInfo(string pszPath,
                    uint dwFileAttributes, ref SHFILEINFO psfi,
                    uint cbSizeFileInfo, uint uFlags);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(System.IntPtr hWnd, string pszSubAppName, string pszSubIdList);
        #endregion

        #region Structures

        /// <summary>
        /// Neither this struct nor SHGetFileInfo names a CharSet, so both marshal as ANSI and the
        /// fixed-length fields of 260 and 80 are byte counts; the struct and the import must change
        /// together.
        /// </summary>
        public struct SHFILEINFO
        {
            public System.IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        #endregion
    }
}
