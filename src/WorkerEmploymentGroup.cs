/*
 * Groups one worker's employment periods under WorkerId, read via
 * Service.convertToWorkerEmploymentGroupList.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.Model
{
    public class WorkerEmploymentGroup
    {

        public String WorkerId { get; set; }

        public List<WorkerEmployment> WorkerEmployment { get; set; }

    }
}
