/*
 * Holds time type name-code pairs, and one leave application with start and end dates, time type,
 * leave type and reason, all as strings.
 */
using System;
namespace FenroLin.Models
{
    public class ZestEmpTimeTypes
    {
        public ZestEmpTimeTypes() { }
        public String TimeType { get; set; }
        public String TimeTypeCode { get; set; }
    }

    public class ZestApplyLeaveInfo
    {
        public ZestApplyLeaveInfo() { }
        public String StartDate { get; set; }
        public String EndDate { get; set; }
        public String TimeType { get; set; }
        public String LeaveType { get; set; }
        public String Reason { get; set; }
    }
}
