using System.Linq;
using FENLEVIA.ApiClients.Acl.Api;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Vendor
{
    /// <summary>
    /// The web news: the publisher's "news" feed. Null entries of the feed are left out.
    /// </summary>
    public class MpWebMessagesQueryExecutor : GenericQueryExecutor<MpWebMessagesQuery, MpNewsDto[]>
    {
        private const string _feedName = "news";

        private readonly MpNewsFeedApiClient _newsFeedClient;

        public MpWebMessagesQueryExecutor(MpWebMessagesQuery query, MpNewsFeedApiClient newsFeedClient)
            : base(query)
        {
            _newsFeedClient = newsFeedClient;
        }

        protected override MpNewsDto[] OnExecuting(MpWebMessagesQuery query)
        {
            return _newsFeedClient.Get(_feedName)
                .Where(n => n != null)
                .Select(n => new MpNewsDto
                {
                    ThumbnailUrl = n.ThumbnailUrl,
                    Date = n.Date,
                    Header = n.Header,
                    Content = n.Content,
                    Url = n.Url
                })
                .ToArray();
        }
    }

    /// <summary>
    /// The vendor's messages on sick-leave certificates: the publisher's "valsatra" feed. Null
    /// entries of the feed are left out; an entry without a date gets the default date.
    /// </summary>
    public class MpValsatraMessagesQueryExecutor : GenericQueryExecutor<MpValsatraMessagesQuery, MpValsatraMessageDto[]>
    {
        private const string _feedName = "valsatra";

        private readonly MpNewsFeedApiClient _newsFeedClient;

        public MpValsatraMessagesQueryExecutor(MpValsatraMessagesQuery query, MpNewsFeedApiClient newsFeedClient)
            : base(query)
        {
            _newsFeedClient = newsFeedClient;
        }

        protected override MpValsatraMessageDto[] OnExecuting(MpValsatraMessagesQuery query)
        {
            return _newsFeedClient.Get(_feedName)
                .Where(n => n != null)
                .Select(n => new MpValsatraMessageDto
                {
                    Date = n.Date.GetValueOrDefault(),
                    Header = n.Header,
                    Content = n.Content,
                    Url = n.Url
                })
                .ToArray();
        }
    }
}
