/*
 * Holds the settings that Service.convertToERPConfigList reads from a JSON array. Every field is a
 * plain string or flag, with no validation and no defaults beyond null and false.
 */
using System;

namespace JalviNo.Model
{
    public class ErpConfig
    {

        public String TenantId { get; set; }

        public String Resource { get; set; }

        public String AppId { get; set; }

        public String ClientSecret { get; set; }

        public String RedirectURL { get; set; }

        public String CompanyLogo { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
