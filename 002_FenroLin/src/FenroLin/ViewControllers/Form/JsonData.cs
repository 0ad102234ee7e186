/*
 * Models the whole form as deserialized from JSON and serialized back on submit; JsonForm tests
 * skipValidations, FormSubmitted and AllowReSubmit as 1 or 0.
 */
using System.Collections.Generic;

namespace FenroLin.ViewControllers.Form
{
    public class JsonData
    {
        public int formVersion { get; set; }
        public string formVisibleTitle { get; set; }
        public int formID { get; set; }
        public int hideRefreshIcon { get; set; }

        /// <summary>
        /// Row ids laid out at the top level, in this order.
        /// </summary>
        public int[] childsLayoutOrder { get; set; }

        public List<Row> rows { get; set; }

        public int formSubmitedActionID { get; set; }

        public int skipValidations { get; set; }

        public int AllowReSubmit { get; set; }

        public int FormSubmitted { get; set; }

        public int AllowSocialInteraction { get; set; }

        public int InstanceId { get; set; }
    }
}
