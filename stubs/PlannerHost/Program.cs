// Stand-in for the planner maker's report viewer and download host, which can't be had here.
// GET /download/NAME answers the file NAME from stubs/download/; any other GET answers a report
// page as WebPresenter asks for it, a PNG drawn from the request.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using VelneRio.Planner.Reporting.Model;

namespace VelneRio.Planner.PlannerHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://+:80/");
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "download", Path.GetFileName(path));
                byte[] body = null;
                if (!path.StartsWith("/download/"))
                    body = DrawReport(context.Request.QueryString);
                else if (File.Exists(file))
                    body = File.ReadAllBytes(file);
                else
                    context.Response.StatusCode = 404;
                if (body != null)
                    context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                Console.WriteLine($"{context.Response.StatusCode} {path} {context.Request.QueryString["reporttype"]}");
            }
        }

        /// <summary>
        /// Draw a report page showing the report type's name, the company and the presenter id
        /// </summary>
        static byte[] DrawReport(NameValueCollection query)
        {
            Guid.TryParse(query["reporttype"], out var reportType);
            string name = typeof(ReportType).GetFields().FirstOrDefault(f => reportType.Equals(f.GetValue(null)))?.Name;
            using (var bitmap = new Bitmap(800, 450))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 28))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                graphics.DrawString($"{name}\nCompany: {query["company"]}\nPresenter: {query["presenterid"]}", font, Brushes.Black, 20, 20);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
