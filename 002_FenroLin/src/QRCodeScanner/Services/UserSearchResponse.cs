/*
 * Shapes for user search results: UserSearchResponse describes a single match with a message,
 * while UserSearchOutList holds several matches, each a UserSearchOutListItem that adds
 * DynamicFields, a list of id and value pairs.
 */
using System.Collections.Generic;

namespace QRCodeScanner.Services
{
    public class UserSearchResponse
    {
        public string ResponseMessage { get; set; }
        public string EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeePhotoURL { get; set; }

        public int FenroLinId { get; set; }

        public int IsEmployee { get; set; }
    }

    public class UserSearchOutList
    {
        public List<UserSearchOutListItem> SearchItems { set; get; }
    }

    public class UserSearchOutDynamicListItem
    {
        public string DynamicFieldId { set; get; }

        public string DynamicFieldValue { set; get; }
    }

    public class UserSearchOutListItem
    {
        public int FenroLinId { get; set; }
        public string EmployeePhotoURL { get; set; }
        /// <summary>
        /// Each entry pairs a field id with its value as strings; no fixed set of ids is defined
        /// here.
        /// </summary>
        public List<UserSearchOutDynamicListItem> DynamicFields { set; get; }
        public string EmployeeId { get; set; }
        public int IsEmployee { get; set; }
        public string EmployeeName { get; set; }
    }
}
