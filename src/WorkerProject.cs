/*
 * Links a worker to a project and activity pair per DataArea, read by
 * Service.convertToWorkerProjectList. Its ProjId and ProjActivityId fields have the same names as
 * TimesheetLine's project fields.
 */
using System;

namespace JalviNo.Model
{
    public class WorkerProject
    {
        public String WorkerId { get; set; }

        public String ProjId { get; set; }

        public String ProjDescription { get; set; }

        public String ProjActivityId { get; set; }

        public String ProjActivityDescription { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }
    }
}
