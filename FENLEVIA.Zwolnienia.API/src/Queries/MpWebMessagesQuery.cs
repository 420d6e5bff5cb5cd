/*
 * Query with no data that returns an array of MpNewsDto.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class MpWebMessagesQuery : ICqrsQuery<MpNewsDto[]>
    {
        public MpWebMessagesQuery()
        {
        }
    }
}
