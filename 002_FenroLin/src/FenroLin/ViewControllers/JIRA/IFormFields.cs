/*
 * Form with six string fields, each paired with its own focus method: WorkLocation, LevelGrade,
 * Classification, SelectedDateTime, Frequency and ConcernWith.
 */
namespace FenroLin.ViewControllers.JIRA
{
    public interface IFormFields
    {
        string WorkLocation { get; set;  }
        string LevelGrade { get; set; }
        string Classification { get; set; }
        string SelectedDateTime { get; set; }
        string Frequency { get; set; }
        string ConcernWith { get; set; }
        void FocusWorkLocation();
        void FocusLevelGrade();
        void FocusClassification();
        void FocusSelectedDateTime();
        void FocusFrequency();
        void FocusConcernWith();

    }
}
