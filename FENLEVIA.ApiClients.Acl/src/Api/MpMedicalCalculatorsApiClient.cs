/*
 * Fetches the medical calculator feed as article metadata and maps each entry to a calculator DTO,
 * with an escaped title and a link built from the article id. GetAvailable calls the HTTP proxy
 * once, then the array Convert passes each item through the single-item Convert.
 */
using System.Linq;
using FENLEVIA.ApiClients.Acl.Internals;
using FENLEVIA.ApiClients.Acl.Model;
using EHR.Identity.Client.Service;
using FENLEVIA.ApiClients.Acl.Model.MpApi;

namespace FENLEVIA.ApiClients.Acl.Api
{
  public class MpMedicalCalculatorsApiClient : BaseApiClient
  {
    public MedicalCalculatorMetadataDto[] GetAvailable()
    {
      MpArticleMetadataDto[] response = CreateHttpProxy().Get<MpArticleMetadataDto[]>(_calculatorsEndpoint, false);
      return Convert(response);
    }

    private MedicalCalculatorMetadataDto[] Convert(MpArticleMetadataDto[] response)
    {
      // A null response gives an empty array, not null. Null items inside the array stay null
      // because the single-item Convert returns null for them.
      return response
               ?.Select(r => Convert(r))
               .ToArray() ?? new MedicalCalculatorMetadataDto[0];
    }

    private MedicalCalculatorMetadataDto Convert(MpArticleMetadataDto r)
    {
      if (r == null)
        return null;
      
      return new MedicalCalculatorMetadataDto
      {
        ArticleId    = r.Article_Id,
        Author       = r.Author,
        Title        = HtmlTagsEscaper.Escape(r.Title),
        Url          = _calculatorUrlPrefix + r.Article_Id,
        Priority     = r.Priority,
        ThumbnailUrl = r.Url_Thumbnail,
      };
    }

    private readonly string _calculatorsEndpoint  = "https://www.medical-portal.example/feed/getMobileFeed/kalkulatory_edm/pl";
    private readonly string _calculatorUrlPrefix  = "http://www.medical-portal.example/artykuly/?aid=";
  }
}
