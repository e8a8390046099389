/*
 * One employment period for a worker, bounded by ValidFrom and ValidTo, nested in
 * WorkerEmploymentGroup or added to a list from Service.getBlankWorkerEmploymentList.
 */
using System;

namespace JalviNo.Model
{
    public class WorkerEmployment
    {

        public String WorkerId { get; set; }

        public String DataArea { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
