/*
 * Header of a leave application, read with its nested lines by
 * Service.convertToLeaveApplicationList and written back through Service.serializeObj or
 * Service.serialize. Status flags such as Approved, Rejected, Resumed and ResumptionInitiated are
 * separate booleans with no rule tying them together.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.Model
{
    public class LeaveApplicationTable
    {

        public int Number { get; set; }

        public String LeaveApplicationCode { get; set; }

        public String WorkerId { get; set; }

        public String WorkerName { get; set; }

        public String Status { get; set; }

        public String Remarks { get; set; }

        public Boolean Resumed { get; set; }

        public String WorkflowRemarks { get; set; }

        public Boolean ResumptionInitiated { get; set; }

        public Boolean IsEditable { get; set; }

        /// <summary>
        /// PeriodFrom and PeriodTo are nullable, unlike TimesheetTable's, so an absent or null JSON
        /// date stays null and serializes back as null.
        /// </summary>
        public DateTime? PeriodFrom { get; set; }

        public DateTime? PeriodTo { get; set; }

        public Boolean Approved { get; set; }

        public Boolean Rejected { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

        public Boolean IsSync { get; set; }

        public Boolean IsDeleted { get; set; }

        public String ApproveWorker { get; set; }

        public String RejectWorker { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }


        /// <summary>
        /// Missing from the JSON means null here, not an empty list.
        /// </summary>
        public List<LeaveApplicationLine> LeaveApplicationLine { get; set; }

    }
}
