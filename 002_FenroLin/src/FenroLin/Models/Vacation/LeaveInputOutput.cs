/*
 * Shapes for listing approval requests, applying for leave and approving or rejecting a request.
 * In LeaveApplyInput the reason, leave type and half-day choice are integers, while the employee
 * id and dates are strings.
 */
using System.Collections.Generic;

namespace FenroLin.Models.Vacation
{
    public class ApprovalRequestsOutput
    {
        public List<Request_list> request_list;
    }

    public class LeaveApplyInput
    {
        public string empid;
        public int reason;
        public string leave_from;
        public int leave_type;
        public string leave_to;
        public int half_day;
    }

    public class ApplyLeaveOutput
    {
        public string message;
        public string status;
    }

    public class LeaveApproveRejectInput
    {
        public string empid_login;
        public string leave_request_id;
        public string approve_type;
        public string remarks;
        public string empid_request;
    }
}
