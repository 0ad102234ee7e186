namespace FenroLin.Models.Inspire
{
    // THID IS INPUT MODEL FOR GENERIC TYPES
    public class InspireGenericInputModel
    {
        /// <summary>
        /// Integer flag sent as 0 or 1.
        /// </summary>
        public int isGeneric { get; set; }
        public string subProgramId { get; set; }
    }



    // THIS IS OUTPUT MODEL FOR GENERIC TYPES
    public class InspireGenericTypesOutput
    {
        /// <summary>
        /// Every value arrives as a string, including the flags and ids.
        /// </summary>
        public string IconFilePath;
        public string ThemeId;
        public string UserRoleId;
        public string IsActive;
        public string ThemeName;
        public string IsGeneric;
        public string SuggestionId;
        public string ThemeOverview;
    }
}
