/*
 * Keeps the settings of a separate task-manager program under HKEY_CURRENT_USER and talks to that
 * program while it runs. Display flags are stored as DWORD values (0 or 1) under the application
 * key. The exclusion list and the hidden-task list are stored as string values under subkeys of
 * that key. Autorun is handled by a shortcut file in the startup folder. Whether the program is
 * running is checked with a named event, and it is signalled by sending messages to a window found
 * by its class name.
 */
using System;
using System.Windows.Forms;

namespace TouchTaskManager_Configuration
{
	public class Configuration
	{
		
		/// <summary>
		/// Subkeys are formed by appending a name directly to this base path string, so any
		/// separator between them must already be part of the base path.
		/// </summary>
		static string RegAppPathKey = TouchCommanderEnviromentConfig.TouchTaskManagerRegistryInfo.RegistryKeyPath;
		static string RegExcludesKey = RegAppPathKey + "Exclusions";
		static string RegHiddenTasksKey = RegAppPathKey + "HiddenTasks";
		static string RegAppPathValue = "AppPath";
		static string RegShowFooterValue = "ShowFooter";
		static string RegShowTaskSettingsButtonValue = "ShowTaskSettingsButton";
		static string RegShowTaskRamUsageLabelValue = "ShowTaskRamUsageLabel";
		static string RegCloseOnXButtonClickValue = "CloseOnXButtonClick";

		static string LinkFilename = "TouchTaskManager.lnk";


		/// <summary>
		/// The empty string means the folder has not been looked up yet; see StartUpFolder.
		/// </summary>
		static string _startUpFolder = "";


		public static bool IsRunned()
		{
			// Named event used as a single-instance marker; if it already exists, the manager owns
			// it and is running. Either way this probe closes the handle it was given.
			IntPtr mutex = PInvokeLibrary.Windows.CreateEvent(IntPtr.Zero, true, true, "TouchTaskManager_Started_Event");

			// GetLastWin32Error reads the error that CreateEvent left; 183 is the Win32
			// ERROR_ALREADY_EXISTS code.
			if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 183)
			{
				PInvokeCS.TopLevelUtil.CoreShellUnManagmentExtension.CloseHandle((uint)mutex.ToInt32());
				return true;
			}
			else
			{
				PInvokeCS.TopLevelUtil.CoreShellUnManagmentExtension.CloseHandle((uint)mutex.ToInt32());
				return false;
			}
		}



