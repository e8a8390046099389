/*
 * A lookup row deserialized by Service.convertToHRRequestAddressList that pairs
 * HRRequestAddressCode with its DocumentAddressTo text for one DataArea.
 */
using System;

namespace JalviNo.Model
{
    public class HRRequestAddress
    {

        public String HRRequestAddressCode { get; set; }

        public String DocumentAddressTo { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }




    }
}
