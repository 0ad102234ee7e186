/*
 * Summarizes the referrals made under each campaign, with a count and the last-referral and
 * creation dates. It also lists one detailed row per referred candidate, with contact details,
 * referral date, status and referral ids.
 */
using FenroLin.Models;
using System;
using System.Collections.Generic;


namespace FenroLin.Models
{
    public class MyRefCandidateStatus
    {
        public int CampaignId { get; set; }
        public string JobRoleTitle { get; set; }
        /// <summary>
        /// Stored as its own value, not computed from CandidateDetails.Count.
        /// </summary>
        public int ReferralsCount { get; set; }
        public DateTime LastReferredOn { get; set; }
        public DateTime CampCreatedOn { get; set; }
        public List<MyRefCandidateDetailedStatus> CandidateDetails { get; set; }
    }

    public class MyRefCandidateDetailedStatus
    {
        public int CampaignId { get; set; }
        public string CandidateName { get; set; }
        public string CandidateMobileNo { get; set; }
        public string CandidateEmailId { get; set; }
        public DateTime ReferredOn { get; set; }
        public string CurrentStatus { get; set; }
        public int ReferralId { get; set; }
        public string DigiselfDocId { get; set; }
    }
}
