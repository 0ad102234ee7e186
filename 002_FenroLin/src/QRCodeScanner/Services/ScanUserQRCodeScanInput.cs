/*
 * Request body for a QR code scan: the scanned content plus login, employee and task identifiers.
 */
namespace QRCodeScanner.Services
{
    public class ScanUserQRCodeScanInput
    {
        public string LoginId { get; set; }
        public string QRCodeContent { get; set; }
        public string EmpId { get; set; }
        public int QRTaskId { get; set; }
        public ScanUserQRCodeScanInput()
        {
        }
    }
}
