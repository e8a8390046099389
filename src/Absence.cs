/*
 * Plain data holder for one absence code, filled from a JSON array by
 * Service.convertToAbsenceList, with Error and ErrorMessage for a per-row failure.
 */
using System;

namespace JalviNo.Model
{
    public class Absence
    {

        public String AbsenceCode { get; set; }

        public String AbsenceCodeDescription { get; set; }

        public Boolean IsUnpaid { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }



    }
}
