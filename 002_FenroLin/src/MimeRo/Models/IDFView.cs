/*
 * IDFView joins an attribute set and a validation set for a form control, and adds members to get
 * its Android View, apply FormControlAttributes, bind data and set its value. Most attributes are
 * strings, including isMandatory, the integer bounds, text length, colors and regex. Visible and
 * ControlId are ints, and dependent controls are held as a list of names. Validation covers the
 * control's own data and all validations checked against a SelfServeForm, using a list of
 * MandatoryValidations.
 */
using Android.Views;
using FenroLin.ViewControllers.Selfserve;
using System.Collections.Generic;

namespace MimeRo.Models
{
    public interface IDFView: IDFViewAtributes, IDFVIewValidations
    {
        View GetControl();
        void SetAttributes(FormControlAttributes attr);
        void BindData();
        void SetValue();
    }

    public interface IDFVIewValidations
    {
        bool IsValidData();
        bool IsAllValidationsMet(SelfServeForm form);
        List<MandatoryValidations> isMandatoryValidations { get; set; }
    }

    public interface IDFViewAtributes
    {
        string Type { get; set; }
        string ControlName { get; set; }
        string Placeholder { get; set; }
        string DefaultDisplayData { get; set; }
        string DefaultHiddenData { get; set; }
        string Regex { get; set; }
        string isMandatory { get; set; }
        string MinimumIntegerValue { get; set; }
        string MaximumIntegerValue { get; set; }
        string MaximumTextLength { get; set; }
        string BackgroundColor { get; set; }
        string DataType { get; set; }
        int Visible { get; set; }
        string ImageSource { get; set; }
        string IsBold { get; set; }
        string TextColor { get; set; }
        string PlaceHolderTextColor { get; set; }
        List<string> DependedntControlNames { get; set; }
        string ColSpan { get; set; }
        int ControlId { get; set; }
    }
}
