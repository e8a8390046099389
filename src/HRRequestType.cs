/*
 * A request-type lookup row with a code and a description per DataArea, read via
 * Service.convertToHRRequestTypeList, with Error and ErrorMessage for a failed row.
 */
using System;

namespace JalviNo.Model
{
    public class HRRequestType
    {

        public String HRRequestTypeCode { get; set; }

        public String Description { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
