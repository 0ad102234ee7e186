/*
 * Shapes the body of a suggestion submission and its reply. The root object carries the
 * suggestion's own fields plus two arrays, SuggestionDetail and ThemeDetail, whose elements repeat
 * many of the same fields. The reply is a single integer code. All members are public fields
 * rather than properties.
 */
namespace FenroLin.Models.Inspire
{
    public class InspireSubmitSuggestionInput
    {
        public string ProgramList;
        public string SuggestionDetails;
        /// <summary>
        /// Elements share names with the root's fields but not always their types: ThemeId is a
        /// string here and an int in ThemeDetail.
        /// </summary>
        public SuggestionDetail[] SuggestionDetail;
        public int UserRoleId;
        public bool IsActive;
        public string TAT;
        public string SubmittedBy;
        public string SuggestionType;
        public string ThemeName;
        public string ApprovalStatus;
        public bool IsGeneric;
        public string SuggestionHelp;
        public string SuggestionTitle;
        public string SuggestionId;
        public string EmployeeId;
        public string SelectedSuggestionFileName;
        public ThemeDetail[] ThemeDetail;
        public string SuggestionOverview;

    }

    public class ThemeDetail
    {
        public string IconFilePath;
        public string SuggestionDetails;
        /// <summary>
        /// ThemeId is an int here but a string in SuggestionDetail, so code moving a theme between
        /// the two must convert it.
        /// </summary>
        public int ThemeId;
        public int UserRoleId;
        public bool IsActive;
        public string TAT;
        public string SubmittedBy;
        public string SuggestionType;
        public string ThemeName;
        public string ApprovalStatus;
        public bool IsGeneric;
        public string SuggestionHelp;
        public string SuggestionTitle;
        public string SuggestionId;
        public string EmployeeId;
        public string SelectedSuggestionFileName;
        public string ThemeOverview;
        public string SuggestionOverview;
    }

    public class SuggestionDetail
    {
        public string SuggestionDetails;
        public string ThemeId;
        public string Help;
        public int UserRoleId;
        public bool IsActive;
        public string TAT;
        public string SubmittedBy;
        public string Title;
        public string SuggestionType;
        public string ThemeName;
        public string ApprovalStatus;
        public string SelectedSubProgramId;
        public bool IsGeneric;
        public string Details;
        public string SuggestionHelp;
        public string SuggestionTitle;
        public string SuggestionId;
        public string EmployeeId;
        public string SelectedProgramId;
        public string SelectedSuggestionFileName;
        public string SuggestionOverview;
    }

    public class InspireSubmitSuggestionOutPut
    {
        /// <summary>
        /// Only this integer comes back; any message or id for the new suggestion is not part of
        /// the reply shape.
        /// </summary>
        public int code;
    }
}
