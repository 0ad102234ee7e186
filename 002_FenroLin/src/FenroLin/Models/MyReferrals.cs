/*
 * Bundles a set of candidates referred to one campaign, along with the referrer and SMS text; each
 * candidate carries a name, mobile, email and job category, all as strings.
 */
using Android.Telephony;
using System;
using System.Collections.Generic;

namespace FenroLin.Models
{
    public class MyReferrals
    {
        public string CampaignId { get; set; }
        public string ReferredBy { get; set; }
        public string SMSText { get; set; }
        public List<Candidate> Candidates { get; set; }
    }

    public class Candidate
    {
        public Candidate() { }
        public String Name { get; set; }
        public String Mobile { get; set; }
        public String EmailId { get; set; }
        public String JobCategory { get; set; }
    }
}
