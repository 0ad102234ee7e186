/*
 * Numeric status and message returned for an update request.
 */
namespace FenroLin.Models.AssetManagement
{
    public class GAMAssetsUpdateAssetOutput
    {
        public GAMAssetsUpdateAssetOutput()
        {
        }
        public int UpdateStatus { get; set; }
        public string ResponseMsg { get; set; }
    }
}
