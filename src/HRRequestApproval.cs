/*
 * An approval row for an HR request, read by Service.convertToHRRequestApprovalList. ERPRecID
 * differs only in letter case from the other types' ERPRecId.
 */
using System;

namespace JalviNo.Model
{
    public class HRRequestApproval
    {

        public long ERPRecID { get; set; }

        public String HRRequestCode { get; set; }

        public String ApprovalId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
