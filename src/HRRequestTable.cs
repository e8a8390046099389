using System;
using System.Collections.Generic;

namespace JalviNo.Model
{
    /// <summary>
    /// Header of an HR request, read by Service.convertToHRRequestList together with its nested
    /// lines. The Approved, Rejected, IsEditable, IsDeleted and IsSync flags are independent
    /// booleans, so the type itself does not stop two of them from being true together.
    /// </summary>
    public class HRRequestTable
    {

        public int Number { get; set; }

        public String HRRequestCode { get; set; }

        public String WorkerId { get; set; }

        public String WorkerName { get; set; }

        public String Status { get; set; }

        public String Remarks { get; set; }

        public Boolean Resumed { get; set; }

        public String WorkflowRemarks { get; set; }

        public Boolean IsEditable { get; set; }

        public Boolean IsDeleted { get; set; }

        public Boolean IsSync { get; set; }

        public Boolean Approved { get; set; }

        public Boolean Rejected { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

        public String ApproveWorker { get; set; }

        public String RejectWorker { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        /// <summary>
        /// Filled from a nested JSON array. If the key is absent from the input, Json.NET leaves
        /// this property null rather than an empty list.
        /// </summary>
        public List<HRRequestLine> HRRequestLine { get; set; }

    }
}
