/*
 * Each validation reports validity and an alert message, and carries an object dictionary.
 */
using System.Collections.Generic;

namespace FenroLin.ViewControllers.Form.Validations
{
    public interface IFormValidation
    {
        bool isValid();
        string aletMessage { get; }
        Dictionary<object, object> data { get; set; }
    }
}
