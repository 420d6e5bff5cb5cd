/*
 * Fetches document identifiers from the service in batches of at most seven per call.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra
{
	public class DocumentsIdsApi : BaseValsatraSessionAwareApi
	{
		public const int MaxIdsInSingleCall = 7;

		public DocumentsIdsApi(IZlaSession session)
			: base(session, assureSession: true)
		{
		}

		public string[] GetDocumentIds(int count)
		{
			// For example, 17 gives two calls for 7 and one for 3, and 14 still ends with a call
			// for 0. The remainder call runs first, because the full batches stay lazy until
			// ToArray.
			var fullCalls = count / MaxIdsInSingleCall;
			var reminingCount = count % MaxIdsInSingleCall;

			var ids = Enumerable.Range(0, fullCalls).SelectMany(_ => GetIds(MaxIdsInSingleCall));
			var rest = GetIds(reminingCount);

			return ids.Concat(rest).ToArray();
		}

		private string[] GetIds(int count)
		{
			docTypeRef_Rezultat res = null;
			var result = InvokeProxy(p => p.pobierzIdentyfikatorDokumentu(SessionId, count.ToString(), out res));
			return HandleResponse(result, res);
		}
	}
}
