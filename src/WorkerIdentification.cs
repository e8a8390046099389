/*
 * One identification document of a worker, with a type, a number and a validity range, nested in
 * WorkerIdentificationGroup or added to a list from Service.getBlankWorkerIdentificationList.
 */
using System;

namespace JalviNo.Model
{
    public class WorkerIdentification
    {

        public String IdentificationType { get; set; }

        public String WorkerId { get; set; }

        public String IdentificationNumber { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }
    }
}
