/*
 * Plain data for fetching documents. The input carries app, user-type, document and reference ids
 * and a return type. The output echoes the app and reference ids, adds content, a code and an
 * error text, and holds per-document records plus a local path.
 */
using System.Collections.Generic;
using MimeRo.Droid;

namespace FenroLin
{
    public class DigiShelfFetchResumeInput
    {
        public DigiShelfFetchResumeInput()
        {
        }
        public int app_id { get; set; }
        public int user_type { get; set; }
        public int doc_id { get; set; }
        public string reference_id { get; set; }
        public int return_type { get; set; }
    }

    public class DigiShelfFetchResumeOutput {

        public DigiShelfFetchResumeOutput() {
        }
        public int app_id { get; set; }
        public string reference_id { get; set; }
        public string Content { get; set; }
        public int Code { get; set; }
        public string ErroMessage { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until something assigns it.
        /// </summary>
        public List<DocData> doc_data { get; set; }
        public string LocalDocumentPath { get; set; }
    }

    public class DocData {

        public int doc_Id { get; set; }
        public string file_name { get; set; }
        public string file_type { get; set; }
        public string document { get; set; }
    }
}
