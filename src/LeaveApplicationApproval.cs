/*
 * A leave-approval row read by Service.convertToLeaveApprovalList, keyed by ERPRecID and
 * LeaveApplicationCode, with Error and ErrorMessage for a failed row.
 */
using System;

namespace JalviNo.Model
{
    public class LeaveApplicationApproval
    {

        public long ERPRecID { get; set; }

        public String LeaveApplicationCode { get; set; }

        public String ApprovalId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
