/*
 * Groups one worker's identification documents under WorkerId, read through
 * Service.convertToWorkerIdentificationGroupList.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.Model
{
    public class WorkerIdentificationGroup
    {
        public String WorkerId { get; set; }

        public List<WorkerIdentification> WorkerIdentification { get; set; }

    }
}
