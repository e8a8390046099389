/*
 * One line of an HR request. No convertTo method targets this type directly, so lines arrive
 * nested inside HRRequestTable's JSON or are added to a list from
 * Service.getBlankHRRequestLineList.
 */
using System;

namespace JalviNo.Model
{
    public class HRRequestLine
    {

        /// <summary>
        /// Shares the parent HRRequestTable's Number value in the same way that HRRequestCode
        /// shares its code; nothing in the shown code sets or checks that link.
        /// </summary>
        public int TableNumber { get; set; }

        public String HRRequestCode { get; set; }

        public String DocumentRequestAddressCode { get; set; }

        public String DocumentRequestTypeCode { get; set; }

        public String DocumentLanguage { get; set; }

        public Boolean IncludeSalary { get; set; }

        public String ConsulateType { get; set; }

        public String CertificateType { get; set; }

        public String Purpose { get; set; }

        public String Remarks { get; set; }

        public int LineNumber { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

    }
}
