using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using VelneRio.Planner.Reporting.Model;

namespace VelneRio.Planner.Presenter
{
    /// <summary>
    /// Presentation window, showing the reports page by page
    /// </summary>
    public class WebPresenter : Form
    {
        PresenterSetting setting;
        Guid[] reportTypes = ReportType.EnumReportTypes().ToArray();
        string format = ReportExportFormat.EnumReportFormats().First();
        PageHandler pageHandler;
        PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        Timer timer = new Timer();

        /// <summary>
        /// Presentation window
        /// </summary>
        /// <param name="setting">Setting</param>
        public WebPresenter(PresenterSetting setting)
        {
            this.setting = setting;
            pageHandler = new PageHandler(reportTypes.Length);
            Text = "VelneRio Planner Presenter";
            WindowState = FormWindowState.Maximized;
            pictureBox.MouseClick += (sender, e) =>
                ShowPage(e.X < ClientSize.Width / 2 ? pageHandler.PreviousPage() : pageHandler.NextPage());
            Controls.Add(pictureBox);
            timer.Interval = setting.NumberOfSecondsBetweenSwitch * 1000;
            timer.Tick += (sender, e) => ShowPage(pageHandler.NextPage());
            timer.Start();
            ShowPage(pageHandler.CurrentPage);
        }

        /// <summary>
        /// Fetch the report of a page and show it
        /// </summary>
        /// <param name="page">Page</param>
        void ShowPage(int page)
        {
            try
            {
                var values = new[] {
                    ("company", setting.Company), ("password", setting.Password), ("presenterid", setting.PresenterID),
                    ("reporttype", reportTypes[page - 1].ToString()), ("format", format) };
                var uri = new UriBuilder(setting.URL) {
                    Query = string.Join("&", values.Select(v => $"{v.Item1}={Uri.EscapeDataString(v.Item2 ?? "")}"))
                }.Uri;
                using (var webClient = new WebClient())
                {
                    pictureBox.Image = Image.FromStream(new MemoryStream(webClient.DownloadData(uri)));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
