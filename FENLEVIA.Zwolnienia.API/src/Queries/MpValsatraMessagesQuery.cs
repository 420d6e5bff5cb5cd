/*
 * Query with no data that returns an array of MpValsatraMessageDto.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class MpValsatraMessagesQuery : ICqrsQuery<MpValsatraMessageDto[]>
    {
        public MpValsatraMessagesQuery()
        {
        }
    }
}
