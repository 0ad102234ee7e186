/*
 * Request and response shapes for two calls: one sends identity fields (ids, NT credentials and
 * domain, a URL) and gets back a RedirectURL with an OTT, the other sends a FenroLinId with an OTT
 * and gets an integer ValidateStatus.
 */
namespace FenroLin.Models
{
    public class GetOTTInput
    {
        //Input Params Model Starts
        public string OTT { get; set; }
        public int SSId { get; set; }
        public int FenroLinId { get; set; }
        public string NTId { get; set; }
        public string NTPwd { get; set; }
        public string NTDomain { get; set; }
        public string URL { get; set; }
        //Input Params Model End
    }
    public class GetOTTOutput
    {
        public string RedirectURL { get; set; }
        public string OTT { get; set; }
    }
    public class CheckOTTInput
    {
        public int FenroLinId { get; set; }
        public string OTT { get; set; }
    }
    public class CheckOTTOutput
    {
        public int ValidateStatus { get; set; }
    }
}
