/*
 * Holds one row's display settings from the form JSON; content carries free-form keys, such as
 * noOfStars, that JsonForm reads.
 */
using System.Collections.Generic;

namespace FenroLin.ViewControllers.Form
{
    public class Data
    {
        public string family { get; set; }

        public string dataSource { get; set; }

        public string placeHolder { get; set; }


        public string keyboardType { get; set; }

        public Dictionary<object, object> content { get; set; }

    }
}
