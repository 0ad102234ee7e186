/*
 * Holds one suggestion's full detail as returned for display, including review state such as
 * approval, rejection, revert count and comments. Every member is a string, flags and counts
 * included, so callers must parse values like IsActive or RevertCount themselves.
 */
using MimeRo.Models;

namespace FenroLin.Models.Inspire
{
    public class InspireSuggestionsDetailOutput
    {
        public string ProgramList;
        public string SuggestionDetails;
        public string UserRoleId;
        public string Comments;
        public string TAT;
        public string IsActive;
        public string IsApprovedByCSPM;
        public string SubmittedBy;
        public string SuggestionType;
        public string IsRejected;
        public string ThemeName;
        public string SelectedSubProgramId;
        public string ApprovalStatus;
        public string IsGeneric;
        public string RevertCount;
        public string SuggestionTitle;
        public string SuggestionHelp;
        public string SuggestionId;
        public string IsRevertedBack;
        public string EmployeeId;
        public string SelectedProgramId;
        public string SelectedSuggestionFileName;
        public string CSPMComments;
        public string SuggestionOverview;
    }
}
