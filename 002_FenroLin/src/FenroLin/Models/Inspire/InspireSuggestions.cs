using System.Collections.Generic;

namespace FenroLin.Models.Inspire
{
    // THIS IS INPUT MODEL FOR GETTING SUGGESTIOPN CLASS
    public class InspireGetSuggestionsInput
    {
        /// <summary>
        /// Identifies the user whose suggestions are listed.
        /// </summary>
        public string userId;
    }


    //THIS IS OUTPUT MODEL
    public class InspireSuggestionsOutput
    {
       /// <summary>
       /// List of suggestions; SuggestionDetail alongside it is a single string.
       /// </summary>
       public List<SuggestionData> SuggestionData ;
       public string SuggestionDetail;
    }


    //THIS IS SUGGESTION DATA FOR EACH SUGGESTION
    public class SuggestionData
    {
        public string SuggestionDetails;
        public string IsReverted;
        public string SuggestionType;
        public string ThemeName;
        public string IsRejected;
        public string RevertedComments;
        public string ApprovalStatus;
        public string UID; 
        public string ClosureDate;
        public string SuggestionTitle;
        public string Remarks;
        public string IsImplemented;
        public string RaisedOn;
    }
}
