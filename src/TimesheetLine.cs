/*
 * One project row of a timesheet, nested in TimesheetTable.TimesheetLine or added to a list from
 * Service.getBlankTimesheetLineList. Hours, internal comments and external comments come in seven
 * parallel numbered slots, so slot 3 means Hours3 with InternalComment3 and ExternalComment3.
 * LineNumber orders lines within a timesheet, and TimesheetCode and Number echo the parent header.
 */
using System;

namespace JalviNo.Model
{
    public class TimesheetLine
    {

        public String TimesheetCode { get; set; }

        public int LineNumber { get; set; }

        public String ProjId { get; set; }

        public String ProjDescription { get; set; }

        public String ProjActivityId { get; set; }

        public String ProjActivityDescription { get; set; }

        public String CategoryId { get; set; }

        public String CategoryDescription { get; set; }

        /// <summary>
        /// Seven separate decimal properties rather than an array mean each slot maps to its own
        /// JSON key. Any slot absent from the input becomes 0.
        /// </summary>
        public decimal Hours1 { get; set; }

        public decimal Hours2 { get; set; }

        public decimal Hours3 { get; set; }

        public decimal Hours4 { get; set; }

        public decimal Hours5 { get; set; }

        public decimal Hours6 { get; set; }

        public decimal Hours7 { get; set; }

        /// <summary>
        /// A missing comment stays null rather than becoming an empty string.
        /// </summary>
        public string InternalComment1 { get; set; }

        public string InternalComment2 { get; set; }

        public string InternalComment3 { get; set; }

        public string InternalComment4 { get; set; }

        public string InternalComment5 { get; set; }

        public string InternalComment6 { get; set; }

        public string InternalComment7 { get; set; }

        public string ExternalComment1 { get; set; }

        public string ExternalComment2 { get; set; }

        public string ExternalComment3 { get; set; }

        public string ExternalComment4 { get; set; }

        public string ExternalComment5 { get; set; }

        public string ExternalComment6 { get; set; }

        public string ExternalComment7 { get; set; }

        public int Number { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }




    }
}
