/*
 * Describes one form element from the JSON. viewType picks the view class JsonForm builds, id keys
 * that view in the form's view map, and SelectedKey and SelectedValue are filled from the view
 * just before submit.
 */
using System.Collections.Generic;

namespace FenroLin.ViewControllers.Form
{
    public class DecendentChilds
    {
        public object selectedDataKey { get; set; }
        public int[] layoutOrder { get; set; }
    }
    public class Row
    {
        /// <summary>
        /// JsonForm adds views keyed by this id, so the ids must be unique.
        /// </summary>
        public int id { get; set; }

        public string viewType { get; set; }

        public string controlName { get; set; }

        public string fontAwsome { get; set; }

        public int lineSeperatorVisibile { get; set; }

        public List<Validation> validations { get; set; }

        public List<SiblingsValidation> requiredSiblingsValidations { get; set; }

        public List<DecendentChilds> decendentChildsLayoutOrder { get; set; }

        public Data data { get; set; }

        public  int readOnly { get; set; }

        public object SelectedValue { get; set; }

        public object SelectedKey { get; set; }


    }
}
