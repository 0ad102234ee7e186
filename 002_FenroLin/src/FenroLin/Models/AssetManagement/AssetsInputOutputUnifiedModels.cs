/*
 * Request, response and lookup shapes for listing, searching, adding, updating and deleting
 * assets. Requests pair session fields (id, key, device, token, employee) with asset or filter
 * ids. List and search responses return rows of three display lines, a picture link, an id string
 * and a list of dynamic id/value fields. The *Master classes are id/text lookup rows.
 * AssetsAddUpdateDeleteAssetInput carries ids taken from those lookups rather than display text.
 * Asset.AssetListViewDate is the only member with logic.
 */
using System.Collections.Generic;
using System;
using FenroLin.Utils;

namespace FenroLin.Models.AssetManagement
{
    /// <summary>
    /// Session fields and the narrowing ids travel together. CategoryId, MakeId and ModelId are
    /// plain ints, so an unset id arrives as 0, not null.
    /// </summary>
    public class MyAssetsCommonInput
    {
        public MyAssetsCommonInput()
        {
        }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string UserToken { get; set; }
        public string EmployeeId { get; set; }
        public int FenroLinAssetId { get; set; }

        public int CategoryId { get; set; }
        public int MakeId { get; set; }
        public int ModelId { get; set; }
    }

    public class AssetUserReportMissedAssetsInput
    {
        public string EmployeeId { get; set; }
        public string UserComments { get; set; }
        public int IsAlertSent { get; set; }
    }

    public class AssetUserReportMissedAssetsOutput
    {
        public string ActionResponse { get; set; }
    }

    public class MyAssetAdminRolesList
    {
        public MyAssetAdminRolesList()
        {
        }

        public int AssetRoleId { get; set; }
        public string RoleName { get; set; }
    }

    public class Asset
    {
        public Asset()
        {
        }

        public int FenroLinAssetId { get; set; }
        public string AssetProfilePic { get; set; }
        public string AssetListViewFirstLine { get; set; }
        public string AssetListViewSecondLine { get; set; }
        public string AssetListViewThirdLine { get; set; }
        public string AssetDate { get; set; }
        /// <summary>
        /// Parses AssetDate and formats it for list display. Any failure, including a null
        /// AssetDate (ArgumentNullException) or unparseable text (FormatException), falls to the
        /// catch and yields an empty string, so a list row never throws while binding.
        /// </summary>
        public string AssetListViewDate
        {
            get
            {
                try
                {
                    return TimeConversions.NSListViewTimeFormatWithoutConversion(DateTime.Parse(AssetDate));
                }
                catch (Exception e)
                {
                    return "";
                }
                 
            }
        }
        public List<AssetSearchOutDynamicListItem> DynamicFields { get; set; }
        /// <summary>
        /// Identifier of the row as a string, kept separate from the integer
        /// FenroLinAssetId.
        /// </summary>
        public string IdColumn { get; set; }
    }

    public class MyAssetsListReponseModel
    {
        public MyAssetsListReponseModel()
        {
        }
        /// <summary>
        /// IsAdmin is an int flag rather than a bool. AdminRolesList supplies the AssetRoleId
        /// values that a caller can send back as RoleId or AdminRoleId.
        /// </summary>
        public List<Asset> MyAssets { get; set; }
        public int IsAdmin { get; set; }
        public List<MyAssetAdminRolesList> AdminRolesList { get; set; }
    }

    public class AssetsSearchCommonInput
    {
        /// <summary>
        /// Searchby is an integer selector whose meaning is set by the receiver. SearchKeyInput is
        /// the free-text term it applies to.
        /// </summary>
        public int Searchby { get; set; }
        public string SearchKeyInput { get; set; }
        public string AdminEmpId { get; set; }
        public int RoleId { get; set; }
    }

    public class AssetsSearchCommonListOut
    {
        public List<AssetsSearchCommonList> listItems { get; set; }
    }

