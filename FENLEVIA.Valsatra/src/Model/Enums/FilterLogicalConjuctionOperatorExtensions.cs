/*
 * Converts FilterLogicalConjuctionOperator to the proxy OperatorAndOrEnum and back with one
 * dictionary, so both directions read the same pairs.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
	public static class FilterLogicalConjuctionOperatorExtensions
	{

		public static GeneratedProxies._2019_09_20.OperatorAndOrEnum ToValsatraApi(this FilterLogicalConjuctionOperator inp) => _mappings[inp];

		/// <summary>
		/// The reverse lookup scans the pairs linearly and depends on every value being unique. An
		/// OperatorAndOrEnum that is not in the map makes First throw InvalidOperationException
		/// instead of returning a default.
		/// </summary>
		public static FilterLogicalConjuctionOperator ToLocalApi(this GeneratedProxies._2019_09_20.OperatorAndOrEnum inp)
			=> _mappings.First(kv => kv.Value == inp).Key;

		private static readonly Dictionary<FilterLogicalConjuctionOperator, GeneratedProxies._2019_09_20.OperatorAndOrEnum> _mappings
			= new Dictionary<FilterLogicalConjuctionOperator, GeneratedProxies._2019_09_20.OperatorAndOrEnum>
			{
				{ FilterLogicalConjuctionOperator.And,GeneratedProxies._2019_09_20.OperatorAndOrEnum.AND },
				{ FilterLogicalConjuctionOperator.Or, GeneratedProxies._2019_09_20.OperatorAndOrEnum.OR },
			};

	}
}
