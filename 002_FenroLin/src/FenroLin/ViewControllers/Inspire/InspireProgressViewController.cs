/*
 * Lists the current employee's Inspire suggestions, each shown as its title and approval status.
 * OnCreate starts InspireGetAllSuggestionsTask with a query string built from EmpId.
 * ShowSuggestions swaps the list, its adapter and the empty message together. Tapping a row
 * fetches that suggestion's details by UID and shows them in an alert.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.Models.Inspire;
using FenroLin.Tasks;
using FenroLin.Tasks.Inspire;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Inspire
{
    /// <summary>
    /// The user's Inspire suggestions with their status; a suggestion opens its detail.
    /// </summary>
    [Activity(Label = "InspireProgressViewController")]
    public class InspireProgressViewController : CustomAppCompactActivity
    {
        ProgressBar loading;
        ListView suggestions;
        TextView empty;
        /// <summary>
        /// Matches the adapter's row order, so a tap at position n opens suggestionList[n].
        /// </summary>
        List<SuggestionData> suggestionList = new List<SuggestionData>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.inspire_progress);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            empty = FindViewById<TextView>(Resource.Id.empty_textview);
            suggestions = FindViewById<ListView>(Resource.Id.inspire_suggestions);
            suggestions.ItemClick += (s, e) => ShowDetail(suggestionList[e.Position]);

            var input = new InspireGetSuggestionsInput { userId = EmployeeData.GetInstance().EmpId };
            var task = new InspireGetAllSuggestionsTask();
            task.StatusListener += (t, status) =>
            {
                // On Exception, NoConectivity or Failed the list is reset to empty, so the "no
                // requests" text shows. OnTaskStatus is still called afterwards with the same
                // status.
                if (status == CustomTaskStatus.Exception || status == CustomTaskStatus.NoConectivity || status == CustomTaskStatus.Failed)
                    RunOnUiThread(() => ShowSuggestions(null));
                OnTaskStatus(status, loading, () => ShowSuggestions(t.Result.Data?.SuggestionData));
            };
            // The input model only supplies the id for the query string, for example "?userId="
            // followed by EmpId.
            task.ExecuteinThreadPool("?userId=" + input.userId);
        }

        void ShowSuggestions(List<SuggestionData> list)
        {
            // A null list, from a failure or a missing SuggestionData, shows the empty message
            // instead of rows.
            suggestionList = list ?? new List<SuggestionData>();
            suggestions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, suggestionList.Select(x => x.SuggestionTitle + " - " + x.ApprovalStatus).ToList());
            empty.Text = Constants.Text.NoReqFound;
            empty.Visibility = suggestionList.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        void ShowDetail(SuggestionData suggestion)
        {
            var task = new InspireGetSuggestionDetailsTask();
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, () =>
            {
                var d = t.Result.Data;
                // The fields are joined by newlines, and a null field becomes an empty line in the
                // alert.
                CustomAlert.ShowSimpleAlert(this, d.SuggestionTitle + "\n" + d.ThemeName + "\n" + d.ApprovalStatus + "\n" + d.SuggestionDetails + "\n" + d.SuggestionHelp + "\n" + d.Comments);
            });
            // The details are looked up by the suggestion's UID, not by its title.
            task.ExecuteinThreadPool("?suggestionId=" + suggestion.UID);
        }
    }
}
