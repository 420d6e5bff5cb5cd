/*
 * Validates ZLA documents through the query gateway: one document or a pair locally, an array
 * online, or an array locally by validating each document and merging the results into successes
 * and failure messages, each message kept once.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Validators;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class ZlaValidator : IZlaValidator
    {
        private readonly IQueryGateway _queryGateway;

        public ZlaValidator(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZlaValidationResult ValidateLocally(KedZla zla)
        {
            return _queryGateway.Get<ValidateKedZlaLocallyQuery, ZlaValidationResult>(new ValidateKedZlaLocallyQuery(zla));
        }

        public ValidationResultsContainer ValidateLocally(KedZla[] zlas)
        {
            // A null or empty array returns null, not an empty container.
            if (zlas == null || !zlas.Any())
            {
                return null;
            }

            var results = zlas.Select(zla => ValidateLocally(zla)).ToArray();
            var successes = results?.Where(r => r.Success)?.ToArray();

            // Entries of all failed results are merged and kept once per Message: failures with
            // entries A, B and A give A and B.
            var failures = results?.Except(successes)?.SelectMany(r => r.Entries)?.Distinct(new ZlaValidationEntryEqualityComparer())?.ToArray();

            return new ValidationResultsContainer(successes, failures);
        }

        public ZlaValidationResult ValidateLocally(KedZlaPair zlaPair)
        {
            return _queryGateway.Get<ValidateKedZlaPairLocallyQuery, ZlaValidationResult>(new ValidateKedZlaPairLocallyQuery(zlaPair));
        }

        public ZusValidationResultDto ValidateOnline(KedZla[] zlas)
        {
            // Online validation always sends false and the default IssueMode along with the
            // documents.
            return _queryGateway.Get<ValidateKedZlaOnlineQuery , ZusValidationResultDto>(new ValidateKedZlaOnlineQuery(zlas, false, default(IssueMode)));
        }

        /// <summary>
        /// Entries count as equal when their Message strings match; a null entry or a null message
        /// hashes to -1.
        /// </summary>
        private class ZlaValidationEntryEqualityComparer : IEqualityComparer<ZlaValidationEntry>
        {
            public bool Equals(ZlaValidationEntry x, ZlaValidationEntry y)
            {
                return x?.Message == y?.Message;
            }

            public int GetHashCode(ZlaValidationEntry x)
            {
                return x?.Message?.GetHashCode() ?? -1;
            }
        }
    }
}
