/*
 * Registers and removes the battery indicator. Install stores product details and a config path
 * beside the running assembly under the indicator's registry key, writes the config file, adds the
 * startup shortcut, starts the app and marks the install as successful only at the end. Unistall
 * closes the app window, deletes the shortcut and marks the uninstall as successful.
 */
using System;
using System.Reflection;
using TouchCommanderEnviromentConfig;
using EnvironmentConfig;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace BatteryBar_configuration
{
	class Installer
	{
		public void Install()
		{
			EnvironmentConfig.DataValue.ProductInfo productInfo = new EnvironmentConfig.DataValue.ProductInfo();
			productInfo.Title = global::BatteryBar_configuration.Properties.Resources.BatteryIndicatorTitle;
			productInfo.IconFilePath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			productInfo.Version = new Version(global::BatteryBar_configuration.Properties.Resources.Version);
			productInfo.BuildDate = EnvironmentConfig.DataValue.ProductInfo.PasreBuildDate(global::BatteryBar_configuration.Properties.Resources.VersionDate);
			productInfo.InstallDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.WriteRegistryInfo(productInfo, TouchCommanderEnviromentConfig.BatteryIndicatorRegistryInfo.RegistryKeyPath);
			RegistryKey reg=TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.OpenSubKey(TouchCommanderEnviromentConfig.BatteryIndicatorRegistryInfo.RegistryKeyPath);
			// ConfigPath has to be set before the BatteryBarConfiguration below is built, because
			// its constructor reads the file named here; if there is no file yet, that read writes
			// the defaults.
			reg.SetValue("ConfigPath", Path.Combine(productInfo.InstallDir,BatteryBarConfiguration.configFileName));
			string appPath = reg.GetValue(EnvironmentConfig.ProductRegistryInfoFactory.ApplicationPathValueKey) as string;
			reg.Close();

			// Writing again after the constructor leaves the file in WriteConfig's exact format,
			// whether it was just created or already existed.
			BatteryBarConfiguration configuration = new BatteryBarConfiguration();
			configuration.WriteConfig();
			BatteryBarConfiguration.PutBatteryBarAppInAutorun();
			Process.Start(appPath, string.Empty);

			// This is set last, so an exception in any earlier step leaves the success state
			// unset.
			TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.SetSuccessInstallState(TouchCommanderEnviromentConfig.BatteryIndicatorRegistryInfo.RegistryKeyPath);
		}
		public void Unistall()
		{

			BatteryBarConfiguration.StopBatteryBarApp();
			BatteryBarConfiguration.RemoveBatteryBarAppFromAutorun();
			TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.SetSuccessUnInstallState(TouchCommanderEnviromentConfig.BatteryIndicatorRegistryInfo.RegistryKeyPath);
		}
	}
}
