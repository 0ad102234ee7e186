/*
 * Form field for a yes/no row that holds its answer as the string "True" or "False" and drives
 * dependent rows. Each check change writes selectedValue, then finds the
 * decendentChildsLayoutOrder entry whose selectedDataKey equals SelectedKey and raises both the
 * layout-reorder and child-refresh events with that entry's layoutOrder. BindData sets the
 * separator and label and clears the box to unchecked, and SetPreviousState then reapplies a saved
 * answer. RefreshDependentView runs reset, bind and restore in that order, so a restored value
 * overrides the unchecked default from BindData.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using FenroLin.ViewControllers.Form;
using System;
using System.Linq;


namespace MimeRo.Droid.Activities.Form
{
    public class CheckBox : RelativeLayout, IFormView, IFormRefreshDependentView, IDecendentsChildsLayoutReOrder, IRefreshDependentChilds
    {
        private Android.Widget.CheckBox Checkbox1;
        public bool isVisible { get; set; } = false;
        LinearLayout linearLayout;

        public CheckBox(Context ctx) : base(ctx)
        {
            var inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.CheckBox, this, true);
            Checkbox1 = FindViewById<Android.Widget.CheckBox>(Resource.Id.checkBox1);
            // This is subscribed once, in the constructor, so code that changes Checked also runs
            // ItemChecked and fires the descendant events.
            this.Checkbox1.CheckedChange += ItemChecked;
            linearLayout = FindViewById<LinearLayout>(Resource.Id.line);
        }
        /// <summary>
        /// Null until the first bind or check. After that it holds "True" or "False", or whatever
        /// text SetPreviousState or the setter copied in.
        /// </summary>
        private String selectedValue = null;
        private void ItemChecked(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                selectedValue = "True";
                UpdateDecendentChilds();
            }
            else
            {
                selectedValue = "False";
                UpdateDecendentChilds();
            }
        }
        public event JsonForm.LayoutOrderEventArgs UpdateDecendentsChildsLayoutOrder;
        public event JsonForm.RefreshDependentChildsEventArgs RefreshDecendentChilds;
        private void UpdateDecendentChilds()
        {
            // A row without a layout-order list raises nothing. With a list, a checked box gives
            // SelectedKey "True", which matches an entry whose selectedDataKey is "True".
            DecendentChilds item = asociatedRow.decendentChildsLayoutOrder?.Find(child => child.selectedDataKey.Equals(SelectedKey));
            if (item != null)
            {
                UpdateDecendentsChildsLayoutOrder?.Invoke(this, item.layoutOrder);
                RefreshDecendentChilds?.Invoke(this, item.layoutOrder);
            }
        }
        public Row asociatedRow { get; set; }
        public object SelectedValue
        {
            get
            {
                return selectedValue;
            }
            set
            {
                // value.ToString() throws on null, so null cannot be assigned through this setter;
                // resetState clears the field directly instead.
                selectedValue = value.ToString();
            }
        }
        public object SelectedKey
        {
            get
            {
                // The key returns the current "True"/"False" text, and that is what the descendant
                // lookup compares against.
                return selectedValue;
            }
            set
            {
            }
        }

        public void BindData(JsonForm form)
        {
            // 1 shows the separator line. Any other value hides it but keeps its space, because
            // Invisible is used rather than Gone.
            if(asociatedRow.lineSeperatorVisibile == 1)
            {
                this.linearLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                this.linearLayout.Visibility = ViewStates.Invisible;
            }
            if (asociatedRow.data.family == Family.Parent.ToString() && asociatedRow.data.dataSource == DataSource.Local.ToString() && asociatedRow.data.content != null)
            {
                object textValue = "";
                // If "text" is absent, TryGetValue sets textValue to null and ToString throws; the
                // "" initializer is overwritten by the out parameter.
                asociatedRow.data.content.TryGetValue("text", out textValue);
                Checkbox1.Text = textValue.ToString();

                object validate=""; 
                // A row with no validations makes ElementAt(0) throw, which is caught and treated
                // as not mandatory. Only a first validation of type "Mandatory" gives "True".
                try
                {
                    validate = asociatedRow.validations.ElementAt(0).type.ToString();
                }
                catch (Exception)
                {
                    validate = "NotMandatory";
                }

                if (validate.ToString() == "Mandatory")
                {
                    validate = "True";
                }
                else
                {
                    validate = "False";
                }

                // Both branches reset the answer to "False", push it to descendants and uncheck
                // the box. They differ only in val, which is true for a mandatory row.
                if (validate.ToString() == "True")
                {
                    selectedValue = "False";
                    UpdateDecendentChilds();
                    // If the box was checked, unchecking it also runs ItemChecked, which raises
                    // the descendant events a second time with the same "False".
                    this.Checkbox1.Checked = false;
                    val = true;
                }
                else
                {
                    selectedValue = "False";
                    UpdateDecendentChilds();
                    this.Checkbox1.Checked = false;
                    val = false;
                }
            }
        }
        private Boolean val = false;
        public void SetPreviousState(JsonData data)
        {
            if (this.asociatedRow.SelectedValue != null && !string.IsNullOrWhiteSpace(this.asociatedRow.SelectedValue.ToString()))
            {
                // Only the exact string "True" checks the box; any other non-blank text leaves it
                // unchecked. Changing Checked here also runs ItemChecked.
                Checkbox1.Checked  = asociatedRow.SelectedValue.ToString() == "True";

                try
                {
                    // The saved text is copied as it is, so a value other than "True" or "False"
                    // is kept even though the box shows unchecked.
                    selectedValue = asociatedRow.SelectedValue.ToString();
                }
                catch
                {
                }
                if (selectedValue == "True")
                {
                    this.Checkbox1.SetButtonDrawable(Resource.Drawable.check_chk_uncheck);
                }
                else
                {
                    this.Checkbox1.SetButtonDrawable(Resource.Drawable.check_chk_uncheck);

                }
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

        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            // The reset clears the answer and the box first, so no value from the previous binding
            // carries into the new one.
            resetState();
            BindData(form);
            SetPreviousState(form.data);
        }
        private void resetState()
        {
            selectedValue = null;
            this.Checkbox1.Checked = false;
        }
    }
}
