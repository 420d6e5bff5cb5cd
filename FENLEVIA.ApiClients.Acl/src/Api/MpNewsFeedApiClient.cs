/*
 * Fetches a named news feed as article metadata and maps each entry to a news DTO, with escaped
 * header and brief text. Get builds the endpoint from prefix, feedName and suffix, then the array
 * Convert passes each item through the single-item Convert.
 */
using System.Configuration;
using System.Linq;
using FENLEVIA.ApiClients.Acl.Internals;
using FENLEVIA.ApiClients.Acl.Model;
using EHR.Identity.Client.Service;
using FENLEVIA.ApiClients.Acl.Model.MpApi;

namespace FENLEVIA.ApiClients.Acl.Api
{
  public class MpNewsFeedApiClient : BaseApiClient
  {
    public NewsDto[] Get(string feedName)
    {
      // feedName goes in unencoded between prefix and suffix, so a configured prefix needs its own
      // trailing slash.
      MpArticleMetadataDto[] response = CreateHttpProxy().Get<MpArticleMetadataDto[]>(_newsEndpointPrefix + feedName + _newsEndpointSuffix, false);
      return Convert(response);
    }

    private NewsDto[] Convert(MpArticleMetadataDto[] response)
    {
      // A null response gives an empty array; null items inside it remain null.
      return response
               ?.Select(r => Convert(r))
               .ToArray() ?? new NewsDto[0];
    }

    private NewsDto Convert(MpArticleMetadataDto r)
    {
      if (r == null)
        return null;
      
      return new NewsDto
      {
        Url          = _newsUrlPrefix + r.Article_Id,
        Date         = r.Date,
        Header       = HtmlTagsEscaper.Escape(r.Title),
        Content      = HtmlTagsEscaper.Escape(r.Brief),
        ThumbnailUrl = r.Url_Thumbnail
      };
    }

    /// <summary>
    /// The MpNewsFeedUrl app setting, when present, replaces the default prefix. It is read when
    /// each client instance initializes its fields.
    /// </summary>
    private readonly string _newsEndpointPrefix = ConfigurationManager.AppSettings["MpNewsFeedUrl"] ?? "https://www.medical-portal.example/feed/getMobileFeed/";
    private readonly string _newsEndpointSuffix = "/pl";
    private readonly string _newsUrlPrefix      = "http://www.medical-portal.example/artykuly/?aid=";
  }
}
