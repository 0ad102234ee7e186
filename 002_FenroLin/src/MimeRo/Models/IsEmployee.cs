namespace MimeRo.Models
{
    /// <summary>
    /// EmployeeData.IsEmployee value the account store keeps for a non-employee.
    /// </summary>
    public enum IsEmployee
    {
        NonEmployee = 0
    }
}
