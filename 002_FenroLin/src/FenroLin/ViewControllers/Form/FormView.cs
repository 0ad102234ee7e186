/*
 * Declares the view-type and validation-type enums and the interfaces that form views implement. A
 * form view is tied to a Row. It is sized and positioned against a JsonForm and later de-assigned,
 * binds data from that form, exposes a selected value and key plus visibility, and accepts
 * previous state as JsonData. Side interfaces add video stop and pause, a form-disappeared hook, a
 * submit event, a dependent-child refresh event and a wrong-file-type alert.
 */
using System;
using static FenroLin.ViewControllers.Form.JsonForm;

namespace FenroLin.ViewControllers.Form
{
    public enum ViewType
    {
        None,
        Margin,
        Header,
        Picker,
        RadioGroup,
        ButtonGroup,
        TextField,
        TextArea,
        LeftRightLabel,
        Button,
        DatePicker,
        TimePicker
    }

    public interface ISubmitFormState
    {
        event EventHandler FormValidateAndSubmit;
    }

    public interface IFormView
    {
        Row asociatedRow { get; set; }
        void AssignSizeandPostion(JsonForm form);
        void DeAssignSizeandPostion(JsonForm form);
        void BindData(JsonForm form);
        object SelectedValue { get; set; }
        object SelectedKey { get; set; }
        bool isVisible { get; set; }
        void SetPreviousState(JsonData data);
    }

    public interface IFormVideoView:IFormView
    {
        void StopVideo();
        void PauseVideo();
    }

    public interface IJsonForm
    {
        void FormDisappeared();
    }

    public interface IRefreshDependentChilds
    {
        event JsonForm.RefreshDependentChildsEventArgs RefreshDecendentChilds;
    }

    public enum ValidationType
    {
        None,
        Mandatory,
        PickerSelectedKeyValidation,
        NumberRange,
        RadioGropSelectedKeyValidation,
        NotNullOrSpace
    }

    public interface INotifyAlert
    {
        event Action<string> WrongFileTypeSelected;
    }
}
