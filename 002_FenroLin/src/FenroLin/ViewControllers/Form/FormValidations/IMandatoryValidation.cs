/*
 * Validation contract that extends IFormValidation with an integer flag.
 */
using FenroLin.ViewControllers.Form.Validations;

namespace FenroLin.ViewControllers.Form.FormValidations
{
    public interface IMandatoryValidation:IFormValidation
    {
        int flag { get; }

    }
}
