/*
 * Plain data classes whose lowercase property names mirror the keys of JSON payloads, so a
 * deserializer that matches by name can fill them. The classes nest: RootObject carries one page
 * of Issue items, each Issue holds Fields, and Fields holds the custom field objects.
 * RootObjectComments is a second paged shape for comment lists. The last four classes form a
 * separate dashboard tree: JIRADashBoardOut holds dashboard entries, each entry holds categories,
 * and each category holds subcategories.
 */
using System;
using System.Collections.Generic;

namespace FenroLin.Models
{
    public class Customfield10200
    {
        /// <summary>
        /// Nested object read from the customfield_10200 key of Fields.
        /// </summary>
        public RequestType requestType { get; set; }
        public Customfield10200()
        {
        }
    }

    public class RequestType
    {
        public List<string> _expands { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string helpText { get; set; }
        public string issueTypeId { get; set; }
        public string serviceDeskId { get; set; }
        /// <summary>
        /// The id and group id values are kept as strings, so no numeric parsing happens here.
        /// </summary>
        public List<string> groupIds { get; set; }
    }

    public class Customfield14901
    {
        public string self { get; set; }
        public string value { get; set; }
        public string id { get; set; }
        public Customfield14901()
        {
        }
    }

    public class Fields
    {
        public string customfield_20174 { get; set; }
        public string summary { get; set; }
        public string description { get; set; }
        public Customfield14901 customfield_14901 { get; set; }
        public string customfield_20137 { get; set; }
        /// <summary>
        /// The customfield_* names must keep their exact spelling to match their JSON keys.
        /// </summary>
        public Customfield10200 customfield_10200 { get; set; }
        public Fields()
        {
        }
    }

    public class Issue
    {
        public string expand { get; set; }
        public string id { get; set; }
        public string self { get; set; }
        public string key { get; set; }
        public Fields fields { get; set; }
        public Issue()
        {
        }
    }

    /// <summary>
    /// startAt, maxResults and total describe paging, so issues can hold fewer items than total.
    /// </summary>
    public class RootObject
    {
        public string expand { get; set; }
        public int startAt { get; set; }
        public int maxResults { get; set; }
        public int total { get; set; }
        public List<Issue> issues { get; set; }
        public RootObject()
        {
        }
    }

    public class ImpactVal
    {
        public string value { get; set; }
        public ImpactVal()
        {
        }
    }

    public class SDDetails
    {
        public string projectName { get; set; }
        public SDDetails()
        {
        }
    }

    public class RequestDetails
    {
        /// <summary>
        /// Despite its name, _links is typed as RequestName, so only a name is read from that
        /// object.
        /// </summary>
        public RequestName _links { get; set; }
        public RequestDetails()
        {
        }
    }

    public class RequestName
    {
        public string name { get; set; }
        public RequestName()
        {
        }
    }

    public class ValueComments
    {
        public string id { get; set; }
        public string body { get; set; }
        /// <summary>
        /// The @ prefix escapes the keyword, so the property's name is "public".
        /// </summary>
        public bool @public { get; set; }
        public Created created { get; set; }
        public ValueComments()
        {
        }
    }

    public class Created
    {
        public DateTime iso8601 { get; set; }
        public DateTime jira { get; set; }
        public string friendly { get; set; }
        /// <summary>
        /// Declared as object, so the value keeps whatever form the deserializer gives it rather
        /// than a fixed numeric type.
        /// </summary>
        public object epochMillis { get; set; }
        public Created()
        {
        }
    }

    public class RootObjectComments
    {
        public int size { get; set; }
        public int start { get; set; }
        public int limit { get; set; }
        public bool isLastPage { get; set; }
        /// <summary>
        /// isLastPage together with start and limit tells the caller whether more pages remain.
        /// </summary>
        public List<ValueComments> values { get; set; }
        public RootObjectComments()
        {
        }
    }

    public class JIRADashboard
    {
        public string ProjectName { get; set; }
        public string ProjectIcon { get; set; }
        /// <summary>
        /// Ticket count and ProjectId have different types: the count is a string, the id an int.
        /// </summary>
        public string NoOfTickets { get; set; }
        public string PositionColor { get; set; }
        public string ProjectBaseURI { get; set; }
        public int ProjectId { get; set; }
        public List<CategoryData> catgData { get; set; }
    }

    public class JIRADashBoardOut
    {
        public List<JIRADashboard> dashItems { get; set; }
        /// <summary>
        /// Flag carried as an int rather than a bool.
        /// </summary>
        public int IsJIRAUser { get; set; }
    }

    public class CategoryData
    {
        public string CatgId { get; set; }
        public string CatgName { get; set; }
        public List<SubCategoryData> subCatgData { get; set; }
    }

    public class SubCategoryData
    {
        /// <summary>
        /// CatgId is repeated on each subcategory, linking it back to its parent CategoryData.
        /// </summary>
        public string CatgId { get; set; }
        public string SubCatgId { get; set; }
        public string SubCatgName { get; set; }
    }
}
