/*
 * Installs and uninstalls the touch start menu through the shared suite registry. Install writes
 * the product details under the start menu subkey, registers autorun, reads the application path
 * back from that subkey, starts that program and then records a successful install. Uninstall
 * stops the app and removes autorun before recording a successful uninstall.
 */
namespace TouchStart_configuration
{
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using EnvironmentConfig;
    using EnvironmentConfig.DataValue;
    using Microsoft.Win32;
    using TouchCommanderEnviromentConfig;

    /// <summary>
    /// 用于安装和卸载TouchStartMenu
    /// </summary>
	class Installer
	{
        /// <summary>
        /// 安装触动开始菜单
        /// </summary>
        public void install()
        {
            // 向注册表中写入启动项,如果已经存在同名启动项,则覆盖

            ProductInfo info = new ProductInfo();
            info.Title = Properties.Resources.TouchStartMenuTitle;
            // Both the icon path and the install directory come from the full path of the
            // executing assembly's first module.
            info.IconFilePath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            info.Version = new System.Version(Properties.Resources.Version);
            info.BuildDate = ProductInfo.PasreBuildDate(Properties.Resources.VersionDate);
            info.InstallDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            TouchCommanderSuiteRegistryConfigInfo.WriteRegistryInfo(info, TouchStartMenuRegistryInfo.SubKey);

            TouchStartMenuConfig.PutAppInAutorun();

            // Reads back from the subkey written just above, so the registry write must come
            // first.
            RegistryKey rk = TouchCommanderSuiteRegistryConfigInfo.OpenSubKey(TouchStartMenuRegistryInfo.SubKey);
            // The `as` cast gives null if the value is missing or is not a string.
            string mainProcessPath = rk.GetValue(ProductRegistryInfoFactory.ApplicationPathValueKey) as string;
            rk.Close();

            Process.Start(mainProcessPath, string.Empty);
            
            // Success is recorded only after the launch, so an exception in any earlier step
            // leaves this state unset.
            TouchCommanderSuiteRegistryConfigInfo.SetSuccessInstallState(TouchStartMenuRegistryInfo.SubKey);
            
        }
        /// <summary>
        /// 卸载触动开始菜单
        /// </summary>
        public void uninstall()
        {
            // Stops the running app first, then drops autorun, and only then marks the uninstall
            // as successful.
            TouchStartMenuConfig.StopApp();
            TouchStartMenuConfig.RemoveAppFromAutorun();
            TouchCommanderSuiteRegistryConfigInfo.SetSuccessUnInstallState(TouchStartMenuRegistryInfo.SubKey);
            
        }
	}
}
