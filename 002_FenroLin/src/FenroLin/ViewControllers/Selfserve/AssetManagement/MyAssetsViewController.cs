/*
 * Serves both an asset list and a single asset, depending on whether the AssetsDataSource extra is
 * present. Without it, the activity fetches the user's assets and shows the admin panel to admins.
 * Tapping a row starts this same activity again with a source and an id. With the extra, the list
 * is hidden and the asset comes from the intent or from one or two fetches, after which the action
 * rows and, in the admin view, the edit panel are filled. Every task runs through Run with the
 * progress bar, and Input() copies assetId, so assetId must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Constants;
using FenroLin.Models.AssetManagement;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.AssetManagement;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.Selfserve.AssetManagement
{
    /// <summary>
    /// The user's assets, opened from the Assets self-serve tile (SSModel): the list, reporting a
    /// missing asset and, for asset admins, the search. Opened with an AssetsDataSource it shows one
    /// asset: the one handed to it (InMemory) or fetched by id (FetchLatest: admin view with editing,
    /// FetchLatestNewApi: holder view), with the holder's accept/dispute buttons.
    /// </summary>
    [Activity(Label = "MyAssetsViewController")]
    public class MyAssetsViewController : CustomAppCompactActivity
    {
        /// <summary>
        /// These are the intent extra keys that OpenAsset writes and OnCreate reads.
        /// </summary>
        public const string DataSourceExtra = "AssetsDataSource", AssetIdExtra = "FenroLinAssetId", AssetExtra = "AssetDetails";

        ProgressBar loading;
        ListView assets, actions;
        TextView detail, searchBy, status;
        EditText comments, search, mapTo, notes;
        View adminPanel, editPanel;
        string empId;
        /// <summary>
        /// searchByIndex stays -1 until an option is chosen, which Search_Click rejects. A statusId
        /// of 0 means no status, which Save_Click rejects.
        /// </summary>
        int assetId, roleId, searchByIndex = -1, statusId;
        /// <summary>
        /// Only one of these is kept: mapping to an employee clears the program, and mapping to a
        /// program clears the employee.
        /// </summary>
        string mappedEmpId, mappedProgram;
        /// <summary>
        /// Holds the id and display text of each list row in row order, so a click position indexes
        /// it directly.
        /// </summary>
        List<(int Id, string Text)> rows = new List<(int, string)>();
        /// <summary>
        /// Records which source a tapped row opens with; it is set together with rows.
        /// </summary>
        AssetsDataSource rowsSource;
        /// <summary>
        /// Holds the asset being shown, whose action buttons Actions_ItemClick reads by position.
        /// </summary>
        AssetsDetailsReadView asset;

        #region Lifecycle
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.my_assets);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            assets = FindViewById<ListView>(Resource.Id.lvAssets);
            actions = FindViewById<ListView>(Resource.Id.lvAssetActions);
            detail = FindViewById<TextView>(Resource.Id.tvAssetDetail);
            comments = FindViewById<EditText>(Resource.Id.txtAssetComments);
            adminPanel = FindViewById(Resource.Id.assetAdminPanel);
            searchBy = FindViewById<TextView>(Resource.Id.tvAssetSearchBy);
            search = FindViewById<EditText>(Resource.Id.txtAssetSearch);
            editPanel = FindViewById(Resource.Id.assetEditPanel);
            status = FindViewById<TextView>(Resource.Id.tvAssetStatus);
            mapTo = FindViewById<EditText>(Resource.Id.txtAssetMapTo);
            notes = FindViewById<EditText>(Resource.Id.txtAssetNotes);
            empId = EmployeeData.GetInstance().EmpId;
            var ss = Intent.GetStringExtra("SSModel");
            // The title is set only when the tile passed SSModel; detail screens started by
            // OpenAsset carry no SSModel.
            if (ss != null)
                Title = JsonConvert.DeserializeObject<SelfServe>(ss).SSName;

            assets.ItemClick += (s, e) => OpenAsset(rows[e.Position].Id, rowsSource);
            actions.ItemClick += Actions_ItemClick;
            FindViewById<Button>(Resource.Id.btnReportIncident).Click += ReportIncident_Click;
            var searchOptions = new[] { Text.AssetSearchBySerialNum, Text.AssetSearchByAssetKeyword, Text.AssetSearchByEmployeeId, Text.AssetSearchByEmployeeName };
            searchBy.Click += (s, e) => Choose(searchOptions, i => { searchByIndex = i; searchBy.Text = searchOptions[i]; });
            FindViewById<Button>(Resource.Id.btnAssetSearch).Click += Search_Click;
            status.Click += Status_Click;
            // Employees are mapped by EmpId with their name shown. Programs have only a name,
            // which serves as both id and label.
            FindViewById<Button>(Resource.Id.btnAssetMapUser).Click += (s, e) => MapTo(new SearchEmpList(), list => list.Select(x => (x.EmpId, x.EmpName)), (id, name) => { mappedEmpId = id; mappedProgram = null; });
            FindViewById<Button>(Resource.Id.btnAssetMapProgram).Click += (s, e) => MapTo(new SearchProgramList(), list => list.Select(x => (x.ProgramName, x.ProgramName)), (id, name) => { mappedProgram = name; mappedEmpId = null; });
            FindViewById<Button>(Resource.Id.btnSaveAsset).Click += Save_Click;

            var source = Intent.GetStringExtra(DataSourceExtra);
            if (source == null)
            {
                // Returning here keeps the list screen out of the detail branch below.
                Run(new FetchMyAssets(), Input(), ShowAssets);
                return;
            }
            assets.Visibility = ViewStates.Gone;
            // The id defaults to 0 when absent. It is read before the switch because Input()
            // copies it into the fetch inputs.
            assetId = Intent.GetIntExtra(AssetIdExtra, 0);
            // Parses the enum name that OpenAsset wrote with source.ToString().
            switch (Enum.Parse<AssetsDataSource>(source))
            {
                case AssetsDataSource.InMemory:
                    // No fetch runs here; the whole asset comes as JSON under AssetExtra, and
                    // ShowAsset takes assetId from it.
                    ShowAsset(JsonConvert.DeserializeObject<AssetsDetailsReadView>(Intent.GetStringExtra(AssetExtra)));
                    break;
                case AssetsDataSource.FetchLatest:
                    Run(new FetchAssetDetails(), Input(), ShowAsset);
                    // Both fetches run at the same time and may finish in either order, since one
                    // fills the read view and the other fills the edit panel.
                    Run(new FetchEditAssetDetails(), Input(), ShowEdit);
                    break;
                case AssetsDataSource.FetchLatestNewApi:
                    Run(new FetchAssetDetailsNewApi(), Input(), ShowAsset);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The asset tasks stamp no identity, so every input carries it from the account.
        /// </summary>
        MyAssetsCommonInput Input()
        {
            var ed = EmployeeData.GetInstance();
            // Each input is rebuilt from the current EmployeeData plus the current empId and
            // assetId.
            return new MyAssetsCommonInput { FenroLinId = ed.FenroLinId, FenroLinKey = ed.FenroLinKey, DeviceId = ed.DeviceId, UserToken = ed.UserToken, EmployeeId = empId, FenroLinAssetId = assetId };
        }

        void Run<TIn, TOut>(CustomTask<TIn, TOut> task, TIn input, Action<TOut> onSuccess)
        {
            // onSuccess is invoked without a null check, so every caller passes one.
            task.StatusListener += (t, s) => OnTaskStatus(s, loading, () => onSuccess(t.Result.Data));
            task.ExecuteinThreadPool(input);
        }

        void Choose(string[] options, Action<int> chosen)
        {
            new AlertDialog.Builder(this).SetItems(options, (s, e) => chosen(e.Which)).Show();
        }

        /// <summary>
        /// My assets open in the holder view, search results in the admin view.
        /// </summary>
        void ShowRows(IEnumerable<(int Id, string Text)> list, AssetsDataSource source)
        {
            rows = list.ToList();
            rowsSource = source;
            assets.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, rows.Select(x => x.Text).ToList());
        }

        #region My assets
        void ShowAssets(MyAssetsListReponseModel data)
        {
            // A null MyAssets gives an empty list. Each row joins the three list-view lines and
            // the date with spaces.
            ShowRows((data.MyAssets ?? new List<Asset>()).Select(x => (x.FenroLinAssetId, x.AssetListViewFirstLine + " " + x.AssetListViewSecondLine + " " + x.AssetListViewThirdLine + " " + x.AssetListViewDate)), AssetsDataSource.FetchLatestNewApi);
            // Both conditions are needed: IsAdmin must be 1 and at least one role must exist. The
            // first role's id becomes the RoleId that search and mapping send.
            if (data.IsAdmin == 1 && data.AdminRolesList?.Count > 0)
            {
                roleId = data.AdminRolesList[0].AssetRoleId;
                adminPanel.Visibility = ViewStates.Visible;
            }
        }

        void OpenAsset(int id, AssetsDataSource source)
        {
            var intent = new Intent(this, typeof(MyAssetsViewController));
            intent.PutExtra(DataSourceExtra, source.ToString());
            intent.PutExtra(AssetIdExtra, id);
            StartActivity(intent);
        }

        void ReportIncident_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(comments.Text))
            {
                CustomAlert.ShowSimpleAlert(this, Text.InvalidComments);
                return;
            }
            // A missing-asset report always sends IsAlertSent = 1, and the comments are cleared
            // only after a successful response.
            Run(new ReportIncident(), new AssetUserReportMissedAssetsInput { EmployeeId = empId, UserComments = comments.Text, IsAlertSent = 1 }, output =>
            {
                comments.Text = "";
                CustomAlert.ShowSimpleAlert(this, output.ActionResponse);
            });
        }
        #endregion

        #region One asset
        void ShowAsset(AssetsDetailsReadView data)
        {
            asset = data;
            assetId = data.FenroLinAssetId;
            // Empty or null fields are dropped, so the text has one line per present value,
            // followed by one line per status history entry.
            detail.Text = string.Join("\n", new[] { data.Category, data.Make, data.Model, data.AMMSerialNumber, data.AssetType, data.AssetStatus, data.AssignedTo, data.Program, data.SubProgram, data.AssignedOn, data.Notes, data.PrevActionData?.ActionButtonText, data.PrevActionData?.ActionComments }
                .Concat((data.statusList ?? new List<AssetsDetailsReadView.AssetStatusInfo>()).Select(x => x.AssetStatus + " " + x.UpdatedOn + " " + x.UpdatedBy))
                .Where(x => !string.IsNullOrEmpty(x)));
            // Buttons appear only when ShowActionButtons is 1 and IsUserActioned is 0. For
            // example, ShowActionButtons 1 with IsUserActioned 1 gives no rows.
            var buttons = data.ShowActionButtons == 1 && data.IsUserActioned == 0 ? data.actionButtons ?? new List<AssetUserActionedButtons>() : new List<AssetUserActionedButtons>();
            actions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, buttons.Select(x => x.ActionButtonText).ToList());
        }

        /// <summary>
        /// Accepting or disputing asks first, then sends the button with the comments typed.
        /// </summary>
        void Actions_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Rows exist only when they were built from this same actionButtons list, so the
            // clicked position matches it.
            var button = asset.actionButtons[e.Position];
            // Any button whose text contains "accept", in any case, gets the acceptance prompt,
            // and all others get the reject prompt. The id sent is the button's own.
            var accept = button.ActionButtonText?.IndexOf("accept", StringComparison.OrdinalIgnoreCase) >= 0;
            CustomAlert.ShowYesNoAlert(this, accept ? Text.AssetAcceptence : Text.AssetReject, yes =>
            {
                if (yes)
                    Run(new SubmitAssetAcceptence(), new AssetUserActionInput { EmployeeId = empId, FenroLinAssetId = asset.FenroLinAssetId, ActionedButtonId = button.ActionedButtonId, ActionComments = comments.Text }, output =>
                    {
                        CustomAlert.ShowSimpleAlert(this, output.ActionResponse);
                        // After a response the action rows are emptied, so no further action can
                        // be picked on this screen.
                        actions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, new List<string>());
                    });
            });
        }
        #endregion

        #region Admin
        void Search_Click(object sender, EventArgs e)
        {
            // The search option is checked first, then a trimmed text of at least 3 characters.
            if (searchByIndex < 0)
                CustomAlert.ShowSimpleAlert(this, Text.AssetSearchByValidation);
            else if (search.Text.Trim().Length < 3)
                CustomAlert.ShowSimpleAlert(this, Text.SearchLettersMinimumLength);
            else
                Run(new SearchAssets(), new AssetsSearchCommonInput { Searchby = searchByIndex + 1, SearchKeyInput = search.Text.Trim(), AdminEmpId = empId, RoleId = roleId }, data =>
                    ShowRows((data.listItems ?? new List<AssetsSearchCommonList>()).Select(x => (int.TryParse(x.IdColumn, out var id) ? id : 0, x.AssetListViewFirstLine + " " + x.AssetListViewSecondLine + " " + x.AssetListViewThirdLine)), AssetsDataSource.FetchLatest));
        }

        void ShowEdit(AssetsDataForEdit data)
        {
            editPanel.Visibility = ViewStates.Visible;
            statusId = data.AssetStatusId;
            status.Text = data.AssetStatus;
            mappedEmpId = data.MappedEmpId;
            mappedProgram = data.MappedProgramName;
            // Shows the mapped employee's name if there is one, otherwise the program name.
            mapTo.Text = data.MappedEmpName ?? data.MappedProgramName;
            notes.Text = data.Notes;
        }

        void Status_Click(object sender, EventArgs e)
        {
            // The status master list is fetched again on every tap before the choice dialog opens.
            Run(new FetchAddAssetMasterDDLs(), Input(), data =>
            {
                var statuses = data.StatusMaster ?? new List<AssetStatusMaster>();
                Choose(statuses.Select(x => x.AssetStatus).ToArray(), i => { statusId = statuses[i].AssetStatusId; status.Text = statuses[i].AssetStatus; });
            });
        }

        /// <summary>
        /// Searches employees or programs by the typed text and maps the asset to the one picked.
        /// </summary>
        void MapTo<T>(CustomTask<AssetsSearchCommonInput, List<T>> task, Func<List<T>, IEnumerable<(string Id, string Name)>> rows, Action<string, string> picked)
        {
            // The trimmed text must have at least 3 characters, the same minimum that the search
            // uses.
            if (mapTo.Text.Trim().Length < 3)
            {
                CustomAlert.ShowSimpleAlert(this, Text.SearchLettersMinimumLength);
                return;
            }
            Run(task, new AssetsSearchCommonInput { SearchKeyInput = mapTo.Text.Trim(), AdminEmpId = empId, RoleId = roleId }, list =>
            {
                // A null result becomes an empty list, so the chooser then opens with no items.
                var found = rows(list ?? new List<T>()).ToList();
                Choose(found.Select(x => x.Name).ToArray(), i => { picked(found[i].Id, found[i].Name); mapTo.Text = found[i].Name; });
            });
        }

        void Save_Click(object sender, EventArgs e)
        {
            // Checks run in order: status, then a mapping to either an employee or a program, then
            // notes.
            if (statusId <= 0)
                CustomAlert.ShowSimpleAlert(this, Text.InvalidAssetStatus);
            else if (string.IsNullOrEmpty(mappedEmpId) && string.IsNullOrEmpty(mappedProgram))
                CustomAlert.ShowSimpleAlert(this, Text.InvalidUserNameSearch);
            else if (string.IsNullOrWhiteSpace(notes.Text))
                CustomAlert.ShowSimpleAlert(this, Text.InvalidNotes);
            else
                Run(new UpdateAsset(), new GAMAssetsUpdateAssetInput { FenroLinAssetId = assetId, MappedEmpId = mappedEmpId, MappedProgramName = mappedProgram, Notes = notes.Text, AssetStatusId = statusId, AddUpdateBy = empId },
                    output => CustomAlert.ShowSimpleAlert(this, output.ResponseMsg));
        }
        #endregion
    }
}
