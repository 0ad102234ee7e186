/*
 * Carries the fields for raising or tracking one support ticket: who raises it and for whom, the
 * service desk and request type ids, category, summary, impact and status. Every member is a
 * string except SubmittedAt, which is a long.
 */
namespace FenroLin.Models
{
    public class JIRAINCTicketInfo
    {
        //Input Params Model Starts
        public string EmpId { get; set; }
        public string EmpIdEnDecKey { get; set; }
        public string TicketId { get; set; }
        public string TicketNo { get; set; }
        public string ServiceDeskId { get; set; }
        public string RequesTypeId { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string RaisedForEmail { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Impact { get; set; }
        public string UsersAffected { get; set; }
        public string CurrentStatus { get; set; }
        public long SubmittedAt { get; set; }
        //Input Params Model Ends
    }
}
