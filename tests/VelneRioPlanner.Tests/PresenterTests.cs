using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using VelneRio.Planner.Presenter;
using VelneRio.Planner.Reporting.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelneRio.Planner.Tests
{
    public class SettingsFileTests
    {
        [Fact]
        public void SavedSettingsReadBackAndAreNotPlainText()
        {
            string file = Path.GetTempFileName();
            string[] values = { "http://planner.test/", "Acme Ltd", "pass word", "45" };
            new PresenterSetting { URL = values[0], Company = values[1], Password = values[2], SecondsBetweenSwitch = values[3] }.SaveSettings(file);
            string text = File.ReadAllText(file);
            Assert.All(values, value => Assert.DoesNotContain(value, text));
            var read = PresenterSetting.ReadSettings(file);
            Assert.Equal(values, new[] { read.URL, read.Company, read.Password, read.SecondsBetweenSwitch });
            Assert.Equal(45, read.NumberOfSecondsBetweenSwitch);
        }

        [Fact]
        public void UndecryptableLineIsSkippedAndBadSecondsFallBackTo30()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "not encrypted", Encryption.EncryptString("secondsbetweenswitch||soon") });
            var read = PresenterSetting.ReadSettings(file);
            Assert.Equal("http://viewer-host.example/", read.URL);
            Assert.Equal("soon", read.SecondsBetweenSwitch);
            Assert.Equal(30, read.NumberOfSecondsBetweenSwitch);
        }
    }

    public class PresenterUpdateTests
    {
        [Fact]
        public void RunDownloadsTheUpdaterIntoTheCurrentDirectoryOrNothing()
        {
            string oldUrl = CommonVariables.baseUrlDownload, oldDir = Directory.GetCurrentDirectory();
            Assert.Equal(Uri.UriSchemeHttps, new Uri(oldUrl).Scheme);
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string exe = Path.Combine(dir, "PresenterUpdate.exe");
            Directory.SetCurrentDirectory(dir);
            using (var server = new LocalServer(new byte[] { 77, 90, 1, 2 }))
            {
                CommonVariables.baseUrlDownload = server.Url + "download/";
                new PresenterUpdate().Run();
                Assert.Equal("/download/PresenterUpdate.exe", server.Requests.Single().Url.AbsolutePath);
                Assert.Equal(new byte[] { 77, 90, 1, 2 }, File.ReadAllBytes(exe));
            }
            File.Delete(exe);
            CommonVariables.baseUrlDownload = $"http://127.0.0.1:{LocalServer.FreePort()}/download/";
            new PresenterUpdate().Run();
            Assert.False(File.Exists(exe));
            CommonVariables.baseUrlDownload = oldUrl;
            Directory.SetCurrentDirectory(oldDir);
        }
    }

    public class PageHandlerTests
    {
        [Fact]
        public void PagesWrapAround()
        {
            var pages = new PageHandler(3);
            Assert.Equal(3, pages.PreviousPage());
            Assert.Equal(1, pages.NextPage());
        }
    }

    public class SettingsFormTests
    {
        [Fact]
        public void FieldsShowTheSettingAndOkWritesThemBack()
        {
            var setting = new PresenterSetting { Company = "Acme", Password = "secret" };
            var form = new SettingsForm { Setting = setting };
            var fields = form.Controls.OfType<TextBox>().ToArray();
            Assert.Equal(new[] { "http://viewer-host.example/", "Acme", "secret", "30" }, fields.Select(field => field.Text));
            string[] typed = { "http://127.0.0.1:8080/", "Beta", "new", "soon" };
            for (int i = 0; i < typed.Length; i++)
                fields[i].Text = typed[i];
            form.Shown += (sender, e) => form.AcceptButton.PerformClick();
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal(typed, new[] { setting.URL, setting.Company, setting.Password, setting.SecondsBetweenSwitch });
        }

        [Fact]
        public void CancelLeavesTheSettingAsItWas()
        {
            var setting = new PresenterSetting { Company = "Acme" };
            var form = new SettingsForm { Setting = setting };
            foreach (var field in form.Controls.OfType<TextBox>())
                field.Text = "changed";
            form.Shown += (sender, e) => form.CancelButton.PerformClick();
            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            Assert.Equal(new[] { "http://viewer-host.example/", "Acme", null, "30" }, new[] { setting.URL, setting.Company, setting.Password, setting.SecondsBetweenSwitch });
        }
    }

    public class WebPresenterTests
    {
        static void Click(Control control, int x) =>
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0) });

        [Fact]
        public void ReportsAreFetchedInTurnAndShown()
        {
            using (var server = new LocalServer((byte[])new ImageConverter().ConvertTo(new Bitmap(4, 3), typeof(byte[]))))
            {
                var setting = new PresenterSetting { URL = server.Url, Company = "Acme & Co", Password = "p=w", SecondsBetweenSwitch = "1" };
                var presenter = new WebPresenter(setting);
                var pictureBox = presenter.Controls.OfType<PictureBox>().Single();
                var query = server.Requests[0].QueryString;
                Assert.Equal(new[] { ReportType.RUM.ToString(), "Acme & Co", "p=w", setting.PresenterID, "png" },
                    new[] { query["reporttype"], query["company"], query["password"], query["presenterid"], query["format"] });
                Assert.Equal(new Size(4, 3), pictureBox.Image.Size);

                Click(pictureBox, 1);
                Click(pictureBox, presenter.ClientSize.Width - 1);
                Click(pictureBox, presenter.ClientSize.Width - 1);
                presenter.Show();
                var timeout = DateTime.Now.AddSeconds(5);
                while (server.Requests.Count < 5 && DateTime.Now < timeout)
                    Application.DoEvents();
                Assert.Equal(new[] { ReportType.RUMOCHSKÖTERSKAOCHIMORGON, ReportType.RUM, ReportType.RESURSER, ReportType.RUMOCHSKÖTERSKA },
                    server.Requests.Skip(1).Select(request => Guid.Parse(request.QueryString["reporttype"])));

                var image = pictureBox.Image;
                server.Answer = Encoding.UTF8.GetBytes("error");
                Click(pictureBox, 1);
                Assert.Same(image, pictureBox.Image);
                presenter.Close();
            }
        }

        [Fact]
        public void OpensWithNothingListening()
        {
            var presenter = new WebPresenter(new PresenterSetting { URL = $"http://127.0.0.1:{LocalServer.FreePort()}/" });
            presenter.Show();
            Assert.Null(presenter.Controls.OfType<PictureBox>().Single().Image);
            presenter.Close();
        }
    }
}
