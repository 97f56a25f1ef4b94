/*
 * Keeps the battery indicator's settings and controls its process. The config file path and the
 * app path are read from values under the indicator's key in the current-user registry. The
 * constructor sets defaults and then ReadConfig overrides them from a colon-separated text file;
 * WriteConfig writes the same four keys back in the form ReadConfig parses. Static helpers add or
 * remove a startup-folder shortcut, start the app, close its window, and test a named event to
 * tell whether it is running.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Diagnostics;
using PInvokeCS.TopLevelUtil;
using System.Runtime.InteropServices;
using TouchCommanderEnviromentConfig;
using PInvokeLibrary;
using System.Drawing;

namespace BatteryBar_configuration
{
	public class BatteryBarConfiguration
	{
		public static string regPathBatteryBarAppPath = BatteryIndicatorRegistryInfo.RegistryAbsoluteKey;
		public static string regKeyBatteryBarAppPath = "AppPath";
		public static string regPathBatteryBarConfigPath = BatteryIndicatorRegistryInfo.RegistryAbsoluteKey;
		public static string regKeyBatteryBarConfigPath = "ConfigPath";
		public static string linkFilename = "BatteryBar.lnk";
		public static string configFileName = "BatteryIndicator.config";
		private const uint WM_CLOSE = 0x0010;
		private bool _useMask;
		private bool _powerMeterRedGreen;
		private bool _rtgDynamic;
		private Color _powerMeterColor;
		private Color _backgroundColor;
		private Color _chargingColor;
		/// <summary>
		/// An empty string means the value has not been fetched yet, so StartUpFolder looks it up
		/// on first read; if the lookup itself returns an empty string, it is repeated on every
		/// read.
		/// </summary>
		static private string _startUpFolder = "";
		static public string StartUpFolder
		{
			get
			{
				if (_startUpFolder == "")
					_startUpFolder = PInvokeLibrary.Folders.StartUpFolder();
				return _startUpFolder;
			}
		}

		/// <summary>
		/// Reads one line byte by byte, each byte becoming one char, until a newline or the end of
		/// the stream, then drops everything from the first carriage return, so "UseMask:1\r\n"
		/// gives "UseMask:1". eof is set only at the end of the stream, so a last line without a
		/// newline is still returned, along with eof true.
		/// </summary>
		private string FileReadString(FileStream fs, out bool eof)
		{
			string str = String.Empty;
			int iByte = fs.ReadByte();
			while (iByte != -1 && iByte != '\n')
			{
				str += (char)iByte;
				iByte = fs.ReadByte();
			}

			eof = false;
			if (iByte == -1)
				eof = true;

			int ret = str.IndexOf('\r');
			if (ret != -1)
				str = str.Substring(0, ret);

			return str;
		}

		/// <summary>
		/// Returns null when the key is missing or its ConfigPath value is absent or not a string;
		/// ReadConfig and WriteConfig then do nothing.
		/// </summary>
		static public string GetBatteryBarConfigPath()
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(regPathBatteryBarConfigPath, true))
				if (rk != null)
					return rk.GetValue(regKeyBatteryBarConfigPath) as string;
			return null;
		}

		/// <summary>
		/// Defaults are set before ReadConfig, so any key missing from the file keeps them; if the
		/// file does not exist, ReadConfig writes these defaults out.
		/// </summary>
		public BatteryBarConfiguration()
		{
			PowerMeterRedGreen = true;
			BackgroundColor = Color.Black;
			ChargingColor = Color.Blue;
			ReadConfig();
		}

		public void ReadConfig()
		{
			string path = GetBatteryBarConfigPath();
			if (path != null)
			{
				FileStream fs = null;
				try
				{
					fs = new FileStream(path, FileMode.Open);
					bool eof = false;
					while (!eof)
					{
						string line = FileReadString(fs, out eof);
						// Only lines that hold a colon and do not start with ';' are parsed; the
						// key is the text before the first colon and the value is everything after
						// it, and unknown keys are skipped.
						if (line.IndexOf(":") != -1)
						{
							if ((line.Length > 0) && (line[0] != ';'))
							{
								string key = line.Substring(0, line.IndexOf(':'));
								string val = line.Substring(line.IndexOf(':') + 1);
								if (key == "PowerMeterColor")
								{
									// "red-green" sets RtgDynamic true and "red-green-grad" sets
									// it false; any other value is parsed as a packed colour
									// number.
									if (val == "red-green")
									{
										PowerMeterRedGreen = true;
										RtgDynamic = true;
									}
									else if (val == "red-green-grad")
									{
										PowerMeterRedGreen = true;
										RtgDynamic = false;
									}
									else
									{
										PowerMeterRedGreen = false;
										// The file stores 24-bit numbers, so FromArgb(int) gives
										// alpha 0; rebuilding from R, G and B sets alpha to 255.
										// For example, 16711680 (0xFF0000) becomes opaque red.
										PowerMeterColor = Color.FromArgb(int.Parse(val));
										PowerMeterColor = Color.FromArgb(PowerMeterColor.R, PowerMeterColor.G, PowerMeterColor.B);
									}
								}
								else if (key == "BackgroundColor")
								{
									BackgroundColor = Color.FromArgb(int.Parse(val));
									BackgroundColor = Color.FromArgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B);
								}
								else if (key == "ChargingColor")
								{
									ChargingColor = Color.FromArgb(int.Parse(val));
									ChargingColor = Color.FromArgb(ChargingColor.R, ChargingColor.G, ChargingColor.B);
								}
								else if (key == "UseMask")
								{
									// Any value other than exactly "0" turns the mask on.
									UseMask = (val != "0");
								}
							}
						}
					}
				}
				catch (FileNotFoundException)
				{
					// Only a missing file is handled here, by writing out the current values; an
					// exception such as a value that int.Parse rejects leaves ReadConfig.
					WriteConfig();
				}
				finally
				{
					if (fs != null)
						fs.Close();
				}
			}
		}

		public bool UseMask
		{
			get { return _useMask; }
			set { _useMask = value; }
		}

		public bool PowerMeterRedGreen
		{
			get { return _powerMeterRedGreen; }
			set { _powerMeterRedGreen = value; }
		}

		public bool RtgDynamic
		{
			get { return _rtgDynamic; }
			set { _rtgDynamic = value; }
		}

		public Color PowerMeterColor
		{
			get { return _powerMeterColor; }
			set { _powerMeterColor = value; }
		}

		public Color BackgroundColor
		{
			get { return _backgroundColor; }
			set { _backgroundColor = value; }
		}

		public Color ChargingColor
		{
			get { return _chargingColor; }
			set { _chargingColor = value; }
		}

		/// <summary>
		/// Appends CRLF and writes the low byte of each char, the reverse of what FileReadString
		/// does.
		/// </summary>
		private void FileWriteString(FileStream fs, string s)
		{
			s += "\r\n";
			foreach (char c in s)
				fs.WriteByte((byte)c);
		}

		/// <summary>
		/// FileMode.Create replaces any existing file. Colours are masked with 0x00FFFFFF, so
		/// opaque red 0xFFFF0000 is written as 16711680.
		/// </summary>
		public void WriteConfig()
		{
			string path = GetBatteryBarConfigPath();
			if (path != null)
			{
				FileStream fs = new FileStream(path, FileMode.Create);
				FileWriteString(fs, "PowerMeterColor:" + (PowerMeterRedGreen ? (RtgDynamic ? "red-green" : "red-green-grad") : (PowerMeterColor.ToArgb() & 0x00FFFFFF).ToString()));
				FileWriteString(fs, "BackgroundColor:" + (BackgroundColor.ToArgb() & 0x00FFFFFF).ToString());
				FileWriteString(fs, "ChargingColor:" + (ChargingColor.ToArgb() & 0x00FFFFFF).ToString());
				FileWriteString(fs, "UseMask:" + (UseMask ? "1" : "0"));
				fs.Close();
			}
		}

		static public string GetBatteryBarAppPath()
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(regPathBatteryBarAppPath, true))
				if (rk != null)
					return rk.GetValue(regKeyBatteryBarAppPath) as string;
			return null;
		}

		/// <summary>
		/// Returns false without touching the startup folder when no app path is registered;
		/// otherwise it deletes any existing shortcut first and creates one that points to the
		/// quoted app path.
		/// </summary>
		static public bool PutBatteryBarAppInAutorun()
		{
			string path = GetBatteryBarAppPath();
			if (path == null)
				return false;

			string link = StartUpFolder + "\\" + linkFilename;
			{
				if (File.Exists(link))
					File.Delete(link);
				CoreShellUnManagmentExtension.SHCreateShortcut(link, "\""+path+"\"");
			}
			return true;
		}

		static public void RemoveBatteryBarAppFromAutorun()
		{
			string link = StartUpFolder + "\\" + linkFilename;
			if (File.Exists(link))
				File.Delete(link);
		}

		static public void RunBatteryBarApp()
		{
			string path = GetBatteryBarAppPath();
			if (path != null)
			{
				Process.Start(path, String.Empty);
			}
		}

		/// <summary>
		/// Finds the top-level window of class HHTaskBar and then its child titled "BatteryBar";
		/// StopBatteryBarApp sends WM_CLOSE to the handle this returns.
		/// </summary>
		static public IntPtr FindBatteryBarAppWindow()
		{
			IntPtr window = Windows.FindWindow("HHTaskBar", null);
			return Windows.FindChildWindowByTitle(window, "BatteryBar");
		}

		static public void StopBatteryBarApp()
		{
			IntPtr window = FindBatteryBarAppWindow();
			Windows.SendMessage(window, WM_CLOSE, 0u, 0u);
		}

		static public bool IsBatteryBarAppRunned()
		{
			bool retval = false;
			// 0xB7 is ERROR_ALREADY_EXISTS, which means the named event was already created, so
			// the indicator is taken to be running. Either way the handle this call was given is
			// closed, so it does not keep the name alive.
			IntPtr hState = Windows.CreateEvent(IntPtr.Zero, true, true, "BatteryIndicator_Started_Event");
			if (Marshal.GetLastWin32Error() == 0x000000B7)
				retval = true;
			else
				retval = false;

			CoreShellUnManagmentExtension.CloseHandle((uint)(int)hState);

			return retval;
		}

		/// <summary>
		/// Checks only that the shortcut file exists, not where it points.
		/// </summary>
		static public bool IsBatteryBarAppInAutorun()
		{
			return File.Exists(StartUpFolder + "\\" + linkFilename);
		}
	}
}
