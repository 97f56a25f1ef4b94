/*
 * Acts on the command line: a single "install" or "uninstall" argument runs the matching Installer
 * method and exits, no arguments opens MainForm, and any other arguments do nothing.
 */
using System;
using System.Windows.Forms;
using TouchCommanderEnviromentConfig;

namespace BatteryBar_configuration
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main(string[] args)
		{
			if ((args.Length == 1) && (args[0] == "install"))
			{
				Installer installer = new Installer();
				installer.Install();
				return;
			}
			else if ((args.Length == 1) && (args[0] == "uninstall"))
			{
				Installer installer = new Installer();
				installer.Unistall();
				return;
			}
			else if (args.Length == 0)
			{
				try
				{
					Application.Run(new MainForm());
				}
				catch (Exception e)
				{
					// Only exceptions from the form are shown in this dialog; installer exceptions
					// are not caught here.
					TouchCommanderEnviromentConfig.DialogHelper.ShowDialogException(e, "BatteryIndicator");
				}
			}
		}
	}
}
