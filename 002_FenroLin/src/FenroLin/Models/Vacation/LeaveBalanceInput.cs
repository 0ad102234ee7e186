/*
 * Requests an employee's balance for one leave type, returned as a string.
 */
namespace FenroLin.Models.Vacation
{
    public class LeaveBalanceInput
    {
        public string EmpId;
        public string LeaveType;
    }
    public class LeaveBalanceOutput
    {
        public string balance;
    }
}
