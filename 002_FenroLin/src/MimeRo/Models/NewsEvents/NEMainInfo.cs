namespace MimeRo.Models.NewsEvents
{
    /// <summary>One news item (Type_Id 1) or event of the home feed, with the user's like, registration and vote.</summary>
    public class NEMainInfo
    {
        public int NE_Id { get; set; }
        public int Type_Id { get; set; }
        public string NETitle { get; set; }
        public string NELocation { get; set; }
        public string NEStartedOn { get; set; }
        public string NEImageURI { get; set; }
        public int Liked { get; set; }
        public int IsRegUnReg { get; set; }
        public int Allow_Unregister { get; set; }
        public int NE_RegisterType_Id { get; set; }
        public string Register_Button_Text { get; set; }
        public string UnRegister_Button_Text { get; set; }
        public int JSON_Form_Id { get; set; }
        public int NE_Voting_Option_Id { get; set; }
        public float NEUserVoting { get; set; }
    }
}
