using System;
using System.Collections.Generic;

namespace VelneRio.Planner.Reporting.Model
{
    /// <summary>
    /// Report types. Mandatory for clients to set when generating reports.
    /// </summary>
    public class ReportType
    {
        /// <summary>
        /// Report by room
        /// </summary>
        public static readonly Guid RUM = new Guid(@"EA32E394-F3B6-474A-85FB-F00968777FCA");

        /// <summary>
        /// Report by resources
        /// </summary>
        public static readonly Guid RESURSER = new Guid(@"6FEC27E6-7A36-4CB0-936B-796B0856DA89");

        /// <summary>
        /// Report by room and nurse
        /// </summary>
        public static readonly Guid RUMOCHSKÖTERSKA = new Guid(@"0CBBFD15-D3BC-4A4E-8028-52BA1AA790ED");

        /// <summary>
        /// Report by room and nurse for tomorrow
        /// </summary>
        public static readonly Guid RUMOCHSKÖTERSKAOCHIMORGON = new Guid(@"39A97F14-A11A-4E2E-A006-8C5515FA09B6");

        /// <summary>
        /// Return all report types
        /// </summary>
        public static IEnumerable<Guid> EnumReportTypes()
        {
            // Each call to this iterator yields the same four static Guid values, so callers may
            // compare them with equality against stored report types.
            yield return RUM;

            yield return RESURSER;

            // Room-and-nurse and its next-day variant are distinct identifiers; code matching one
            // will never match the other.
            yield return RUMOCHSKÖTERSKA;

            // Adding a report type needs both a new field and a yield here, or enumeration will
            // omit it.
            yield return RUMOCHSKÖTERSKAOCHIMORGON;
        }
    }
}
