/*
 * SQLite table of submitted cafeteria feedback, one row per feedback entry keyed by its
 * CafeFeedMasterId. Save stores each entry's answered rating questions through CafeRatingData with
 * the admin flag set to 1, then stores the entries themselves. GetIndividualCounterReviewQuestion
 * later reads those questions back from the same admin-flagged rows. The reporting methods fill
 * the non-stored CounterAverage and NoOfComments fields, filtered by city, where the city value
 * "ALL" turns the filter off. CreateTables must have run before any query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;

namespace FenroLin.SQLiteTables.CafteriaFeedback
{
    public class CafeFeedinfoMaster: AbstractConnection
    {
        public CafeFeedinfoMaster()
        {
        }
        /// <summary>
        /// Set from CafeFeedMasterId during Save, not generated by the database.
        /// </summary>
        [PrimaryKey]
        public int AutoId { get; set; }
        public string CounterDesc { get; set; }
        public string EmpName { get; set; }
        public string EmpCity { get; set; }
        public DateTime FeedSubmitDate { get; set; }
        public double RatingAverage { get; set; }
        public string RatingComments { get; set; }
        public int CafeFeedMasterId { get; set; }
        public int CafeCounterId { get; set; }
        /// <summary>
        /// The [Ignore] properties are not columns; they only carry computed or attached data in
        /// memory.
        /// </summary>
        [Ignore]
        public List<CafeRatingData> RatingQues { get; set; }
        [Ignore]
        public double CounterAverage { get; set; }
        [Ignore]
        public int NoOfComments { get; set; }
        [Ignore]
        public bool Selected { get { return false; }
            set { }
        }
        /// <summary>
        /// Questions are saved before the entries, and that step runs outside this method's lock.
        /// </summary>
        public void Save(List<CafeFeedinfoMaster> data)
        {
            foreach (CafeFeedinfoMaster r_data in data)
            {
                CafeRatingData cd = new CafeRatingData();
                // The 1 marks these questions as admin rows, the set that GetQuestionsListAdmin
                // reads by counter and feedback id.
                cd.SaveQuestions(r_data.RatingQues, 1);

            }
            lock (GetConnection)
            {
                foreach (CafeFeedinfoMaster ce in data)
                {
                    // Keying by CafeFeedMasterId makes a resent entry replace its earlier copy.
                    ce.AutoId = ce.CafeFeedMasterId;
                    GetConnection.InsertOrReplace(ce);
                }
            }
        }
        public void DeleteAllRecords()
        {
            lock (GetConnection)
            {
                GetConnection.DeleteAll<CafeFeedinfoMaster>();
            }
        }
        public void CreateTables()
        {
            lock (GetConnection)
            {
                GetConnection.CreateTable<CafeFeedinfoMaster>();
            }
        }
        public List<string> GetDistinctCities()
        {
            List<CafeFeedinfoMaster> detCafeList = new List<CafeFeedinfoMaster>();
            lock (GetConnection)
            {
                // Only EmpCity is selected, so the other fields of the queried objects stay at
                // their defaults.
                detCafeList = GetConnection.Query<CafeFeedinfoMaster>("select distinct EmpCity from CafeFeedinfoMaster");
            }
            return detCafeList.Select(x=>x.EmpCity).ToList();
        }
        /// <summary>
        /// Returns one entry per counter with its average rating and comment count for the given
        /// city, or over all cities when city is "ALL".
        /// </summary>
        public List<CafeFeedinfoMaster> GetAllDistinctCounters(string city)
        {
            List<CafeFeedinfoMaster> detCountersList = new List<CafeFeedinfoMaster>();
            lock (GetConnection)
            {
                if (city == "ALL"){
                    // Grouping by CafeCounterId gives one row per counter; EmpCity and CounterDesc
                    // come from one of that group's rows.
                    detCountersList = GetConnection.Query<CafeFeedinfoMaster>("select EmpCity, CafeCounterId, CounterDesc  from CafeFeedinfoMaster  group by CafeCounterId ");
                }
                else{
                    // A null city is passed as an empty string, which matches only rows whose
                    // EmpCity is empty.
                    detCountersList = GetConnection.Query<CafeFeedinfoMaster>("select EmpCity, CafeCounterId, CounterDesc  from CafeFeedinfoMaster where  EmpCity = ? group by CafeCounterId ", city ?? "");
                }
                foreach (CafeFeedinfoMaster s in detCountersList)
                {
                    // Average and count are over the chosen city's rows, e.g. a counter rated 4 in
                    // one city and 2 in another shows 4 in the first, 2 in the second, 3 under "ALL".
                    s.CounterAverage = GetConnection.ExecuteScalar<double>("select avg(RatingAverage) from CafeFeedinfoMaster where CafeCounterId = ? and (? = 'ALL' or EmpCity = ?)", s.CafeCounterId, city ?? "", city ?? "");
                    s.NoOfComments = GetConnection.ExecuteScalar<int>("select count(CafeCounterId) from CafeFeedinfoMaster where CafeCounterId = ? and (? = 'ALL' or EmpCity = ?)", s.CafeCounterId, city ?? "", city ?? "");
                }
            }
            return detCountersList;
        }
        /// <summary>
        /// Returns a new object used only as a holder for CounterAverage and NoOfComments across
        /// all of the city's rows, or the whole table for "ALL".
        /// </summary>
        public CafeFeedinfoMaster GetAllAverageDetails(string city)
        {
            CafeFeedinfoMaster detCountersList = new CafeFeedinfoMaster();
            lock (GetConnection)
            {
                if (city == "ALL"){
                    detCountersList.CounterAverage = GetConnection.ExecuteScalar<double>("select avg(RatingAverage) from CafeFeedinfoMaster ");
                    // Counting non-null CafeCounterId values gives the number of feedback rows;
                    // for example, three rows give 3.
                    detCountersList.NoOfComments = GetConnection.ExecuteScalar<int>("select count(CafeCounterId) from CafeFeedinfoMaster ");
                }
                else
                {
                    detCountersList.CounterAverage = GetConnection.ExecuteScalar<double>("select avg(RatingAverage) from CafeFeedinfoMaster where  EmpCity = ?", city ?? "");
                    detCountersList.NoOfComments = GetConnection.ExecuteScalar<int>("select count(CafeCounterId) from CafeFeedinfoMaster where EmpCity = ?", city ?? "");   
                }
            }
            return detCountersList;
        }
        public List<CafeFeedinfoMaster> GetAllCounterReviews(int cafteriaId)
        {
            List<CafeFeedinfoMaster> cafeFeedbackRatings = new List<CafeFeedinfoMaster>();
            lock (GetConnection)
            {
                // The counter id is joined into the SQL text and the result is already sorted
                // newest first.
                cafeFeedbackRatings = GetConnection.Query<CafeFeedinfoMaster>("select CafeFeedMasterId, CafeCounterId,CounterDesc, EmpName, EmpCity ,FeedSubmitDate,RatingAverage ,RatingComments  from CafeFeedinfoMaster where  CafeCounterId =" + cafteriaId
                    + " order by FeedSubmitDate desc");
            }
            if (cafeFeedbackRatings.Count > 0)
            {
                // Sorts again in memory by FeedSubmitDate, newest first, giving the same order as
                // the query.
                cafeFeedbackRatings.Sort((a, b) => b.FeedSubmitDate.CompareTo(a.FeedSubmitDate));// Now srt it according to datetime
            }
            return cafeFeedbackRatings;
        }
        /// <summary>
        /// Fills RatingQues on the given object and returns that same object.
        /// </summary>
        public CafeFeedinfoMaster GetIndividualCounterReviewQuestion(CafeFeedinfoMaster data)
        {
            // To get reviews question
            lock (GetConnection)
            {
                CafeRatingData q_data = new CafeRatingData();
                // Reads the admin-flagged questions that Save stored for this counter and feedback
                // entry.
                data.RatingQues = q_data.GetQuestionsListAdmin(data.CafeCounterId, data.CafeFeedMasterId);
            }
            return data;
        }
        public void UpdateModel()
        { }

        public override string ToString()
        {
            // RatingQues is formatted through the list's own ToString, so its items are not
            // printed.
            return string.Format("[CafeFeedinfoMaster: CounterDesc={0}, EmpName={1}, EmpCity={2}, FeedSubmitDate={3}, RatingAverage={4}, RatingComments={5}, CafeFeedMasterId={6}, CafeCounterId={7}, RatingQues={8}, CounterAverage={9}, NoOfComments={10}, Selected={11}]", CounterDesc, EmpName, EmpCity, FeedSubmitDate, RatingAverage, RatingComments, CafeFeedMasterId, CafeCounterId, RatingQues, CounterAverage, NoOfComments, Selected);
        }
    }
}
