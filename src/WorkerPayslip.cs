/*
 * A payslip row read by Service.convertToWorkerPayslipList, identified by WorkerId and PeriodId.
 * Payslip holds its content as one string.
 */
using System;

namespace JalviNo.Model
{
    public class WorkerPayslip
    {

        public String WorkerId { get; set; }

        public String PeriodId { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public String Payslip { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }
    }
}
