/*
 * Builds the input controls of the self-serve dynamic form and reads and validates their answers.
 * DFViewCreator picks a wrapper by the row's Type string and stores its ColSpan, which DFRowLayout
 * later parses into a layout weight. Each wrapper creates its Android widget with Tag pointing
 * back at itself, so DFForm can get from a row's child view to the wrapper and its ControlName.
 * BindData copies the wrapper's placeholder and default data into the widget, and GetValue and
 * IsValidData read the answer back. SSFormJsonConverter separately pulls the form JSON's version
 * fields to send with the answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using FenroLin.Models;
using Newtonsoft.Json.Linq;

namespace MimeRo.Droid.Activities.DynamicForm
{
    /// <summary>
    /// Makes the control of a self-serve form row for its Type.
    /// </summary>
    public static class DFViewCreator<T> where T : AbstractDFView
    {
        /// <summary>
        /// Unknown types give null, and so does a known type that is not a T, because of the as
        /// cast. Example: GetInstance(ctx, "Spinner", "2") with T = DFEditText returns null, while
        /// with T = AbstractDFView it returns the DFSpinner.
        /// </summary>
        public static T GetInstance(Context ctx, string type, string colSpan)
        {
            AbstractDFView view;
            switch (type)
            {
                case "Button":
                    view = new DFButton(ctx);
                    break;
                case "Spinner":
                    view = new DFSpinner(ctx);
                    break;
                case "EditText":
                    view = new DFEditText(ctx);
                    break;
                default:
                    return null;
            }
            // ColSpan stays a string here; DFRowLayout.AddDFView parses it and falls back to
            // weight 1 when it is not a positive number.
            view.ColSpan = colSpan;
            return view as T;
        }

        /// <summary>
        /// A flag counts as set only for "1", "true" or "yes" in any case; null, empty or any other
        /// text means not set.
        /// </summary>
        internal static bool IsSet(string flag) => flag == "1" || string.Equals(flag, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(flag, "yes", StringComparison.OrdinalIgnoreCase);
    }

    public class DFButton : AbstractDFView
    {
        Android.Widget.Button button;

        public DFButton(Context ctx)
        {
            // Tag = this is what lets DFForm find this wrapper from the button sitting in its row.
            button = new Android.Widget.Button(ctx) { Tag = this };
        }

        public override View GetControl() => button;

        public override void BindData()
        {
            // With no placeholder, the button shows the default display data.
            button.Text = Placeholder ?? DefaultDisplayData;
        }
    }

    /// <summary>
    /// A dropdown: item 0 is the placeholder, then the comma-separated display texts; the value
    /// is the hidden value at the same position.
    /// </summary>
    public class DFSpinner : AbstractDFView
    {
        Spinner spinner;
        List<string> values = new List<string>();

        public DFSpinner(Context ctx)
        {
            spinner = new Spinner(ctx) { Tag = this };
        }

        public override View GetControl() => spinner;

        public override void BindData()
        {
            // Example: Placeholder null, DefaultDisplayData "Red,Blue" and DefaultHiddenData "r,b"
            // give texts ["", "Red", "Blue"] and values [null, "r", "b"]. Without hidden data, the
            // display texts double as the values.
            var texts = new List<string> { Placeholder ?? "" };
            values = new List<string> { null };
            if (!string.IsNullOrEmpty(DefaultDisplayData))
            {
                texts.AddRange(DefaultDisplayData.Split(','));
                values.AddRange((DefaultHiddenData ?? DefaultDisplayData).Split(','));
            }
            spinner.Adapter = new ArrayAdapter<string>(spinner.Context, Android.Resource.Layout.SimpleSpinnerItem, texts);
        }

        public override string GetValue()
        {
            int position = spinner.SelectedItemPosition;
            // Position 0 is the placeholder and yields null. A position past the hidden values,
            // which happens when hidden data has fewer entries than display data, also yields null
            // instead of throwing.
            return position > 0 && position < values.Count ? values[position] : null;
        }

        /// <summary>
        /// Invalid only when the control is mandatory and GetValue is null, that is, when nothing
        /// real is chosen.
        /// </summary>
        public override bool IsValidData() => !DFViewCreator<AbstractDFView>.IsSet(isMandatory) || GetValue() != null;
    }

    /// <summary>
    /// A text field checked against the mandatory flag, Regex, integer range and text length.
    /// </summary>
    public class DFEditText : AbstractDFView
    {
        EditText editText;

        public DFEditText(Context ctx)
        {
            editText = new EditText(ctx) { Tag = this };
        }

        public override View GetControl() => editText;

        public override void BindData()
        {
            editText.Hint = Placeholder;
            if (!string.IsNullOrEmpty(DefaultDisplayData))
                editText.Text = DefaultDisplayData;
        }

        /// <summary>
        /// BindData does not call this, so callers apply it separately. Any DataType other than
        /// "Number" gets a plain text keyboard.
        /// </summary>
        public void SetInputType()
        {
            editText.InputType = DataType == "Number" ? InputTypes.ClassNumber : InputTypes.ClassText;
        }

        public override string GetValue() => editText.Text;

        public override bool IsValidData()
        {
            // Empty text is judged only by the mandatory flag; the Regex, length and range checks
            // below apply only to non-empty text.
            string value = GetValue() ?? "";
            if (value.Length == 0)
                return !DFViewCreator<AbstractDFView>.IsSet(isMandatory);
            // Regex.IsMatch accepts a match anywhere in the text unless the pattern itself is
            // anchored.
            if (!string.IsNullOrEmpty(Regex) && !System.Text.RegularExpressions.Regex.IsMatch(value, Regex))
                return false;
            if (int.TryParse(MaximumTextLength, out int maxLength) && value.Length > maxLength)
                return false;
            // The single | runs both TryParse calls, so min and max are both filled. Example: with
            // min "1" and max "10", "12" fails because 12 > 10, "abc" fails to parse and "5"
            // passes. If neither bound parses, no range check is made.
            if (int.TryParse(MinimumIntegerValue, out int min) | int.TryParse(MaximumIntegerValue, out int max))
                return long.TryParse(value, out long number) && (MinimumIntegerValue == null || number >= min) && (MaximumIntegerValue == null || number <= max);
            return true;
        }
    }

    /// <summary>
    /// One answer of a self-serve form as it is sent.
    /// </summary>
    public class FormControlsState
    {
        public string ControlId { get; set; }
        public string ControlValue { get; set; }
    }

    public static class SSFormJsonConverter
    {
        /// <summary>
        /// The form's version fields (top-level properties named "...Version"), sent with the answers.
        /// </summary>
        public static List<FormControlsState> GetVersionHiddenVariable(string formJson)
        {
            // Null or empty JSON yields an empty list instead of a parse error.
            if (string.IsNullOrEmpty(formJson))
                return new List<FormControlsState>();
            // Only top-level scalar properties whose names end in "Version" qualify. Example:
            // {"FormVersion":3,"Name":"x","DataVersion":{}} yields one entry, FormVersion = "3".
            // Malformed JSON or a top-level array makes JObject.Parse throw.
            return JObject.Parse(formJson).Properties().Where(p => p.Name.EndsWith("Version") && p.Value.Type != JTokenType.Object && p.Value.Type != JTokenType.Array)
                .Select(p => new FormControlsState { ControlId = p.Name, ControlValue = p.Value.ToString() }).ToList();
        }
    }
}
