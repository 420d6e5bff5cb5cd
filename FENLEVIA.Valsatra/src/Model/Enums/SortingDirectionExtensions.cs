/*
 * Maps SortingDirection to the proxy SortowanieEnumeracja and back via one dictionary, with
 * Ascending as ASC and Descending as DESC.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
	public static class SortingDirectionExtensions
	{

		public static GeneratedProxies._2019_09_20.SortowanieEnumeracja ToValsatraApi(this SortingDirection degree) => _mappings[degree];

		/// <summary>
		/// Uses First, so an unmapped proxy value throws InvalidOperationException instead of
		/// returning a default.
		/// </summary>
		public static SortingDirection ToLocalApi(this GeneratedProxies._2019_09_20.SortowanieEnumeracja degree) => _mappings.First(kv =>kv.Value == degree).Key;

		private static readonly Dictionary<SortingDirection, GeneratedProxies._2019_09_20.SortowanieEnumeracja> _mappings
			= new Dictionary<SortingDirection, GeneratedProxies._2019_09_20.SortowanieEnumeracja>
			{
				{ SortingDirection.Ascending,GeneratedProxies._2019_09_20.SortowanieEnumeracja.ASC },
				{ SortingDirection.Descending, GeneratedProxies._2019_09_20.SortowanieEnumeracja.DESC }
			};


	}

	
}
