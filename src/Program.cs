/*
 * Starts the application: loads config.xml beside the executable into the shared site and shows
 * the basic settings dialog, exiting without saving unless the dialog returns OK. On OK it saves
 * the settings, runs the main form, and uninitializes the site once the main form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WP.GatherExpert
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			string configPath = Path.Combine(Application.StartupPath, "config.xml");
			GlobalInstance.Site.ReadConfig(configPath);
			BasicConfigForm form = new BasicConfigForm();
			DialogResult  result = form.ShowDialog();
			if (DialogResult.OK != result)
			{
				return;
			}
			GlobalInstance.Site.WriteConfig(configPath);
            Application.Run(new FormMain());
			GlobalInstance.Site.UnInit();
        }
    }
}
