/*
 * A timesheet period available to a worker, bounded by non-nullable PeriodFrom and PeriodTo dates
 * and read through Service.convertToWorkerPeriodList.
 */
using System;

namespace JalviNo.Model
{
    public class WorkerTimesheetPeriod
    {

        public String WorkerId { get; set; }

        public String PeriodId { get; set; }

        public DateTime PeriodFrom { get; set; }

        public DateTime PeriodTo { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

    }
}
