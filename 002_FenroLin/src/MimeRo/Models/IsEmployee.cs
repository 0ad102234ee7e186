namespace MimeRo.Models
{
    /// <summary>
    /// EmployeeData.IsEmployee values: the account store keeps "0" for a non-employee and "1" for staff.
    /// </summary>
    public enum IsEmployee
    {
        NonEmployee = 0,
        Employee = 1
    }
}
