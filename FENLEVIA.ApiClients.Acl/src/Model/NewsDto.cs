/*
 * Holds one news item as plain settable properties; the date is nullable, so an item may have
 * none.
 */
using System;

namespace FENLEVIA.ApiClients.Acl.Model
{
  public class NewsDto
  {
    public string    Url          { get; set; }
    public DateTime? Date         { get; set; }
    public string    Header       { get; set; }
    public string    Content      { get; set; }
    public string    ThumbnailUrl { get; set; }
  }
}
