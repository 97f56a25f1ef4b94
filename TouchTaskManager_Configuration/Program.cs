/*
 * Entry point with two modes chosen by the command line. With exactly one argument, "install"
 * records the product's title, icon path, version, build date and folder in the registry, puts the
 * program in autorun and starts it, while "uninstall" removes it from autorun and stops it. Any
 * other arguments fall through to a license check and, if it passes, the main configuration form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using EnvironmentConfig.DataValue;
using EnvironmentConfig.License;
using TouchCommanderEnviromentConfig;
using TouchControl_configuration;

namespace TouchTaskManager_Configuration
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main(string[] args)
        {
            // Only a single argument selects a mode; two or more arguments go straight to the
            // normal start.
            if (args.Length == 1)
            {
				if (args[0] == "install")
				{
                    ProductInfo pi = new ProductInfo();
                    pi.Title = Properties.Resources.Title;
                    pi.IconFilePath = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                    pi.Version = new Version(Properties.Resources.Version);
                    pi.BuildDate = ProductInfo.PasreBuildDate(Properties.Resources.VersionDate);
                    pi.InstallDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

                    TouchCommanderSuiteRegistryConfigInfo.WriteRegistryInfo(pi, TouchTaskManagerRegistryInfo.SubKey);
                    Configuration.PutAppInAutorun();
                    Configuration.RunApp();
                    return;
				}
				else if (args[0] == "uninstall")
				{
					Configuration.RemoveAppFromAutorun();
					Configuration.StopApp();
					return;
				}
            }

            // Only the license check and the UI run inside this try; errors in the install and
            // uninstall branches are not caught here.
            try
            {
                //このプロダクトのライセンスがインストールされているかどうか判定する
                SuiteLicenseProvider slp = new SuiteLicenseProvider();
                // When no license loads, the program ends without showing anything.
                if (!slp.Load())
                {
                    return;
                }

                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                // Any exception that escapes MainForm is shown in a dialog and then Main returns.
                DialogHelper.ShowDialogException(ex, "TouchTaskManager-Configuration");
            }
        }

    }
}
