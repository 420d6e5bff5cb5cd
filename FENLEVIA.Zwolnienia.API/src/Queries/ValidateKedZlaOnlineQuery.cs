/*
 * Carries KedZla documents and two options, and yields ZusValidationResultDto rather than the
 * ZlaValidationResult of the local queries.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ValidateKedZlaOnlineQuery : ICqrsQuery<ZusValidationResultDto>
    {
        public KedZla[] Zlas { get;  }
        public bool Sign { get;  }
        public IssueMode Mode { get;  }

        /// <summary>
        /// The defaults false and IssueMode.Inside are compiled into every caller that leaves those
        /// arguments out.
        /// </summary>
        public ValidateKedZlaOnlineQuery(KedZla[] zlas, bool sign = false, IssueMode mode = IssueMode.Inside)
        {
            Zlas = zlas;
            Sign = sign;
            Mode = mode;
        }
    }
}
