/*
 * Asks for one employee's non-adherence between two dates passed as strings.
 */
namespace FenroLin.Models.NonAdherence
{
    public class NonAdhrerenceInputModel
    {
        public string iToDate;
        public string iFromDate;
        public string EmpId;
    }
}
