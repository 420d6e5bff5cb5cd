/*
 * Wraps permission and action-verification calls to the remote ZLA service for the current
 * session, turning proxy out-parameters into DTOs. Each method sends the session id through
 * InvokeProxy, passes the out value and call result to HandleResponse, and maps what comes back.
 * The three possibility checks share one shape: reject a null array, convert each identifier into
 * a series/number reference, call the matching proxy operation, and map each returned verification
 * into its own DTO type.
 */
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Session;
using System.Linq;
using System;                                               

namespace FENLEVIA.Valsatra
{
	public class ClaimsApi : BaseValsatraSessionAwareApi
	{
		public ClaimsApi(IZlaSession session)
			: base(session, assureSession: true)
		{
		}

		public ClaimsDto CheckPermissions(ZusDate date = null)
		{
			// With no date given, permissions are checked for today.
			date = date ?? new ZusDate(DateTime.Today);

			// Initialised so they can be read after the lambda, since the compiler cannot prove
			// the lambda assigned them.
			bool canIssueZla = false;
			bool canIssueZlaSpecified = false;

			var result = InvokeProxy(p => p.pobierzUprawnieniaNaDzien(SessionId, date.Date, true, out canIssueZla, out canIssueZlaSpecified));

			var canIssue = HandleResponse(canIssueZla, result);
			return new ClaimsDto(canIssueZlaSpecified, canIssue);
		}

		public ZusCancellationPossibilityDto[] CheckCancellationPossibility(
			params KedZlaIdentifier[] zlaIds)
		{
			if (zlaIds == null)
				throw new ArgumentNullException(nameof(zlaIds));

			docTypeRef_WeryfikacjaAkcjiZla[] verifications = null;
			var ids = GetDocumentIds(zlaIds);
			var result = InvokeProxy(p => p.sprawdzMozliwoscAnulowania(SessionId, ids, out verifications));
			var possibilities = HandleResponse(verifications, result);

			// A null from HandleResponse stays null rather than becoming an empty array.
			if (possibilities == null)
				return null;

			return possibilities.Select(p => new ZusCancellationPossibilityDto(p)).ToArray();
		}

		public ZusInvalidationPossibilityDto[] CheckInvalidationPossibility(
			params KedZlaIdentifier[] azlaIds)
		{
			if (azlaIds == null)
				throw new ArgumentNullException(nameof(azlaIds));

			docTypeRef_WeryfikacjaAkcjiZla[] verifications = null;
			var ids = GetDocumentIds(azlaIds);
			var result = InvokeProxy(p => p.sprawdzMozliwoscUniewaznienia(SessionId, ids, out verifications));
			var possibilities = HandleResponse(verifications, result);

			if (possibilities == null)
				return null;

			return possibilities.Select(p => new ZusInvalidationPossibilityDto(p)).ToArray();
		}

		public ZusElectronizationPossibilityDto[] CheckElectronizationPossibility(
			params KedAzla[] azlas)
		{
			if (azlas == null)
				throw new ArgumentNullException(nameof(azlas));

			docTypeRef_WeryfikacjaAkcjiZla[] verifications = null;
			var ids = GetDocumentIds(azlas);
			var result = InvokeProxy(p => p.sprawdzMozliwoscElektronizacji(SessionId, ids, out verifications));
			var possibilities = HandleResponse(verifications, result);

			if (possibilities == null)
				return null;

			return possibilities.Select(p => new ZusElectronizationPossibilityDto(p)).ToArray();
		}

		/// <summary>
		/// Takes series and number from each document's DocumentId, while the overload below reads
		/// them straight from the identifier; an empty input gives an empty request array.
		/// </summary>
		private docTypeRef_SeriaNumerZla[] GetDocumentIds(KedAzla[] azlas)
		{
			return azlas.Select(azla => new docTypeRef_SeriaNumerZla
			{
				Numer = azla.DocumentId.Number,
				Seria = azla.DocumentId.Series
			}).ToArray();
		}

		private docTypeRef_SeriaNumerZla[] GetDocumentIds(KedZlaIdentifier[] azlaIds)
		{
			return azlaIds.Select(id => new docTypeRef_SeriaNumerZla
			{
				Numer = id.Number,
				Seria = id.Series
			}).ToArray();
		}
	}
}
