/*
 * Holds one control of a self-serve form definition as parsed from JSON, and fills the
 * IDFViewAtributes shape. Only Visible and ControlId are ints. Flags such as isMandatory and
 * IsBold, the integer limits and MaximumTextLength are all kept as strings, so code that reads
 * them has to parse the text.
 */
using System.Collections.Generic;

namespace MimeRo.Models
{
    /// <summary>One control of a self-serve form definition as parsed from JSON.</summary>
    public class FormControlAttributes : IDFViewAtributes
    {
        public string Type { get; set; }
        public string ControlName { get; set; }
        public string Placeholder { get; set; }
        public string DefaultDisplayData { get; set; }
        public string DefaultHiddenData { get; set; }
        public string Regex { get; set; }
        public string isMandatory { get; set; }
        public string MinimumIntegerValue { get; set; }
        public string MaximumIntegerValue { get; set; }
        public string MaximumTextLength { get; set; }
        public string BackgroundColor { get; set; }
        public string DataType { get; set; }
        public int Visible { get; set; }
        public string ImageSource { get; set; }
        public string IsBold { get; set; }
        public string TextColor { get; set; }
        public string PlaceHolderTextColor { get; set; }
        /// <summary>
        /// DependedntControlNames and isMandatoryValidations have no initializer, so each is null
        /// until something sets it.
        /// </summary>
        public List<string> DependedntControlNames { get; set; }
        public string ColSpan { get; set; }
        public int ControlId { get; set; }
        public List<MandatoryValidations> isMandatoryValidations { get; set; }
    }
}
