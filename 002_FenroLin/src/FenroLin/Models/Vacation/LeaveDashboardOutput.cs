/*
 * Holds a leave dashboard: the request list, the compensatory off and vacation balances, and the
 * count of requests awaiting approval, all as strings.
 */
using System.Collections.Generic;


namespace FenroLin.Models.Vacation
{
    public class LeaveDashboardOutput
    {
        public List<Request_list> request_list;
        public string compensatory_off_balance;
        public string vacation_leave_balance;
        public string approval_req_count;
    }

    /// <summary>
    /// One leave request row with every field a string; ApprovalRequestsOutput reuses this type for
    /// its list.
    /// </summary>
    public class Request_list
    {
        public string leave_request_id;
        public string reason;
        public string Sub_program;
        public string Program;
        public string from_date;
        public string emp_name;
        public string apply_date;
        public string Department;
        public string to_date;
        public string Half_day;
        public string Days;
        public string Leave_Type;
        public string application_date;
        public string status;
        public string emp_ID;

    }
}