    /// <summary>
    /// Same three-line row shape as Asset, but the picture is PicURL and IsEmployee is a string. A
    /// single result list can therefore hold rows of more than one kind.
    /// </summary>
    public class AssetsSearchCommonList
    {
        public string PicURL { get; set; }
        public string IdColumn { get; set; }
        public string AssetListViewFirstLine { get; set; }
        public string AssetListViewSecondLine { get; set; }
        public string AssetListViewThirdLine { get; set; }
        public string IsEmployee { get; set; }
        public List<AssetSearchOutDynamicListItem> DynamicFields { get; set; }
    }

    public class AssetSearchOutDynamicListItem
    {
        /// <summary>
        /// Both the id and the value are strings, so numeric or date values arrive unparsed.
        /// </summary>
        public string DynamicFieldId { get; set; }
        public string DynamicFieldValue { get; set; }
    }

    public class ProgramData
    {
        public string ProgramName { get; set; }
    }

    public class AddUpdateAssetBaseMasterModel
    {
        /// <summary>
        /// Only status lookups are included. Category, type, make, model and currency lookups have
        /// their own row classes below.
        /// </summary>
        public List<AssetStatusMaster> StatusMaster { get; set; }
    }

    /// <summary>
    /// Currency lookup row. CurrencyId is the key and CurrencySymbol is the text for display next
    /// to AssetCostValue.
    /// </summary>
    public class AssetCurrencyMaster
    {
        public int CurrencyId { get; set; }
        public string CurrencyText { get; set; }
        public string CurrencySymbol { get; set; }
    }

    public class AssetCategoryMaster
    {
        public int CategoryId { get; set; }
        public string Category { get; set; }
    }

    public class AssetStatusMaster
    {
        public int AssetStatusId { get; set; }
        public string AssetStatus { get; set; }
    }

    public class AssetTypeMaster
    {
        public int AssetTypeId { get; set; }
        public string AssetType { get; set; }
    }

    public class AssetMakeMaster
    {
        public int MakeId { get; set; }
        public string Make { get; set; }
    }

    public class AssetModelMaster
    {
        public int ModelId { get; set; }
        public string Model { get; set; }
    }

    /// <summary>
    /// A single input shape serves add, update and delete. IsAddDeleteUpdate is an int the receiver
    /// reads to tell them apart. The *Id fields are keys from the master lookups. MappedEmpId,
    /// MappedProgramName and MappedTo describe the assignment. The two doubles record where the
    /// change was made from.
    /// </summary>
    public class AssetsAddUpdateDeleteAssetInput
    {
        public AssetsAddUpdateDeleteAssetInput()
        {
        }

        public int FenroLinAssetId { get; set; }
        public int AssetTypeId { get; set; }
        public int AssetCategoryId { get; set; }
        public int MakeId { get; set; }
        public int ModelId { get; set; }
        public string AMMSerialNumber { get; set; }
        public int HasLooseParts { get; set; }
        public string MappedEmpId { get; set; }
        public string MappedProgramName { get; set; }
        public string Notes { get; set; }
        public int AssetStatusId { get; set; }
        public double UpdatedFromLattitudeLocation { get; set; }
        public double UpdatedFromLongitudeLocation { get; set; }
        public string AddUpdateBy { get; set; }
        public int AdminRoleId { get; set; }
        public int IsAddDeleteUpdate { get; set; }
        public int MappedTo { get; set; }
        public string AssetCostValue { get; set; }
        public string PONumber { get; set; }
        public string BarCodeContent { get; set; }

        /// <summary>
        /// Int key, so an omitted currency arrives as 0.
        /// </summary>
        public int CurrencyId { get; set; }
    }

    public class AssetsAddUpdateDeleteAssetResponse
    {
        /// <summary>
        /// UpdateStatus is a numeric result code and ResponseMsg is its text for display.
        /// </summary>
        public int UpdateStatus { get; set; }
        public string ResponseMsg { get; set; }
    }
}
