/*
 * Provides a form control that lets the user pick files with the Xamarin.Essentials file picker
 * and shows the picks in a list where each row has a delete button. Each pick is rejected if its
 * name is already chosen or if it is over the size limit, and the picker only offers the allowed
 * types. BindData reads the file limit, size limit and allowed types from the row's content
 * dictionary, so it has to run before GetFile for those settings to apply. Picked files live in
 * SelectedFiles, which the list adapter holds by reference. After every layout pass a handler
 * rebuilds Model from that list and stores it in the shared FileCollectionModelList.FileCollection
 * slot given by fileCoutId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;

using FenroLin.ViewControllers.Form;

using MimeRo.Droid.Activities.PDF;
using MimeRo.Droid.Activities.Utility;
using MimeRo.Models;

using Xamarin.Essentials;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// Implements the form-view contracts; the layout-reorder and refresh events are raised only
    /// from UpdateDecendentChilds.
    /// </summary>
    public class FilesUpload : RelativeLayout, IFormView, IFormRefreshDependentView, IDecendentsChildsLayoutReOrder, IRefreshDependentChilds, INotifyAlert
    {
        /// <summary>
        /// Shared by reference with every ColorAdapter built here, so a row deleted in the adapter
        /// disappears from this list too, and the next layout pass rebuilds Model without it.
        /// </summary>
        private List<SelectedFile> SelectedFiles = new List<SelectedFile>();
        private TextView ViewFile;
        private ListView mainList;
        private ImageButton selectFiles;
        private LinearLayout linearLayout;
        /// <summary>
        /// Filled by BindData with MIME type strings, which GetFile passes to the picker as its
        /// Android file types; BindData appends to it rather than replacing it.
        /// </summary>
        private List<string> allowedFileExtenstions = new List<string>();

        /// <summary>
        /// Holds the most recent picker result and is set back to null when picking throws.
        /// </summary>
        private FileResult ABV = null;
        /// <summary>
        /// Upper bound on the number of files, taken from the sliderRange setting in BindData; it
        /// is one until then.
        /// </summary>
        private int maxfile = 1;
        /// <summary>
        /// Size limit in megabytes from MaxFileSizeInMB; allowsize turns it into bytes.
        /// </summary>
        private int MaxfileSize = 5;
        private  Hashtable ht = new Hashtable();
        private List<string> items = new List<string>();
        private List<Stream> streamList = new List<Stream>();
        private RelativeLayout v;
        /// <summary>
        /// This control's snapshot of names, streams and paths, rebuilt from SelectedFiles on each
        /// global layout and stored at FileCollection[fileCoutId].
        /// </summary>
        FileCollectionModels Model = new FileCollectionModels();
        string controlIdTemp = "";
        /// <summary>
        /// Index of this control's slot in FileCollectionModelList.FileCollection.
        /// </summary>
        int fileCoutId = 0;
        public event JsonForm.LayoutOrderEventArgs UpdateDecendentsChildsLayoutOrder;
        public event JsonForm.RefreshDependentChildsEventArgs RefreshDecendentChilds;
        public event Action<string> WrongFileTypeSelected;
        public bool isVisible { get; set; }
        [Obsolete]
        public FilesUpload(Context ctx, int fileCoutIdTemp, string controlId) : base(ctx)
        {
            var inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            // Inflated with attachToRoot true, so the layout's children become children of this
            // view.
            View view = inflater.Inflate(Resource.Layout.FileUpload, this, true);
            mainList = view.FindViewById<ListView>(Resource.Id.listView);
            v = view.FindViewById<RelativeLayout>(Resource.Id.camera);
            selectFiles = view.FindViewById<ImageButton>(Resource.Id.select);
            ViewFile = view.FindViewById<TextView>(Resource.Id.ViewFiles);
            linearLayout = view.FindViewById<LinearLayout>(Resource.Id.lineSeperator);
            // Starts over the empty list; GetFile and SetPreviousState set a new adapter after
            // adding entries.
            mainList.Adapter = new ColorAdapter((Activity)Context, SelectedFiles);
            selectFiles.Click += GetFile;
            fileCoutId = fileCoutIdTemp;
            controlIdTemp = controlId;
            // Runs on every global layout, including the one that follows a delete button's
            // NotifyDataSetChanged, and brings Model, the pick button and the caption back in line
            // with SelectedFiles.
            view.ViewTreeObserver.GlobalLayout += (object sender, System.EventArgs args) =>
            {
                // Clears Model first so the loop refills it from scratch instead of appending the
                // same files again.
                if (Model.FileStreamCollection.Count > 0)
                {
                    Model.FileName.Clear();
                    Model.FileStreamCollection.Clear();
                    Model.FilePath.Clear();
                }
                int rowCount = 0;
                foreach (var list in SelectedFiles)
                {
                    if (SelectedFiles.Count > 0)
                    {
                        Model.FileName.Add(list.FileName);
                        Model.FileStreamCollection.Add(list.FileData);
                        Model.FilePath.Add(list.FilePath);
                        Model.ControlId=controlId;
                    }
                    rowCount++;
                    // Hides the pick button once the count reaches maxfile; with maxfile 3 and
                    // three files the button is gone and the caption reports the limit.
                    if (SelectedFiles.Count >= maxfile)
                    {
						selectFiles.Visibility = ViewStates.Gone;
                        if(maxfile>1)
                        ViewFile.Text = "Upload Limit Reached";
                        else
                        ViewFile.Text = "Upload Limit Reached";
					}
                    else
                    {
                        selectFiles.Visibility = ViewStates.Visible;
                        ViewFile.Text = "Additional File Upload";
                    }
                    // Stores the count as text, for example "2" for two files.
                    selectedValue = Model.FilePath.Count.ToString();
                }
                // Publishes only when at least one path exists, so an empty list leaves the shared
                // slot untouched.
                if (Model.FilePath.Count > 0)
                {
                    FileCollectionModelList.FileCollection[fileCoutId]=(Model);
                }
                // With no files selected, the prompt caption and the pick button come back.
                if (SelectedFiles.Count <=0)
                {
                    ViewFile.Text = "Select A File To Upload";
                    selectFiles.Visibility = ViewStates.Visible;
                }
                // The list is sized to its full content height, so it is resized after each
                // rebuild.
                SetListViewHeightBasedOnChildren(mainList);
            };

            // Sets the starting caption before any layout pass has run.
            if (SelectedFiles.Count <=0)
            {
                ViewFile.Text = "Select A File To Upload";
                selectFiles.Visibility = ViewStates.Visible;
            }
        }
        /// <summary>
        /// Returns true as soon as any slot in the shared FileCollection array is non-null, and
        /// false when all are null or the array is empty.
        /// </summary>
        public bool IsNull(int count)
        {
            bool flag=false;
            foreach (var item in FileCollectionModelList.FileCollection) {
				if (item != null)
				{
					flag = true;
				}
			}
            return flag;
        }
        [Obsolete]
        public async void GetFile(object o, EventArgs args)
        {
            try
            {
                var fileTypesDict = new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    {DevicePlatform.Android, allowedFileExtenstions.ToArray() }
                };
                var supportedFileTypes = new FilePickerFileType(fileTypesDict);
                PickOptions fileOptions = new PickOptions { FileTypes = supportedFileTypes, PickerTitle = "Select File" };
                FileResult file = await FilePicker.PickAsync(fileOptions);
                if (file is not null)
                {
                    ABV = file;
                    // The duplicate check is by file name only, against Model, which the layout
                    // handler fills from SelectedFiles.
                    if (Model.FileName.Contains(file.FileName))
                    {
                        CustomAlert.ShowAlert("File Already Selected", Context);
                    }
                    else
                    {
                        // This first stream is used only to read Length for the size check.
                        var stream = await file.OpenReadAsync();
                        var size = stream.Length;
                        var allowSize = allowsize(size);
                        if (allowSize)
                        {
                            if (file != null)
                            {
                                items.Add(ABV.FileName);
                                if (items.Count >= 1)
                                {
                                    ViewFile.Text = "Additional File Upload";
                                }
                                // A second stream is opened, and this is the one stored in
                                // SelectedFiles and in the model.
                                var stream1 = await file.OpenReadAsync();

                                SelectedFiles.Add(new SelectedFile { FileName = ABV.FileName.ToString(), FileData = stream1, FilePath = ABV.FullPath });
                                // Setting a new adapter over the same list makes the new row
                                // appear.
                                mainList.Adapter = new ColorAdapter((Activity)Context, SelectedFiles);


                                // Writes a one-file model into this control's slot only when every
                                // slot in the shared array is still null; otherwise the layout
                                // handler fills the slot.
                                if (!IsNull(FileCollectionModelList.FileCollection.Length))
                                {
                                    FileCollectionModels modelCollection = new FileCollectionModels();
                                    modelCollection.FileName.Add(ABV.FileName);
                                    modelCollection.FilePath.Add(ABV.FullPath.ToString());
                                    modelCollection.FileStreamCollection.Add(stream1);
                                    modelCollection.ControlId = controlIdTemp;

                                    FileCollectionModelList.FileCollection[fileCoutId] = (modelCollection);
                                }
                                var count = mainList.Count;
                                setheight(count);
                            }
                        }
                        else
                        {
                            // With the default limit the message reads "File size should be less
                            // than 5MB".
                            CustomAlert.ShowAlert("File size should be less than "+ MaxfileSize.ToString() + "MB", Context);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CustomAlert.ShowAlert("Something went wrong please select valid file", Context);
                ABV = null;
            }
        }
        [Obsolete]
        private bool allowsize(long size)
        {
            // Uses decimal megabytes: with MaxfileSize 5 the limit is 5,000,000 bytes, and because
            // the comparison is strict a file of exactly 5,000,000 bytes is refused.
            var bytesLimit= 1000000*MaxfileSize;
            return size < bytesLimit;
        }
        private bool AllowImage(string Imgextention)
        {
            var flag = false;
            string[] extentions = new string[3] { ".jpg", ".png", ".jpeg" };
            foreach (var item in extentions)
            {
                if (item == Imgextention)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
        private string getEmpID()
        {
            EmployeeData employeeData = new EmployeeData();
            employeeData = CredentialsStoreImplementation.RetriveAccount(Context);
            return employeeData.EmpId;
        }
        [Obsolete]
        private void setheight(int count)
        {
            SetListViewHeightBasedOnChildren(mainList);
        }
        /// <summary>
        /// Adds up the measured height of every adapter row and the top and bottom padding, then
        /// adds one divider height per row and sets that as the list's height. For example, no
        /// padding, three 60 px rows and a 2 px divider give 180 + 6 = 186.
        /// </summary>
        public static void SetListViewHeightBasedOnChildren(ListView listView)
        {
            var listAdapter = listView.Adapter;
            if (listAdapter == null)
            {
                // pre-condition
                return;
            }

            var totalHeight = listView.PaddingTop + listView.PaddingBottom;
            for (var i = 0; i < listAdapter.Count; i++)
            {
                // Passing null for convertView makes ColorAdapter inflate a fresh row for each
                // measurement.
                var listItem = listAdapter.GetView(i, null, listView);
                listItem.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // Measure(0, 0) uses unspecified measure specs, so each row reports its natural
                // height.
                listItem.Measure(0, 0);

                totalHeight += listItem.MeasuredHeight;
            }

            var par = listView.LayoutParameters;
            par.Height = totalHeight + (listView.DividerHeight * (listAdapter.Count));
            listView.LayoutParameters = par;
            listView.RequestLayout();
        }
        public Row asociatedRow { get; set; }
        /// <summary>
        /// Returns the file count when it is between one and maxfile, otherwise null; with maxfile
        /// 2 and no files it is null. The setter only stores the value as text in selectedValue.
        /// </summary>
        public object SelectedValue { 
            get {
                if(SelectedFiles.Count >= 1 && SelectedFiles.Count <= maxfile)
                {
                    return SelectedFiles.Count;
                }
                else
                    return null;
            }
            set {
                selectedValue=value.ToString();
            }
        }
        public object SelectedKey { 
            // Returns the joined names only when the count equals maxfile exactly; with maxfile 3
            // and two files it returns null.
            get{
                if (SelectedFiles.Count ==maxfile)
                {
                    return GetAllfileNames();
                }
                else
                    return null;
            }
            set { 
                selectedValue=value.ToString();
            }
        }
        /// <summary>
        /// Joins names with commas and no spaces, for example "a.pdf,b.png"; an empty list gives
        /// null.
        /// </summary>
        string GetAllfileNames()
        {
            string str=null;
            for (int i = 0; i < SelectedFiles.Count; i++)
            {
                str+=SelectedFiles[i].FileName;
                if (i < SelectedFiles.Count-1)
                {
                    str += ",";
                }
            }
            return str;
        }
        /// <summary>
        /// Shows or hides the separator line from the row flag. Only for a Parent row with a Local
        /// data source and content does it then read sliderRange, MaxFileSizeInMB and
        /// AllowedFileTypesAndroid.
        /// </summary>
        public void BindData(JsonForm form)
        {
            if (asociatedRow.lineSeperatorVisibile == 1)
            {
                linearLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                linearLayout.Visibility = ViewStates.Invisible;
            }

            if (asociatedRow.data.family == Family.Parent.ToString() && asociatedRow.data.dataSource== DataSource.Local.ToString() && asociatedRow.data.content is not null)
            {
                var step = 100;
                object sliderRange = "";
                try
                {
                    // TryGetValue sets the out value to null when the key is missing, and the ??
                    // below handles that case.
                    asociatedRow.data.content.TryGetValue("sliderRange", out sliderRange);
                }
                catch (Exception ex)
                {
                    sliderRange = "0-1";
                }
                // Takes the number after the last dash, e.g. "0-3" gives maxfile 3. A missing key
                // falls back to "0-1".
                var temp = (sliderRange ?? "0-1").ToString().Split('-');
                step = Convert.ToInt32(temp[temp.Length - 1]);
                maxfile = step;


                object MaxFileSizeInMB = "";
                try
                {
                    asociatedRow.data.content.TryGetValue("MaxFileSizeInMB", out MaxFileSizeInMB);
                }
                catch (Exception ex)
                {
                    MaxFileSizeInMB = "5";
                }
                // A missing key gives null, which falls back to 5 MB.
                MaxfileSize = Convert.ToInt32(MaxFileSizeInMB ?? "5");
                try
                {
                    object AllowedFileTypesAndroid = "";
                    asociatedRow.data.content.TryGetValue("AllowedFileTypesAndroid", out AllowedFileTypesAndroid);

                    // A missing key leaves the value null, so ToString throws and the catch
                    // applies the default type list.
                    if (!string.IsNullOrWhiteSpace(AllowedFileTypesAndroid.ToString()))
                    {
                        // Each comma-separated entry becomes one picker type.
                        var AllowedFiles = AllowedFileTypesAndroid.ToString().Split(',');
                        allowedFileExtenstions.AddRange(AllowedFiles);
                    }
                    else
                    {
                        // Default MIME types used when the setting is blank.
                        var AllowedFiles = "image/jpeg,image/png,text/plain,application/vnd.openxmlformats-officedocument.wordprocessingml.document, application/msword,application/pdf,audio/mpeg4-generic,audio/mpeg,audio/aac,audio/wav,audio/ogg,audio/midi,audio/x-ms-wma,video/mp4,video/x-msvideo,video/x-ms-wmv".Split(',');
                        allowedFileExtenstions.AddRange(AllowedFiles);
                    }
                }
                catch (Exception ins)
                {
                    var AllowedFiles = "image/jpeg,image/png,text/plain,application/vnd.openxmlformats-officedocument.wordprocessingml.document, application/msword,application/pdf,audio/mpeg4-generic,audio/mpeg,audio/aac,audio/wav,audio/ogg,audio/midi,audio/x-ms-wma,video/mp4,video/x-msvideo,video/x-ms-wmv".Split(',');
                    allowedFileExtenstions.AddRange(AllowedFiles);
                }
            }

        }
        /// <summary>
        /// Checks for a previous value but takes no action; the names are restored in
        /// SetPreviousState(JsonData).
        /// </summary>
        public void SetPreviousState()
        {
            if (asociatedRow.SelectedValue != null && !string.IsNullOrWhiteSpace(asociatedRow.SelectedValue.ToString()))
            {
            }
        }
        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }
        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }
        /// <summary>
        /// Refresh order: clear selectedValue, read the settings again, then run the parameterless
        /// SetPreviousState.
        /// </summary>
        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            resetState();
            BindData(form);
            SetPreviousState();
        }
        private void resetState()
        {
            selectedValue = null;
        }
        string selectedValue = null;
        /// <summary>
        /// Restores saved names by splitting the row's SelectedKey on commas and hides the camera
        /// area. Each name is added with no stream or path and with HideImage set, so its delete
        /// button is hidden.
        /// </summary>
        public void SetPreviousState(JsonData data)
        {
            if (asociatedRow.SelectedKey != null && !string.IsNullOrWhiteSpace(asociatedRow.SelectedKey.ToString()))
            {
                var allNames = asociatedRow.SelectedKey.ToString();
                string[] All = allNames.Split(',');
                v.Visibility = ViewStates.Gone;

                foreach (var item in All)
                {
                    SelectedFiles.Add(new SelectedFile { FileName = item, HideImage= true});
                }
                mainList.Adapter = new ColorAdapter((Activity)base.Context, SelectedFiles);
                setheight(mainList.Count);
            }
        }

        /// <summary>
        /// Finds the descendant entry whose selectedDataKey equals SelectedKey and raises both
        /// events with its layout order; nothing happens when the row has no list or no entry
        /// matches.
        /// </summary>
        private void UpdateDecendentChilds()
        {
            DecendentChilds decendentChild = asociatedRow.decendentChildsLayoutOrder?.Find(MatchesSelectedKey);
            if (decendentChild != null)
            {

                UpdateDecendentsChildsLayoutOrder?.Invoke(this, decendentChild.layoutOrder);
                RefreshDecendentChilds?.Invoke(this, decendentChild.layoutOrder);
            }
        }
        /// <summary>
        /// SelectedKey is null unless the count equals maxfile.
        /// </summary>
        bool MatchesSelectedKey(DecendentChilds x) => x.selectedDataKey.Equals(SelectedKey);
    }
    /// <summary>
    /// List adapter over a SelectedFile list owned by the caller; it keeps the list by reference
    /// and removes from it directly when a delete button is tapped.
    /// </summary>
    public class ColorAdapter : BaseAdapter<SelectedFile>
    {
        List<SelectedFile> items;
        Activity context;
        public ColorAdapter(Activity context, List<SelectedFile> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override SelectedFile this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            SelectedFile item = items[position];
            string subStr = "";
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.FileRowLayout, null);
            var dpMetrics = Resources.System.DisplayMetrics;
            var screenWidth = dpMetrics.WidthPixels;
            // Shortens names longer than screen width / 30 characters; on a 1080 px wide screen
            // that is 36, so a 40-character name shows its first 36 characters plus "...".
            if (item.FileName.ToString().Length > Convert.ToInt32(screenWidth / 30))
            {
                subStr = item.FileName.ToString().Substring(0, Convert.ToInt32(screenWidth / 30));
                view.FindViewById<TextView>(Resource.Id.textView).Text = "File: " + subStr + "...";
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.textView).Text = "File: " + item.FileName;
            }
            ImageButton delButton = view.FindViewById<ImageButton>(Resource.Id.imageButton);
            // The row position is stored as a tag so the single shared handler knows which row was
            // tapped.
            delButton.SetTag(Resource.Id.imageButton, position);
            // Removing the handler before adding it stops a reused row from getting it twice.
            delButton.Click -= MyClickEvent;
            delButton.Click += MyClickEvent;
            // Restored entries make the button Invisible rather than Gone, so the row keeps its
            // space.
            if (item.HideImage)
            {
                delButton.Visibility = ViewStates.Invisible;
            }
            return view;
        }
        private void MyClickEvent(object sender, EventArgs e)
        {
            // Removes the entry from the shared list and notifies; the layout pass that follows
            // lets FilesUpload rebuild its model.
            int position = (int)((ImageButton)sender).GetTag(Resource.Id.imageButton);
            items.RemoveAt(position);
            this.NotifyDataSetChanged();
        }

    }


}
