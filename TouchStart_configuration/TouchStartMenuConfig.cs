/*
 * Static helpers behind the settings screen for the touch start menu and touch popup menu. Most
 * settings are DWORD flags under the menu's key in HKEY_CURRENT_USER, where a missing value reads
 * as off. The menu animation type lives under HKEY_LOCAL_MACHINE. The running menu is controlled
 * by sending registered window messages to the window of class "HHTaskBar". Autorun is handled
 * with a shortcut file in the startup folder. The methods share no state apart from the cached
 * startup folder path, and each one opens and closes its own registry key.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using PInvokeLibrary;

namespace TouchStart_configuration
{
    public class TouchStartMenuConfig
    {
        #region Private static fields
        /// <summary>
        /// This key and the app path key are the same registry key, so the IsRunned and AppPath
        /// values sit side by side.
        /// </summary>
        static private string RegIsRunnedKey = TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath;
        static private string RegAppPathKey = TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath;
        static private string RegIsRunnedValue = "IsRunned";
        static private string RegAppPathValue = "AppPath";
        static private string LinkFilename = "TouchStartMenu.lnk";

        static private string IsTouchPopupCaptionEnable = "IsTouchPopupCaptionEnable";
        static private string IsTouchStartCaptionEnable = "IsTouchStartCaptionEnable";
        static private string IsTouchPopupMenuFadeEnable = "IsTouchPopupMenuFadeEnable";
        static private string TouchPopupMenuSkipDisabled = "TouchPopupMenuSkipDisabled";
        static private string TouchPopupMenuOpenSubmenuOnRightKey = "TouchPopupMenuOpenSubmenuOnRightKey";

        static private string IsTouchPopupMenuEnableValue = "IsTouchPopupMenuEnable";
        static private string IsTouchStartMenuEnableValue = "IsTouchStartMenuEnable";

        /// <summary>
        /// RegisterWindowMessage returns the same id in every process for the same string, so the
        /// menu process has to register these exact strings to recognise the messages.
        /// </summary>
        static private uint TSMEnableMessage = Windows.RegisterWindowMessage("TOUCH_START_MENU_ENABLE_MESSAGE");
        static private uint TPMEnableMessage = Windows.RegisterWindowMessage("TOUCH_POPUP_MENU_ENABLE_MESSAGE");

        /// <summary>
        /// Relative to HKEY_LOCAL_MACHINE; AniType here is a system-wide menu setting, not one
        /// owned by the touch menu.
        /// </summary>
        static private string RegAniTypePath = "system\\gwe\\menu";
        static private string RegAniTypeValue = "AniType";
        /// <summary>
        /// Holds the nonzero AniType that SetMenuAnimationEnable saves before overwriting it, for
        /// RestoreMenuAnimationType to read.
        /// </summary>
        static private string RegUserAniTypeValue = "_userAni";

        static private string RegExcludesKey = TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath + @"\exclusions";
        #endregion

        /// <summary>
        /// Fills the list box with the data of every value under the exclusions subkey, creating
        /// the subkey when it is absent. Value names are ignored and duplicate data is shown once;
        /// for example, values "0"="a.exe" and "1"="a.exe" give a single item.
        /// </summary>
        public static void LoadExcludeList(ListBox listBox)
        {
            listBox.Items.Clear();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegExcludesKey, true);
            if (key == null)
            {
                key = Registry.CurrentUser.CreateSubKey(RegExcludesKey);
            }
            foreach (string name in key.GetValueNames())
            {
                object value = key.GetValue(name);
                if (value != null)
                {
                    bool isContainted = false;
                    // Each candidate is compared as a string against every current item, so
                    // loading n values costs up to n*n comparisons.
                    foreach (object obj in listBox.Items)
                    {
                        if ((obj as string) == (value as string))
                        {
                            isContainted = true;
                            break;
                        }
                    }
                    if (!isContainted)
                        listBox.Items.Add(value as string);
                }
            }
            key.Close();
        }

        /// <summary>
        /// Writes the list box items back as values named by their position, "0", "1", "2" and so
        /// on.
        /// </summary>
        public static void SaveExcludeList(ListBox listBox)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegExcludesKey, true);
            if (key == null)
            {
                key = Registry.CurrentUser.CreateSubKey(RegExcludesKey);
            }
            // Every old value is deleted first so that a shorter list leaves nothing stale behind;
            // with 5 saved entries and 3 items now, "3" and "4" would otherwise remain.
            foreach (string name in key.GetValueNames())
            {
                key.DeleteValue(name);
            }
            int index = 0;
            foreach (object obj in listBox.Items)
            {
                key.SetValue(index.ToString(), obj as string, RegistryValueKind.String);
                ++index;
            }
            key.Close();
        }

        public static bool IsTouchMenuEnabled()
        {
            // A wParam of 2 asks the menu for its state instead of setting it, and any nonzero
            // reply counts as enabled.
            return IntPtr.Zero != Windows.SendMessage(Windows.FindWindow("HHTaskBar", null), TPMEnableMessage, 2, 0);
        }

        /// <summary>
        /// Enabling also records the enable flag in the registry, but only when the key already
        /// exists; disabling only sends the message and leaves the stored flag as it was. The
        /// message carries 1 to enable and 0 to disable.
        /// </summary>
        public static void EnableTouchMenu(bool enable)
        {
            if (enable)
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
                if (null != key)
                {
                    key.SetValue(IsTouchPopupMenuEnableValue, 1, RegistryValueKind.DWord);
                    key.Close();
                }
            }
            Windows.SendMessage(Windows.FindWindow("HHTaskBar", null), TPMEnableMessage, enable ? (uint)1 : 0, 0);
        }

        public static bool IsStartMenuEnabled()
        {
            return IntPtr.Zero != Windows.SendMessage(Windows.FindWindow("HHTaskBar", null), TSMEnableMessage, 2, 0);
        }

        /// <summary>
        /// Same pattern as EnableTouchMenu, using the start menu flag and the start menu message.
        /// </summary>
        public static void EnableStartMenu(bool enable)
        {
            if (enable)
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
                if (null != key)
                {
                    key.SetValue(IsTouchStartMenuEnableValue, 1, RegistryValueKind.DWord);
                    key.Close();
                }
            }
            Windows.SendMessage(Windows.FindWindow("HHTaskBar", null), TSMEnableMessage, enable ? (uint)1 : 0, 0);
        }

        /// <summary>
        /// Decided by asking the live menu process, not by reading the IsRunned registry value.
        /// </summary>
        public static bool IsRunned()
        {
            return IsStartMenuEnabled() || IsTouchMenuEnabled();
        }

        public static bool IsTouchStartMenuCaptionEnabled()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            // GetValue falls back to 0 when the value is missing, and the int cast expects a
            // DWORD.
            bool IsCaptionEnable = ((int)key.GetValue(IsTouchStartCaptionEnable, 0) != 0);
            key.Close();
            return IsCaptionEnable;
        }

        public static void SetTouchStartMenuCaptionEnabled(bool enabled)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            key.SetValue(IsTouchStartCaptionEnable, enabled ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
        }

        public static bool IsTouchPopupMenuCaptionEnabled()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            bool IsCaptionEnable = ((int)key.GetValue(IsTouchPopupCaptionEnable, 0) != 0);
            key.Close();
            return IsCaptionEnable;
        }

        public static bool IsMenuAnimationEnable()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(RegAniTypePath, true);
            bool isEnable = ((int)key.GetValue(RegAniTypeValue, 0) != 0);
            key.Close();
            return isEnable;
        }

        /// <summary>
        /// Before writing the new AniType, a nonzero current type is copied to _userAni so it can
        /// be restored later. The return value says whether animation was on beforehand. Example:
        /// AniType 3 with enable false leaves _userAni 3 and AniType 0, and returns true. Enabling
        /// always writes 1, not the saved type.
        /// </summary>
        public static bool SetMenuAnimationEnable(bool enable)
        {
            bool wasAnimationEnable = false;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(RegAniTypePath, true);
            object value = key.GetValue(RegAniTypeValue);
            if (value != null && (int)value != 0)
            {
                key.SetValue(RegUserAniTypeValue, value, RegistryValueKind.DWord);
                wasAnimationEnable = true;
            }

            key.SetValue(RegAniTypeValue, enable ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
            return wasAnimationEnable;
        }

        public static void RestoreMenuAnimationType()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(RegAniTypePath, true);
            // The default is 0, so a missing _userAni counts as nothing saved and leaves the
            // setting alone.
            object value = key.GetValue(RegUserAniTypeValue, 0);
            // SetMenuAnimationEnable opens its own handle to the key and writes 1 to AniType.
            if (value != null && (int)value != 0)
                SetMenuAnimationEnable(true);
            key.Close();
        }

        public static void SetTouchPopupMenuCaptionEnabled(bool enabled)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            key.SetValue(IsTouchPopupCaptionEnable, enabled ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
        }

        public static bool IsTouchPopupMenuFadeEnabled()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            bool isFadeEnable = ((int)key.GetValue(IsTouchPopupMenuFadeEnable, 0) != 0);
            key.Close();
            return isFadeEnable;
        }

        public static void SetTouchPopupMenuFadeEnabled(bool enabled)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            key.SetValue(IsTouchPopupMenuFadeEnable, enabled ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
        }

        public static bool IsTouchPopupMenuSkipDisabled()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            bool isSkipDisabled = ((int)key.GetValue(TouchPopupMenuSkipDisabled, 0) != 0);
            key.Close();
            return isSkipDisabled;
        }

        public static void SetTouchPopupMenuSkipDisabled(bool enabled)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            key.SetValue(TouchPopupMenuSkipDisabled, enabled ? 1 : 0, RegistryValueKind.DWord);
            key.Close();

        }

        public static bool IsTouchPopupMenuOpenSubmenuOnRightKey()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            bool isOpenSubmenuOnRightKey = ((int)key.GetValue(TouchPopupMenuOpenSubmenuOnRightKey, 0) != 0);
            key.Close();
            return isOpenSubmenuOnRightKey;
        }

        public static void SetTouchPopupMenuOpenSubmenuOnRightKey(bool enabled)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchStartMenuRegistryInfo.RegistryKeyPath, true);
            key.SetValue(TouchPopupMenuOpenSubmenuOnRightKey, enabled ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
        }

        /// <summary>
        /// Creates the menu's registry key when it is absent and resets IsRunned to 0.
        /// </summary>
        public static void CreateIsRunnedKey()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegIsRunnedKey, true);
            if (key == null)
            {
                key = Registry.CurrentUser.CreateSubKey(RegIsRunnedKey);
            }
            key.SetValue(RegIsRunnedValue, 0);
            key.Close();
        }

        public static string GetAppPath()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
            // The as-cast gives null when the value is missing or is not a string.
            string path = key.GetValue(RegAppPathValue) as string;
            key.Close();
            return path;
        }

        public static void RunApp()
        {
            // Starts the executable at the path stored in the registry, with no arguments.
            Process.Start(GetAppPath(), "");
        }

        public static void PutAppInAutorun()
        {
            // The same shortcut path is built by the install, remove and check methods, so all
            // three agree on one file.
            String filename = StartUpFolder + "\\" + LinkFilename;

            // An existing shortcut is deleted first, so the new one points at the current AppPath.
            // The target is wrapped in quotes so a path containing spaces stays a single target.
            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);
            PInvokeCS.TopLevelUtil.CoreShellUnManagmentExtension.SHCreateShortcut(filename, "\"" + GetAppPath() + "\"");
        }

        public static void RemoveAppFromAutorun()
        {
            String filename = StartUpFolder + "\\" + LinkFilename;

            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);
        }

        public static bool IsAppInAutorun()
        {
            String filename = StartUpFolder + "\\" + LinkFilename;
            return System.IO.File.Exists(filename);
        }

        /// <summary>
        /// The quit message is registered when needed and sent with both parameters set to zero.
        /// </summary>
        public static void StopApp()
        {
            IntPtr wndHwnd = Windows.FindWindow("HHTaskBar", null);
            uint code = Windows.RegisterWindowMessage("TOUCH_START_MENU_QUIT_MESSAGE");
            Windows.SendMessage(wndHwnd, code, 0, 0);
        }

        /// <summary>
        /// An empty string means the folder has not been looked up yet. If Folders.StartUpFolder
        /// itself returns an empty string, it is called again on every access.
        /// </summary>
        static private string _startUpFolder = "";
        public static string StartUpFolder
        {
            get
            {
                if (_startUpFolder == "")
                    _startUpFolder = Folders.StartUpFolder();
                return _startUpFolder;
            }
        }
    }
}
