using System;

namespace JalviNo.Model
{
    /// <summary>
    /// A timesheet-approval row read by Service.convertToTimesheetApprovalList, shaped like the
    /// leave and HR approval rows, with TimesheetCode as its key.
    /// </summary>
    public  class TimesheetApproval
    {

        public long ERPRecID { get; set; }

        public String TimesheetCode { get; set; }

        public String ApprovalId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
