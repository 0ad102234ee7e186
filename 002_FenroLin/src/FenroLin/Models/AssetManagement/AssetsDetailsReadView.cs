/*
 * Data carriers for a single asset's detail, action and edit screens. AssetsDetailsReadView holds
 * an asset's identity, audit, assignment and cost fields. It also holds a list of status entries,
 * each with who changed it and when, plus action buttons and the user's previous action. The input
 * and output types carry a chosen button with comments and the response text that comes back.
 * AssetsDataForEdit carries the values that pre-fill an edit form. AssetListViewDate is the only
 * computed member; everything else is plain get/set storage.
 */
using System;
using System.Collections.Generic;
using FenroLin.Utils;

namespace FenroLin.Models.AssetManagement
{
    public class AssetsDetailsReadView
    {
        public AssetsDetailsReadView()
        {
        }

        public int FenroLinAssetId { get; set; }
        public string AssetProfilePic { get; set; }
        public string Category { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string AMMSerialNumber { get; set; }
        public string AssetType { get; set; }

        public string AddedOn { get; set; }
        public string AddedBy { get; set; }
        public string AssetStatus { get; set; }
        public string UpdatedOn { get; set; }
        public string UpdatedBy { get; set; }

        public string AssignedTo { get; set; }
        public string Program { get; set; }
        public string SubProgram { get; set; }
        public string AssignedOn { get; set; }
        public string AssignedBy { get; set; }
        public string Notes { get; set; }
        public int HasLooseParts { get; set; }
        public string AssetCostValue { get; set; }
        public string PONumber { get; set; }

        public List<AssetStatusInfo> statusList { get; set; }
        public List<AssetUserActionedButtons> actionButtons { get; set; }
        public AssetUserActionedInfo PrevActionData { get; set; }
        public int ShowActionButtons { get; set; }
        public int IsUserActioned { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Parses AddedOn with DateTime.Parse under the current culture on every read, with no
        /// fallback. A null AddedOn throws ArgumentNullException, and text that does not parse
        /// throws FormatException, so AddedOn must be set before this property is read.
        /// </summary>
        public string AssetListViewDate => TimeConversions.NSListViewTimeFormat(DateTime.Parse(AddedOn));

        /// <summary>
        /// One entry of the statusList history. It pairs a status text with its own UpdatedOn and
        /// UpdatedBy, separate from the top-level fields of the same names.
        /// </summary>
        public class AssetStatusInfo
        {
            public string AssetStatus { get; set; }
            public string UpdatedOn { get; set; }
            public string UpdatedBy { get; set; }
        }
    }

    public class AssetUserActionInput
    {
        public string EmployeeId { get; set; }
        public int FenroLinAssetId { get; set; }
        public int ActionedButtonId { get; set; }
        public string ActionComments { get; set; }
    }

    public class AssetUserActionOutput
    {
        public int FenroLinAssetId { get; set; }
        public string ActionResponse { get; set; }
    }

    public class AssetsDataForEdit
    {
        public int FenroLinAssetId { get; set; }
        public string Category { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string AssetStatus { get; set; }
        public string AssetType { get; set; }
        public string AMMSerialNumber { get; set; }
        public int HasLooseParts { get; set; }
        public string MappedEmpName { get; set; }
        public string MappedEmpId { get; set; }
        public string MappedProgramName { get; set; }
        public string Notes { get; set; }
        public string AssetProfilePic { get; set; }
        /// <summary>
        /// Holds the numeric status alongside the AssetStatus text, so an edit form can preselect
        /// an AssetStatusMaster row by id.
        /// </summary>
        public int AssetStatusId { get; set; }
        public string AssetCostValue { get; set; }
        public string PONumber { get; set; }
    }
}
