/*
 * Search request body: an id-or-name term with its IsEmpId flag, a key and an optional token.
 */
namespace QRCodeScanner.Services
{
    public class UserSearchInput
    {
        public int IsEmpId { get; set; }
        public string EmpIdORName { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { set; get; }
        public string UserToken { set; get; } = null;
    }
}
