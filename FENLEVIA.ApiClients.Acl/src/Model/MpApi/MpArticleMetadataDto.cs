/*
 * Holds one article entry from the portal feed. The calculator and news clients read only
 * Article_Id, Author, Title, Brief, Date, Priority and Url_Thumbnail from it.
 */
using System;

namespace FENLEVIA.ApiClients.Acl.Model.MpApi
{
  internal class MpArticleMetadataDto
  {
    public string    Article_Id    { get; set; }
    public string    Author        { get; set; }
    public string    Brief         { get; set; }
    public string    Content       { get; set; }
    public DateTime? Date          { get; set; }
    public DateTime? ModifyDate    { get; set; }
    /// <summary>
    /// Priority is a non-nullable int, so an entry that never sets it keeps 0.
    /// </summary>
    public int       Priority      { get; set; }
    public string    Source        { get; set; }
    public int[]     Specs         { get; set; }
    public string    Title         { get; set; }
    public string    Url_Thumbnail { get; set; }
    public string    Url_Video     { get; set; }
  }
}
