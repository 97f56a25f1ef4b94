/*
 * Dispatches on the first command-line argument, trimmed and lowercased: "registration" shows the
 * modal registration form, "check" loads the suite license, and any thrown exception is shown in a
 * dialog.
 */
namespace RegistrationConsole {
	using System;
	using System.Windows.Forms;
	using EnvironmentConfig.License;
	using TouchCommanderEnviromentConfig;
	
	internal class Registration {
		private static void Main(string[] args) {
			try {
				// With no arguments, or an unrecognised one, the program exits without doing
				// anything.
				if (args.Length < 1)
					return;
				if (args[0].ToLower().Trim() == "registration") {
					DialogHelper.ShowModalRegisterForm();
					Application.Exit();
				}
				else if (args[0].ToLower().Trim() == "check") {
					var s = new SuiteLicenseProvider();
					s.Load();
				}
			}
			catch (Exception exception) {
				DialogHelper.ShowDialogException(exception, "Registration");
			}
		}
	}
}
