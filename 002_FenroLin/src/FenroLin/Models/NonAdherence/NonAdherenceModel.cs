/*
 * Holds pick, drop and total non-adherence counts, a total amount and dated trip entries, all as
 * strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FenroLin.Models.NonAdherence
{
    public class NonAdherenceModel
    {
        /// <summary>
        /// Maps the JSON key NonAdherenceList onto a field that cannot share the nested class's
        /// name.
        /// </summary>
        [JsonProperty(PropertyName = "NonAdherenceList")]
        public List<NonAdherenceList> NonAdherenceArrrayList;

        public string PickNonAdherenceCount;
        public string TotalNonAdherenceCount;
        public string TotalNonAdherenceAmount;
        public string DropNonAdherenceCount;

        public class NonAdherenceList
        {
            public string TripDate;
            public string TripType;
            public string Amount;
        }

    }
}
