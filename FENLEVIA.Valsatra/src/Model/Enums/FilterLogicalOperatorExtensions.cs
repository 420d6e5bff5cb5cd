/*
 * Translates filter comparison operators between the local FilterLogicalOperator enum and the
 * proxy OperatorEnum in both directions. A single nine-entry dictionary is read forward by key and
 * backward by scanning its values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
	public static class FilterLogicalOperatorExtensions
	{

		public static GeneratedProxies._2019_09_20.OperatorEnum ToValsatraApi(this FilterLogicalOperator inp) => _mappings[inp];

		/// <summary>
		/// Scans pairs in enumeration order and returns the first whose value matches. For example,
		/// OperatorEnum.contains yields FilterLogicalOperator.Contains, while an unmapped value
		/// throws InvalidOperationException from First.
		/// </summary>
		public static FilterLogicalOperator ToLocalApi(this GeneratedProxies._2019_09_20.OperatorEnum inp) 
			=> _mappings.First(kv=>kv.Value == inp).Key;

		/// <summary>
		/// Each proxy value appears once, which keeps ToLocalApi unambiguous. If a second key were
		/// added with an existing value, ToLocalApi would return whichever pair enumerates first.
		/// </summary>
		private static readonly Dictionary<FilterLogicalOperator, GeneratedProxies._2019_09_20.OperatorEnum> _mappings
			= new Dictionary<FilterLogicalOperator, GeneratedProxies._2019_09_20.OperatorEnum>
			{
				{ FilterLogicalOperator.EqualTo,GeneratedProxies._2019_09_20.OperatorEnum.equalTo },
				{ FilterLogicalOperator.IsNotEmpty, GeneratedProxies._2019_09_20.OperatorEnum.isNotEmpty },
				{ FilterLogicalOperator.LessThan, GeneratedProxies._2019_09_20.OperatorEnum.lessThan },
				{ FilterLogicalOperator.LessThanOrEqualTo, GeneratedProxies._2019_09_20.OperatorEnum.lessThanOrEqualTo },
				{ FilterLogicalOperator.LargerThan, GeneratedProxies._2019_09_20.OperatorEnum.largerThan },
				{ FilterLogicalOperator.LargerThanOrEqualTo, GeneratedProxies._2019_09_20.OperatorEnum.largerThanOrEqualTo },
				{ FilterLogicalOperator.Contains, GeneratedProxies._2019_09_20.OperatorEnum.contains },
				{ FilterLogicalOperator.StartsWith, GeneratedProxies._2019_09_20.OperatorEnum.startsWith },
				{ FilterLogicalOperator.IsEmpty, GeneratedProxies._2019_09_20.OperatorEnum.isEmpty },
			};
	}
}
