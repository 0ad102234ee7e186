using System;
using System.Collections.Generic;
using FenroLin.ViewControllers.Form.Validations;

namespace FenroLin.ViewControllers.Form.FormValidations
{
    /// <summary>
    /// A check of one form view against its validation; the alert text comes from the
    /// validation's data ("alertMessage").
    /// </summary>
    public abstract class FormValidation : IFormValidation
    {
        protected IFormView view;

        protected FormValidation(IFormView v, Validation validation)
        {
            view = v;
            data = validation.data ?? new Dictionary<object, object>();
        }

        public Dictionary<object, object> data { get; set; }

        public string aletMessage => data.GetValueOrDefault("alertMessage")?.ToString();

        public abstract bool isValid();

        protected string Value => view.SelectedValue?.ToString();
    }

    /// <summary>
    /// The view must have a key (something chosen, ticked or typed).
    /// </summary>
    public class MandatoryValidation : FormValidation, IMandatoryValidation
    {
        public MandatoryValidation(IFormView v, Validation validation) : base(v, validation) { }

        public int flag => 1;

        public override bool isValid() => view.SelectedKey != null && view.SelectedKey.ToString() != "" && view.SelectedKey.ToString() != "False";
    }

    /// <summary>
    /// The value must hold more than white space.
    /// </summary>
    public class NotNullOrSpaceValidation : FormValidation
    {
        public NotNullOrSpaceValidation(IFormView v, Validation validation) : base(v, validation) { }

        public override bool isValid() => !string.IsNullOrWhiteSpace(Value);
    }

    /// <summary>
    /// The value must be a number from data "minValue" to "maxValue".
    /// </summary>
    public class RangeValidation : FormValidation
    {
        public RangeValidation(IFormView v, Validation validation) : base(v, validation) { }

        public override bool isValid()
        {
            if (!double.TryParse(Value, out double value))
                return false;
            var min = data.GetValueOrDefault("minValue");
            var max = data.GetValueOrDefault("maxValue");
            return (min == null || value >= Convert.ToDouble(min)) && (max == null || value <= Convert.ToDouble(max));
        }
    }

    /// <summary>
    /// The date must not be before the date of the row data "siblingRowID" names.
    /// </summary>
    public class DateValidation : FormValidation
    {
        Dictionary<int, IFormView> views;

        public DateValidation(IFormView v, Validation validation, Dictionary<int, IFormView> views) : base(v, validation)
        {
            this.views = views;
        }

        public override bool isValid()
        {
            var sibling = views.GetValueOrDefault(Convert.ToInt32(data.GetValueOrDefault("siblingRowID", -1)));
            if (!DateTime.TryParse(Value, out DateTime date))
                return false;
            return !DateTime.TryParse(sibling?.SelectedValue?.ToString(), out DateTime start) || date >= start;
        }
    }
}
