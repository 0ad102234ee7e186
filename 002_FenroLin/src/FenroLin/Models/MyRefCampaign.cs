/*
 * Holds one referral campaign as read from JSON: job details, openings, rewards, sharing text,
 * active dates and post ids. Read-only properties expose a few of those values under other names
 * and format the creation date. JsonIgnore keeps these properties out of serialization.
 */
using FenroLin.UIControls;
using Newtonsoft.Json;
using System;


namespace FenroLin.Models
{
    public class MyRefCampaign : IMyRefCampaignListView
    {
        public int CampaignId { get; set; }
        public string JobCategory { get; set; }
        public string Job_Location { get; set; }
        public string JobRole_Title { get; set; }
        public string JobRole_SubTitle { get; set; }
        public string JobRole_Description { get; set; }
        /// <summary>
        /// NoPositionOpen is the only int among the job fields; salary, bands and experience stay
        /// as free text.
        /// </summary>
        public int NoPositionOpen { get; set; }
        public string SalaryBracket { get; set; }
        public string Reporting_Structure { get; set; }
        public string Direct_Reports { get; set; }
        public string Band_and_Level { get; set; }
        public string Qualifications { get; set; }
        public string Work_Experience { get; set; }
        public string Vital_Competencies { get; set; }
        public string Desirable_Competencies { get; set; }
        public string Referral_Rewards { get; set; }
        public string CreativesForION { get; set; }
        public string CreativesForEmpConnect { get; set; }
        public string Location { get; set; }
        public string Bands { get; set; }
        public string SMS_Text { get; set; }
        public string Social_Media_Title { get; set; }
        public string Social_Media_Message { get; set; }
        /// <summary>
        /// ActiveFrom, ActiveTo and CreatedOn are non-nullable DateTime, so an unset date holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ActiveFrom { get; set; }
        public DateTime ActiveTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CampIcon { get; set; }
        public int PostAppId { get; set; }
        public int PostActId { get; set; }

        /// <summary>
        /// RoleTitle, JobLocation, Experience and CampaignIcon only return the matching raw field.
        /// They have no storage of their own, so they change whenever that field is set.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public string RoleTitle
        {
            get
            {
                return JobRole_Title;
            }
        }

        [JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public string JobLocation
        {
            get
            {
                return Job_Location;
            }
        }

        [JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public string Experience
        {
            get
            {
                return Work_Experience;
            }
        }

        /// <summary>
        /// Formatted from CreatedOn on every read, using NSListViewTimeFormatWithoutConversion
        /// rather than the NSListViewTimeFormat that the asset string extension uses.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public string CampagnCreatedDate
        {
            get
            {
                return FenroLin.Utils.TimeConversions.NSListViewTimeFormatWithoutConversion(this.CreatedOn);
            }
        }

        [JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public string CampaignIcon
        {
            get
            {
                return CampIcon;
            }
        }
    }
}
