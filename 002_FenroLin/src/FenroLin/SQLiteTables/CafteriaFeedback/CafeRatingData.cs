/*
 * SQLite table of rating questions and their counts, split by the isAdmin column into two sets.
 * Rows with isAdmin 1 are tied to one feedback entry and are read by counter and feedback id. Rows
 * with isAdmin 0 are read by counter alone. SaveQuestions assigns its own AutoId values instead of
 * taking them from the data, and the delete-then-insert step inside the lock keeps one row per
 * rating id, flag, counter and feedback entry. CreateTables must run first.
 */
using System.Collections.Generic;
using System.Linq;
using SQLite;

namespace FenroLin.SQLiteTables.CafteriaFeedback
{
    public class CafeRatingData: AbstractConnection
    {
        public CafeRatingData()
        {
        }
        [PrimaryKey]
        public int AutoId { get; set; }
        public int CafeRatingId { get; set; }
        public int CafeCounterId { get; set; }
        public string RatingQuestion { get; set; }
        public int RatingCount { get; set; }
        public int IsFeedExists { get; set; }
        public int isAdmin { get; set; }
        public int CafeFeedMasterId { get; set; }
        /// <summary>
        /// The second argument is compared against CafeFeedMasterId.
        /// </summary>
        public List<CafeRatingData> GetQuestionsListAdmin(int counterid, int caferatingid)
        {
            List<CafeRatingData> ratingQues;
            lock (GetConnection)
            {
                // Only the four selected columns are filled; AutoId, isAdmin and CafeFeedMasterId
                // stay 0 on the results.
                ratingQues = GetConnection.Query<CafeRatingData>("select distinct CafeCounterId,CafeRatingId,RatingQuestion,RatingCount from CafeRatingData where isAdmin = 1 and CafeFeedMasterId = " + caferatingid
                   + " and CafeCounterId= " + counterid);
                       
            }
            if (ratingQues == null) return new List<CafeRatingData>();
            else if (ratingQues.Count == 0) return new List<CafeRatingData>();
            else return ratingQues;
        }
        /// <summary>
        /// Reads the isAdmin 0 questions for a counter, whatever their feedback entry.
        /// </summary>
        public List<CafeRatingData> GetQuestionsListUser(int id)
        {
            List<CafeRatingData> ratingQues;
            lock (GetConnection)
            {
                ratingQues = GetConnection.Query<CafeRatingData>("select distinct CafeCounterId,CafeRatingId,RatingQuestion,RatingCount from CafeRatingData where isAdmin = 0 and CafeCounterId= " + id);

            }
            // Null and empty results both return a new empty list.
            if (ratingQues == null) return new List<CafeRatingData>();
            else if (ratingQues.Count == 0) return new List<CafeRatingData>();
            else return ratingQues;
        }
        /// <summary>
        /// Each saved question gets its own AutoId; a row is replaced only by one with the same rating id,
        /// isAdmin flag, counter and feedback entry.
        /// </summary>
        public void SaveQuestions(List<CafeRatingData> data, int isAdmin)
        {
            lock (GetConnection)
            {
                foreach (CafeRatingData ce in data)
                {
                    // The flag is written onto the caller's objects, so they carry it after the
                    // call.
                    ce.isAdmin = isAdmin;
                    // Removes any earlier row with the same four key values before inserting the
                    // new one.
                    GetConnection.Execute("delete from CafeRatingData where CafeRatingId = ? and isAdmin = ? and CafeCounterId = ? and CafeFeedMasterId = ?", ce.CafeRatingId, isAdmin, ce.CafeCounterId, ce.CafeFeedMasterId);
                    // Next id is one past the current maximum: stored ids 1, 2 and 5 give 6, and
                    // an empty table gives 0 + 1 = 1. Doing this under the lock keeps two saves
                    // from taking the same id.
                    ce.AutoId = GetConnection.ExecuteScalar<int>("select ifnull(max(AutoId), 0) + 1 from CafeRatingData");
                   
                    GetConnection.Insert(ce);

                }
            }
        }
        public void DeleteQuestions()
        {
            lock (GetConnection)
            {
                GetConnection.DeleteAll<CafeRatingData>();
            }
        }
        public void CreateTables()
        {
            lock (GetConnection)
            {
                GetConnection.CreateTable<CafeRatingData>();
            }
        }
        public override string ToString()
        {
            // AutoId is left out of the text.
            return string.Format("[CafeRatingData: CafeRatingId={0}, CafeCounterId={1}, RatingQuestion={2}, RatingCount={3}, IsFeedExists={4}, isAdmin={5}, CafeFeedMasterId={6}]", CafeRatingId, CafeCounterId, RatingQuestion, RatingCount, IsFeedExists, isAdmin, CafeFeedMasterId);
        }
    }
}
