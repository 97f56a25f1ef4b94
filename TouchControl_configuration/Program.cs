/*
 * Handles the install and uninstall command-line verbs, and otherwise opens the configuration
 * window once the suite license loads. Installing registers product info, marks the component as
 * never run, writes the default config and records a successful install. Uninstalling either
 * removes the component directly or, when it cannot be disabled in place, schedules cleanup
 * through a startup shortcut and offers a soft reset. Both uninstall paths end by recording the
 * uninstalled state.
 */
using System;
using System.Windows.Forms;
using PInvokeCS.TopLevelUtil;
using System.IO;
using l10n;
using Microsoft.Win32;
using TouchCommanderEnviromentConfig;
using EnvironmentConfig.DataValue;
using PInvokeLibrary;
using CommonDialog;
using EnvironmentConfig.License;

namespace TouchControl_configuration
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [MTAThread]
        static void Main(string[] args)
        {
            // Verbs are compared case-insensitively. After install there is no return, so the
            // configuration window still opens, while uninstall exits at once.
            if (args.Length > 0)
            {
                if (args[0].ToLower() == "install")
                {
                    Installler host = new Installler();
                    host.install();
                }
                else if (args[0].ToLower() == "uninstall")
                {
                    Installler host = new Installler();
                    host.uninstall(args[0]);
                    return;
                }
            }

            try
            {
                SuiteLicenseProvider licenseProvider = new SuiteLicenseProvider();

                // The window opens only when the license loads; any exception from loading or
                // running the form is shown in a dialog instead of ending the process.
                if (licenseProvider.Load())
                {
                    Application.Run(new MainForm());
                }
            }
            catch (Exception ex)
            {
                TouchCommanderEnviromentConfig.DialogHelper.ShowDialogException(ex, "TouchControl-Configuration");
            }
        }

        
    }

    class Installler
    {
        /// <summary>
        /// A shortcut in the startup folder that marks a pending deferred removal; it is deleted on
        /// install and rebuilt before each deferred uninstall.
        /// </summary>
        static string RemovingTouchControlLnkPath = Path.Combine(Folders.StartUpFolder(), @"RemoveTouchControl.lnk");

        private static void ClearRemovingLnk()
        {
            if (File.Exists(RemovingTouchControlLnkPath))
            {
                File.Delete(RemovingTouchControlLnkPath);
            }
        }

        public void install()
        {
            ClearRemovingLnk();
            
            //Установка конфигурации суитовской среды
            EnvironmentConfig.DataValue.ProductInfo pi = new EnvironmentConfig.DataValue.ProductInfo();
            pi.Title = Properties.Resources.TouchControlTitle;
            // The executing module's own file provides both the icon path and, through its
            // directory, the install directory.
            pi.IconFilePath = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            pi.Version = new Version(Properties.Resources.Version);
            pi.BuildDate = ProductInfo.PasreBuildDate(Properties.Resources.VersionDate);
            pi.InstallDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            TouchCommanderSuiteRegistryConfigInfo.WriteRegistryInfo(pi, TouchControlRegistryInfo.SubKey);

            //Флаг того, что компонент является неинсталяторным и не запускался
            RegistryKey rk = TouchCommanderSuiteRegistryConfigInfo.OpenSubKey(TouchControlRegistryInfo.SubKey);
            rk.SetValue("NeverRunned", 1);
            rk.Close();

            //Запись дефолтовой конфигурации
            Config.WriteDefaultConfig();

            //конец установки
            TouchCommanderSuiteRegistryConfigInfo.SetSuccessInstallState(TouchControlRegistryInfo.SubKey);
        }

        public void uninstall(string restartArg)
        {
            TouchControlEnviromentManager host = new TouchControlEnviromentManager();
            // When disabling in place fails, removal is deferred: a startup shortcut runs the file
            // cleaner at the next startup with this executable, the uninstall argument and the
            // shortcut path.
            if (!host.DisableTouchControl())//Если TouchControl повешен в трей или запуске системы, то ядорого пинка
            {
                string my_path = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                // Example: with my_path \A\b.exe it gives "\windows\FileCleaner.exe" "-e\A\b.exe
                // uninstall" "\A\b.exe" "<RemovingTouchControlLnkPath>".
                string cmd = @"""\windows\FileCleaner.exe"" ""-e" + my_path + @" " + restartArg +
                    @""" """ + my_path +
                    @""" """ + RemovingTouchControlLnkPath + '"';
                // Any stale shortcut is deleted before the new one is created at the same path.
                ClearRemovingLnk();
                CoreShellUnManagmentExtension.SHCreateShortcut(RemovingTouchControlLnkPath, cmd);
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.RebootForDisableTouchControlMsg, "Uninstall", 
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Declining the prompt leaves the shortcut in place, so removal happens at the
                    // next restart instead.
                    SystemReset.SoftReset();
                }
            }
            else
            {
                host.RemoveTouchControl();
            }
                        
			//Запись состояния отуниcталлированности
            TouchCommanderSuiteRegistryConfigInfo.SetSuccessUnInstallState(TouchControlRegistryInfo.SubKey);
        }
    }
}
