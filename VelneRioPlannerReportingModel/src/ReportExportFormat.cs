using System.Collections.Generic;

namespace VelneRio.Planner.Reporting.Model
{
    /// <summary>
    /// Export formats for reports. Mandatory for clients to set when generating reports.
    /// </summary>
    public class ReportExportFormat
    {
        /// <summary>
        /// Portable document format
        /// </summary>
        public const string PDF = "pdf";

        /// <summary>
        /// JPEG image format
        /// </summary>
        public const string JPEG = "jpeg";

        /// <summary>
        /// PNG image format
        /// </summary>
        public const string PNG = "png";

        /// <summary>
        /// Return all export formats
        /// </summary>
        public static IEnumerable<string> EnumReportFormats()
        {
            // Formats are yielded lazily in the order PNG, JPEG, PDF, which differs from
            // declaration order; callers that list or pick the first format see PNG first.
            yield return PNG;

            // Each format appears exactly once, so the sequence holds no duplicates.
            yield return JPEG;

            yield return PDF;
        }
    }
}