		/// <summary>
		/// Reads only string-typed values, creating the Exclusions key if it is missing. Value
		/// names are ignored and each value's data is added as a path with an empty second
		/// argument, so the numbered names written by SaveExcludeList play no part when reading
		/// back.
		/// </summary>
		public static TouchControl_configuration.ExcludedApplications GetExcludeList()
		{
			TouchControl_configuration.ExcludedApplications exApps = new TouchControl_configuration.ExcludedApplications();

			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegExcludesKey, true);
			if (ReKey == null)
				ReKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegExcludesKey);
			foreach (string ValueName in ReKey.GetValueNames())
			{
				if (ReKey.GetValueKind(ValueName) == Microsoft.Win32.RegistryValueKind.String)
				{
					Object ValueValueObj = ReKey.GetValue(ValueName);
					if (ValueValueObj != null)
						exApps.Add(ValueValueObj as string, "");
				}
			}
			ReKey.Close();

			return exApps;
		}



		/// <summary>
		/// Expects the key to exist, as GetExcludeList creates it. Every existing value is deleted
		/// before the list is written back, so entries removed from the list disappear. Three
		/// entries are written as values "0", "1" and "2".
		/// </summary>
		public static void SaveExcludeList(TouchControl_configuration.ExcludedApplications exApps)
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegExcludesKey, true);
			foreach (string ValueName in ReKey.GetValueNames())
			{
				ReKey.DeleteValue(ValueName);
			}

			int i = 0;
			foreach (TouchControl_configuration.ExcludedApplication exApp in exApps.ExApps)
			{
				ReKey.SetValue(i.ToString(), exApp.Path, Microsoft.Win32.RegistryValueKind.String);
				i++;
			}

			ReKey.Close();
		}



		/// <summary>
		/// The as-cast yields null when the value is absent or is not a string.
		/// </summary>
		public static string GetAppPath()
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			string appPath = ReKey.GetValue(RegAppPathValue) as string;
			ReKey.Close();
			return appPath;
		}



		/// <summary>
		/// Any nonzero DWORD counts as true; a missing application key gives false.
		/// </summary>
		public static bool ShowTaskSettingsButton()
		{
			bool show = false;
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			if (ReKey != null)
			{
				int r = (int)ReKey.GetValue(RegShowTaskSettingsButtonValue);
				if (r != 0)
					show = true;
				ReKey.Close();
			}
			return show;
		}




		public static void SetShowTaskSettingsButton(Boolean show)
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			ReKey.SetValue(RegShowTaskSettingsButtonValue, (show) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
			ReKey.Close();
		}




		/// <summary>
		/// Same pattern as ShowTaskSettingsButton, applied to the RAM-usage flag.
		/// </summary>
		public static bool ShowTaskRamUsageLabel()
		{
			bool show = false;
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			if (ReKey != null)
			{
				int r = (int)ReKey.GetValue(RegShowTaskRamUsageLabelValue);
				if (r != 0)
					show = true;
				ReKey.Close();
			}
			return show;
		}




		public static void SetShowTaskRamUsageLabel(Boolean show)
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			ReKey.SetValue(RegShowTaskRamUsageLabelValue, (show) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
			ReKey.Close();
		}


		/// <summary>
		/// Nonzero means the footer is shown; this getter has no null check on the key, unlike the
		/// other getters.
		/// </summary>
		public static bool ShowFooter()
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			bool show = ((int)ReKey.GetValue(RegShowFooterValue) != 0);
			ReKey.Close();
			return show;
		}


		public static void SetShowFooter(Boolean show)
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);

			ReKey.SetValue(RegShowFooterValue, (show) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);


			ReKey.Close();
		}


		/// <summary>
		/// A missing key or a missing value both give false, so the value does not have to be
		/// written in advance.
		/// </summary>
		public static bool IsCloseOnXButtonClick()
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);
			
			if (ReKey != null)
			{
				object o = ReKey.GetValue(RegCloseOnXButtonClickValue);

				ReKey.Close();

				return (o != null && (int)o != 0);
			}
			return false;
		}


		/// <summary>
		/// Does nothing when the application key does not exist.
		/// </summary>
		public static void SetCloseOnXButtonClick(bool value)
		{
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegAppPathKey, true);

			if (ReKey != null)
			{
				ReKey.SetValue(RegCloseOnXButtonClickValue, (value) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);


				ReKey.Close();
			}
		}



		/// <summary>
		/// Starts the path stored under AppPath, with no arguments.
		/// </summary>
		public static void RunApp()
		{
			System.Diagnostics.Process.Start(GetAppPath(), "");
		}



		/// <summary>
		/// Any existing shortcut is deleted first so that the new one replaces it. The target is
		/// wrapped in quotes so that a path with spaces stays one argument.
		/// </summary>
		public static void PutAppInAutorun()
		{
			string startUpFilePath = StartUpFolder + @"\" + LinkFilename;
			if (System.IO.File.Exists(startUpFilePath))
				System.IO.File.Delete(startUpFilePath);

			PInvokeCS.TopLevelUtil.CoreShellUnManagmentExtension.SHCreateShortcut(startUpFilePath, "\"" + GetAppPath() + "\"");
		}



		public static void RemoveAppFromAutorun()
		{
			string startUpFilePath = StartUpFolder + @"\" + LinkFilename;

			if (System.IO.File.Exists(startUpFilePath))
				System.IO.File.Delete(startUpFilePath);
		}



		/// <summary>
		/// The presence of the shortcut file is the only test used for autorun.
		/// </summary>
		public static bool IsAppInAutorun()
		{
			return System.IO.File.Exists(StartUpFolder + @"\" + LinkFilename);
		}



		/// <summary>
		/// Sends message number 2024 to the first window of that class. SendMessage waits until the
		/// window has handled it.
		/// </summary>
		public static void StopApp()
		{
			IntPtr TouchTaskMan_HWND = PInvokeLibrary.Windows.FindWindow("Touch Task Manager Window Class", null);
			uint TouchTaskMan_CloseMessage = 2024;
			PInvokeLibrary.Windows.SendMessage(TouchTaskMan_HWND, TouchTaskMan_CloseMessage, 0, 0);
		}



		/// <summary>
		/// The folder is looked up once and then cached. Because the empty string is the sentinel,
		/// a lookup that returns "" is repeated on every access.
		/// </summary>
		public static string StartUpFolder
		{
			get
			{
				if (_startUpFolder == "")
				{
					_startUpFolder = PInvokeLibrary.Folders.StartUpFolder();
				}

				return _startUpFolder;
			}
		}



		/// <summary>
		/// Same logic as GetExcludeList, but it reads the HiddenTasks key. It returns the same
		/// ExcludedApplications type and creates the key when it is missing.
		/// </summary>
		public static TouchControl_configuration.ExcludedApplications GetHiddenTasksList()
		{
			TouchControl_configuration.ExcludedApplications exApps = new TouchControl_configuration.ExcludedApplications();

			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegHiddenTasksKey, true);
			if (ReKey == null)
				ReKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegHiddenTasksKey);
			foreach (string ValueName in ReKey.GetValueNames())
			{
				if (ReKey.GetValueKind(ValueName) == Microsoft.Win32.RegistryValueKind.String)
				{
					Object ValueValueObj = ReKey.GetValue(ValueName);
					if (ValueValueObj != null)
						exApps.Add(ValueValueObj as string, "");
				}
			}
			ReKey.Close();

			return exApps;
		}



		public static void SaveHiddenTasksList(TouchControl_configuration.ExcludedApplications hiddenTasks)
		{
			// Expects the key to exist, as GetHiddenTasksList creates it; values are replaced
			// as "0", "1", ... in list order.
			Microsoft.Win32.RegistryKey ReKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegHiddenTasksKey, true);
			foreach (string ValueName in ReKey.GetValueNames())
			{
				ReKey.DeleteValue(ValueName);
			}

			int i = 0;
			foreach (TouchControl_configuration.ExcludedApplication exApp in hiddenTasks.ExApps)
			{
				ReKey.SetValue(i.ToString(), exApp.Path, Microsoft.Win32.RegistryValueKind.String);
				i++;
			}

			ReKey.Close();
		}



		/// <summary>
		/// Sends message number 6024 to the window that StopApp also targets, found by the same
		/// class name.
		/// </summary>
		public static void SendHiddenTasksUpdateMessage()
		{
			IntPtr TouchTaskMan_HWND = PInvokeLibrary.Windows.FindWindow("Touch Task Manager Window Class", null);
			
			uint TouchTaskMan_HiddenTasksMessage = 6024;
			
			PInvokeLibrary.Windows.SendMessage(TouchTaskMan_HWND, TouchTaskMan_HiddenTasksMessage, 0, 0);
		}
	}
}
