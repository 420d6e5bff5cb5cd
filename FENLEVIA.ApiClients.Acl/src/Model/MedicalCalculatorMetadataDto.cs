/*
 * Holds one medical calculator article's metadata as plain settable properties: id, author, title,
 * link, thumbnail and an integer priority.
 */
namespace FENLEVIA.ApiClients.Acl.Model
{
  public class MedicalCalculatorMetadataDto
  {
    public string ArticleId    { get; set; }
    public string Author       { get; set; }
    public string Title        { get; set; }
    public string Url          { get; set; }
    public int    Priority     { get; set; }
    public string ThumbnailUrl { get; set; }
  }
}
