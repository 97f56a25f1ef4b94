/*
 * Entry point that picks a mode from the command line. A single "install" or "uninstall" argument
 * runs the matching Installer step and exits without showing a window. Otherwise the suite license
 * is loaded, and the configuration form opens only if loading succeeds.
 */
namespace TouchStart_configuration
{
    using System;
    using System.Windows.Forms;

    using EnvironmentConfig.License;

    using TouchCommanderEnviromentConfig;

    internal static class Program
    {
        [MTAThread]
        static void Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "install")
            {
                Installer install = new Installer();
                install.install();

                return;
            }

            if (args.Length == 1 && args[0] == "uninstall")
            {
                Installer ins = new Installer();
                ins.uninstall();
                return;
            }
            // Only the license and form path is inside this try, so exceptions from install or
            // uninstall are not shown in the dialog.
            try
            {
                SuiteLicenseProvider mLicenseProvider = new SuiteLicenseProvider();
                // If the license does not load, Main returns without showing any window.
                if (mLicenseProvider.Load())
                {
                    // A single "TPM" argument opens the form in mode 1; any other arguments give
                    // mode 0.
                    if (args.Length == 1 && args[0] == "TPM")
                        Application.Run(new MainForm(1));
                    else
                        Application.Run(new MainForm(0));
                }
            }
            catch (Exception e)
            {
                DialogHelper.ShowDialogException(e, "TouchMenu-Configuration");
            }
        }
    }
}
