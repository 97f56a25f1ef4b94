using System;
using System.Diagnostics;
using System.IO;
using EnvironmentConfig;
using Microsoft.Win32;
using PInvokeCS.TopLevelUtil;
using PInvokeLibrary;

namespace TouchCommanderEnviromentConfig
{
    /// <summary>
    /// The gesture engine (TouchControl): its config file, its startup shortcut, its window and the
    /// device's cube setting that it can replace.
    /// </summary>
    public class TouchControlEnviromentManager
    {
        public enum TFLOCubeState
        {
            Enabled,
            Disabled,
            DisabledManually
        }

        private const string ConfigFileName = "TouchControl.config";
        private const string LinkFilename = "TouchControl.lnk";
        private const string EngineWindowClass = "TouchControlWindowClass";
        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// The device's cube setting, a TFLOCubeState kept in the TouchControl key; the device
        /// applies a change at its next start.
        /// </summary>
        private const string CubeStateValue = "TFLOCubeState";

        /// <summary>
        /// The config file in the component's install folder.
        /// </summary>
        public string TouchControlConfigPath
        {
            get { return Path.Combine(GetComponentValue(ProductRegistryInfoFactory.InstallDirValueKey), ConfigFileName); }
        }

        private static string LinkPath
        {
            get { return Path.Combine(Folders.StartUpFolder(), LinkFilename); }
        }

        private static string GetComponentValue(string name)
        {
            RegistryKey key = TouchCommanderSuiteRegistryConfigInfo.OpenSubKey(TouchControlRegistryInfo.SubKey);
            if (key == null)
                return null;
            string value = key.GetValue(name) as string;
            key.Close();
            return value;
        }

        public bool IsAutoRunned()
        {
            return File.Exists(LinkPath);
        }

        /// <summary>
        /// Puts the engine in autorun and starts it unless its window is already there.
        /// </summary>
        public void EnableTouchControl()
        {
            string appPath = GetComponentValue(ProductRegistryInfoFactory.ApplicationPathValueKey);
            CoreShellUnManagmentExtension.SHCreateShortcut(LinkPath, "\"" + appPath + "\"");
            if (Windows.FindWindow(EngineWindowClass, null) == IntPtr.Zero)
                Process.Start(appPath, string.Empty);
        }

        /// <summary>
        /// Removes the engine from autorun and closes its window. False when the window stays:
        /// then the engine stops only with a reboot.
        /// </summary>
        public bool DisableTouchControl()
        {
            if (File.Exists(LinkPath))
                File.Delete(LinkPath);
            IntPtr window = Windows.FindWindow(EngineWindowClass, null);
            if (window == IntPtr.Zero)
                return true;
            Windows.SendMessage(window, WM_CLOSE, 0, 0);
            return Windows.FindWindow(EngineWindowClass, null) == IntPtr.Zero;
        }

        /// <summary>
        /// Removes what the engine leaves once it is stopped: its config file.
        /// </summary>
        public void RemoveTouchControl()
        {
            string configPath = TouchControlConfigPath;
            if (File.Exists(configPath))
                File.Delete(configPath);
        }

        public static TFLOCubeState GetTFLOCubeState()
        {
            RegistryKey key = TouchCommanderSuiteRegistryConfigInfo.OpenSubKey(TouchControlRegistryInfo.SubKey);
            if (key == null)
                return TFLOCubeState.Enabled;
            TFLOCubeState state = (TFLOCubeState)(int)key.GetValue(CubeStateValue, (int)TFLOCubeState.Enabled);
            key.Close();
            return state;
        }

        /// <summary>
        /// Turns the device's cube on or off. False when the setting changed, so a reboot is
        /// needed to apply it.
        /// </summary>
        public static bool UpdateTouchFloCube(bool enable)
        {
            TFLOCubeState state = enable ? TFLOCubeState.Enabled : TFLOCubeState.Disabled;
            if (GetTFLOCubeState() == state)
                return true;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\" + TouchControlRegistryInfo.SubKey);
            key.SetValue(CubeStateValue, (int)state, RegistryValueKind.DWord);
            key.Close();
            return false;
        }
    }
}
