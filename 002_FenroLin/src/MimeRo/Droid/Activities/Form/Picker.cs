/*
 * Two choice controls over the row's content options, both rebuilt from Options() on every
 * BindData. Picker lists them in a spinner after a placeholder at position 0, so option i sits at
 * position i + 1. RadioGroup adds one radio button per option, so child i is options[i]. Both
 * restore a previous answer by key, and Picker also raises layout-order and refresh events for the
 * rows tied to the chosen key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// A dropdown of the row's options under a placeHolder entry; choosing one lays out the rows
    /// its decendentChildsLayoutOrder entry names.
    /// </summary>
    public class Picker : FormFieldView, IDecendentsChildsLayoutReOrder, IRefreshDependentChilds
    {
        Spinner spinner;
        List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();

        public event JsonForm.LayoutOrderEventArgs UpdateDecendentsChildsLayoutOrder;
        public event JsonForm.RefreshDependentChildsEventArgs RefreshDecendentChilds;

        public Picker(Context ctx) : base(ctx)
        {
            spinner = new Spinner(ctx);
            // Every selection runs the descendant lookup, including the placeholder and selections
            // set in code.
            spinner.ItemSelected += (s, e) => UpdateDecendentChilds();
            AddView(spinner);
        }

        /// <summary>
        /// Position 0 is the placeholder and maps to no option.
        /// </summary>
        KeyValuePair<string, string>? Selected => spinner.SelectedItemPosition > 0 ? options[spinner.SelectedItemPosition - 1] : null;

        public override object SelectedValue
        {
            get => Selected?.Value;
            // A value that is not among the options makes FindIndex return -1, so the +1 selects
            // the placeholder. Example: with options [(a, Apple), (b, Berry)], the value "Berry"
            // selects position 2.
            set => spinner.SetSelection(options.FindIndex(o => o.Value == value?.ToString()) + 1);
        }

        public override object SelectedKey
        {
            get => Selected?.Key;
            set => spinner.SetSelection(options.FindIndex(o => o.Key == value?.ToString()) + 1);
        }

        public override void BindData(JsonForm form)
        {
            options = Options();
            var titles = new List<string> { asociatedRow.data.placeHolder ?? "" };
            titles.AddRange(options.Select(o => o.Value));
            spinner.Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleSpinnerItem, titles);
        }

        /// <summary>
        /// Restores by key, unlike the base class, which restores by value.
        /// </summary>
        public override void SetPreviousState(JsonData data)
        {
            if (asociatedRow.SelectedKey != null)
                SelectedKey = asociatedRow.SelectedKey;
        }

        void UpdateDecendentChilds()
        {
            // Compares the keys as strings. While the placeholder is selected SelectedKey is null,
            // so only an entry whose selectedDataKey is null can match. When nothing matches, no
            // event is raised.
            var item = asociatedRow.decendentChildsLayoutOrder?.Find(d => Equals(d.selectedDataKey?.ToString(), SelectedKey));
            if (item != null)
            {
                // The layout order is sent before the refresh, and both carry the same
                // layoutOrder.
                UpdateDecendentsChildsLayoutOrder?.Invoke(this, item.layoutOrder);
                RefreshDecendentChilds?.Invoke(this, item.layoutOrder);
            }
        }
    }

    /// <summary>
    /// The row's options as radio buttons.
    /// </summary>
    public class RadioGroup : FormFieldView
    {
        Android.Widget.RadioGroup group;
        List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();

        public RadioGroup(Context ctx) : base(ctx)
        {
            group = new Android.Widget.RadioGroup(ctx);
            AddView(group);
        }

        /// <summary>
        /// -1 when no button is checked.
        /// </summary>
        int CheckedIndex => Enumerable.Range(0, group.ChildCount).FirstOrDefault(i => ((RadioButton)group.GetChildAt(i)).Checked, -1);

        public override object SelectedValue
        {
            get => CheckedIndex < 0 ? null : options[CheckedIndex].Value;
            set => Check(options.FindIndex(o => o.Value == value?.ToString()));
        }

        public override object SelectedKey
        {
            get => CheckedIndex < 0 ? null : options[CheckedIndex].Key;
            set => Check(options.FindIndex(o => o.Key == value?.ToString()));
        }

        /// <summary>
        /// An index of -1, meaning the value or key was not found, leaves the current check as it
        /// is.
        /// </summary>
        void Check(int index)
        {
            if (index >= 0)
                ((RadioButton)group.GetChildAt(index)).Checked = true;
        }

        public override void BindData(JsonForm form)
        {
            options = Options();
            // The old buttons are dropped, so any checked answer is cleared on rebind and child
            // positions keep matching options.
            group.RemoveAllViews();
            foreach (var option in options)
                group.AddView(new RadioButton(Context) { Text = option.Value });
        }

        public override void SetPreviousState(JsonData data)
        {
            if (asociatedRow.SelectedKey != null)
                SelectedKey = asociatedRow.SelectedKey;
        }
    }
}
