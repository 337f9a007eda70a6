/*
 * Starts the presenter: forces TLS 1.2, sets DevExpress DPI, popup and touch-scrollbar options,
 * then runs PresenterUpdate. Settings come from WebPresenter.dat if it exists, or else from
 * defaults. The user edits them in SettingsForm. Only on OK are they saved back and the
 * WebPresenter window run with them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace VelneRio.Planner.Presenter
{
    /// <summary>
    /// Program
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Version
        /// </summary>
        public static string Version = "1.09";

        /// <summary>
        /// Startup
        /// </summary>
        [STAThread]
        static void Main()
        {
            string sFilename = "WebPresenter.dat";

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            PresenterSetting setting = new PresenterSetting();

            DevExpress.XtraEditors.WindowsFormsSettings.SetDPIAware();
            DevExpress.XtraEditors.WindowsFormsSettings.SetPerMonitorDpiAware();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.XtraEditors.Popup.SimplePopupBaseForm.ForceRemotingCompatibilityMode = true;
            DevExpress.XtraEditors.ScrollBarBase.UIMode = DevExpress.XtraEditors.ScrollUIMode.Touch;
            PresenterUpdate update = new PresenterUpdate();
            update.Run();
            
            // The name is relative, so the file is looked up in the current working directory.
            if (File.Exists(sFilename))
                setting = PresenterSetting.ReadSettings(sFilename);

            SettingsForm settingForm = new SettingsForm();
            settingForm.Setting = setting;
            // Cancelling ends the program without saving or opening the presenter.
            if (settingForm.ShowDialog() == DialogResult.OK)
            {
                setting.SaveSettings(sFilename);
                Application.Run(new WebPresenter(setting));
            }
        }
    }
}
