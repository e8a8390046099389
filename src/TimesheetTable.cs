/*
 * Header of a timesheet, read with its nested lines by Service.convertToTimesheetList. Unlike
 * LeaveApplicationTable, PeriodFrom and PeriodTo cannot be null, so missing dates become
 * DateTime.MinValue. Approval state is held in the separate Approved and Rejected flags plus the
 * Status text.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.Model
{
    public class TimesheetTable
    {
        public int Number { get; set; }

        public String TimesheetCode { get; set; }

        public String WorkerId { get; set; }

        public String WorkerName { get; set; }

        public String Status { get; set; }

        public DateTime PeriodFrom { get; set; }

        public DateTime PeriodTo { get; set; }

        public Boolean IsEditable { get; set; }

        public Boolean IsDeleted { get; set; }

        public Boolean IsSync { get; set; }

        public String WorkflowRemarks { get; set; }

        public Boolean Approved { get; set; }

        public Boolean Rejected { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

        public String ApproveWorker { get; set; }

        public String RejectWorker { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        /// <summary>
        /// Filled from a nested JSON array; it stays null when the key is absent.
        /// </summary>
        public List<TimesheetLine> TimesheetLine { get; set; }

    }
}
