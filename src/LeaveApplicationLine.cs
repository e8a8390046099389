/*
 * One line of a leave application, carried in LeaveApplicationTable.LeaveApplicationLine or added
 * to a list from Service.getBlankLeaveApplicationLineList. All four dates are non-nullable, so a
 * missing JSON value becomes DateTime.MinValue rather than null.
 */
using System;

namespace JalviNo.Model
{
    public class LeaveApplicationLine
    {
        public int TableNumber { get; set; }

        public String LeaveApplicationCode { get; set; }

        public String AbsenceCode { get; set; }

        public String AbsenceCodeDescription { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime ActualStartDate { get; set; }

        public DateTime ActualEndDate { get; set; }

        /// <summary>
        /// Hours, Balance and LeaveApplied are decimals, so fractional values such as 0.5 survive
        /// JSON round trips exactly.
        /// </summary>
        public Decimal Hours { get; set; }

        public Decimal Balance { get; set; }

        public String Remarks { get; set; }

        public Decimal LeaveApplied { get; set; }

        public String DataArea { get; set; }

        public long ERPRecId { get; set; }

    }
}
