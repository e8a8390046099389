/*
 * A dated absence entry for a worker, read by Service.convertToWorkerAbsenceList. AbsenceDays is a
 * decimal, so partial days such as 0.5 are kept exactly.
 */
using System;

namespace JalviNo.Model
{
    public class WorkerAbsenceLedger
    {

        public long ERPRecId { get; set; }

        public String WorkerId { get; set; }

        public String AbsenceCode { get; set; }

        public String AbsenceCodeDescription { get; set; }

        public Decimal AbsenceDays { get; set; }

        public DateTime AbsenceDate { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

        /// <summary>
        /// Isdeleted differs in case from the IsDeleted used elsewhere; Json.NET's case-insensitive
        /// matching still maps either spelling from JSON.
        /// </summary>
        public Boolean Isdeleted { get; set; }

        public String DataArea { get; set; }


    }
}
