/*
 * Update request limited to assignment, notes, status id and the acting user, without the asset's
 * make, model or cost fields.
 */
namespace FenroLin.Models.AssetManagement
{
    public class GAMAssetsUpdateAssetInput
    {
        public GAMAssetsUpdateAssetInput()
        {

        }
        public int FenroLinAssetId { get; set; }
        public string MappedEmpId { get; set; }
        public string MappedProgramName { get; set; }
        public string Notes { get; set; }
        public int AssetStatusId { get; set; }
        public string AddUpdateBy { get; set; }

    }
}
