/*
 * The Inspire dashboard, where a user raises a suggestion under a theme. OnCreate wires the submit
 * and progress buttons, then loads the themes with InspireGetGenericTypeTask into the spinner.
 * Submitting runs Validate and stops at the first message it returns. Otherwise it sends
 * InspireRaiseSuggestionTask with the theme at the spinner's position. Each task's listener hands
 * its status to OnTaskStatus together with the loading bar and the code to run on the result. The
 * progress button opens InspireProgressViewController.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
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
    /// The Inspire dashboard, opened from an "Inspire" link or its self-serve tile: the themes, a
    /// suggestion raised under one of them, and the way to the progress of the user's suggestions.
    /// </summary>
    [Activity(Label = "InspireDashboardViewController")]
    public class InspireDashboardViewController : CustomAppCompactActivity
    {
        ProgressBar loading;
        Spinner themes;
        EditText title, details, help;
        /// <summary>
        /// Kept in spinner order, because the submit step indexes it by SelectedItemPosition.
        /// </summary>
        List<InspireGenericTypesOutput> themeList = new List<InspireGenericTypesOutput>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.inspire_dashboard);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            themes = FindViewById<Spinner>(Resource.Id.inspire_themes);
            title = FindViewById<EditText>(Resource.Id.inspire_title);
            details = FindViewById<EditText>(Resource.Id.inspire_details);
            help = FindViewById<EditText>(Resource.Id.inspire_help);
            FindViewById<Button>(Resource.Id.inspire_submit).Click += (s, e) => RaiseSuggestion();
            FindViewById<Button>(Resource.Id.inspire_progress).Click += (s, e) => StartActivity(new Intent(this, typeof(InspireProgressViewController)));

            var task = new InspireGetGenericTypeTask();
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, () =>
            {
                // A null result becomes an empty list, leaving the spinner empty.
                themeList = t.Result.Data ?? new List<InspireGenericTypesOutput>();
                themes.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, themeList.Select(x => x.ThemeName).ToList());
            });
            task.ExecuteinThreadPool(new InspireGenericInputModel());
        }

        /// <summary>
        /// Returns the first failing message, or null when all checks pass. Title, details and help
        /// are checked in that order, with length limits of 250, 500 and 500. For example, a
        /// 300-character title returns TitleLimit even when the details are empty.
        /// </summary>
        string Validate()
        {
            if (string.IsNullOrWhiteSpace(title.Text))
                return Constants.Text.EnterTItle;
            if (title.Text.Length > 250)
                return Constants.Text.TitleLimit;
            if (string.IsNullOrWhiteSpace(details.Text))
                return Constants.Text.EnterDetails;
            // The shared limit text gets the field name in front so the user knows which box is
            // too long.
            if (details.Text.Length > 500)
                return "Details" + Constants.Text.DesriptionLimit;
            if (string.IsNullOrWhiteSpace(help.Text))
                return Constants.Text.Entersuggwestion;
            if (help.Text.Length > 500)
                return "How it helps" + Constants.Text.DesriptionLimit;
            return null;
        }

        void RaiseSuggestion()
        {
            var message = Validate();
            if (message != null)
            {
                CustomAlert.ShowSimpleAlert(this, message);
                return;
            }
            // If no theme is selected or the list is empty, an empty theme is used, and its ids
            // and name go out at their defaults.
            var theme = themes.SelectedItemPosition >= 0 && themes.SelectedItemPosition < themeList.Count ? themeList[themes.SelectedItemPosition] : new InspireGenericTypesOutput();
            // The same id is sent both as the employee and as the submitter.
            var employeeId = EmployeeData.GetInstance().EmpId;
            var task = new InspireRaiseSuggestionTask();
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, () =>
                CustomAlert.ShowSimpleAlert(this, Constants.Text.SubmitSuggestion, () => { title.Text = details.Text = help.Text = ""; }));
            // Theme and texts are sent twice: at the top level and again in a one-element
            // SuggestionDetail array. IsGeneric is true only when the theme's flag is the string
            // "1".
            task.ExecuteinThreadPool(new InspireSubmitSuggestionInput
            {
                SuggestionTitle = title.Text,
                SuggestionDetails = details.Text,
                SuggestionHelp = help.Text,
                ThemeName = theme.ThemeName,
                IsGeneric = theme.IsGeneric == "1",
                EmployeeId = employeeId,
                SubmittedBy = employeeId,
                SuggestionDetail = new[] { new SuggestionDetail { ThemeId = theme.ThemeId, ThemeName = theme.ThemeName, Title = title.Text, Details = details.Text, Help = help.Text, EmployeeId = employeeId } }
            });
        }
    }
}
