/*
 * Converts a local DocumentKind to the matching RodzajDokumentuEnumeracja member through a single
 * static dictionary, and offers no conversion back.
 */
using System.Collections.Generic;

namespace FENLEVIA.Valsatra.Model.Enums
{
	public static class DocumentKindExtensions
	{

		public static GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja ToValsatraApi(this DocumentKind documentKind) => _mappings[documentKind];

		/// <summary>
		/// Names match one to one except ZLA_Copy, which maps to KOPIA_ZLA. A kind missing here
		/// makes ToValsatraApi throw KeyNotFoundException.
		/// </summary>
		private static Dictionary<DocumentKind, GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja> _mappings = new Dictionary<DocumentKind, GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja>
		{
			{ DocumentKind.AZLA, GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja.AZLA },
			{ DocumentKind.UZLA, GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja.UZLA },
			{ DocumentKind.ZLA, GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja.ZLA },
			{ DocumentKind.ZLA_Copy, GeneratedProxies._2019_09_20.RodzajDokumentuEnumeracja.KOPIA_ZLA }
		};

	}
}
