/*
 * Converts RelativityDegree to two external code types, t_KodPokrOsZLA and the proxy
 * KodyPokrewienstwaEnumeracja, and back again, and also to a lowercase Polish label. Each target
 * has its own dictionary keyed by the local enum.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
	public static class RelativityDegreeExtensions
	{

		public static t_KodPokrOsZLA ToValsatraApi(this RelativityDegree degree) => _mappings[degree];

		/// <summary>
		/// Throws KeyNotFoundException for a degree missing from _stringMappings; Child gives
		/// "dziecko".
		/// </summary>
		public static string ToReadibleString(this RelativityDegree degree) => _stringMappings[degree];

		/// <summary>
		/// The compiler picks this overload by argument type. It scans _mappings and throws
		/// InvalidOperationException if no pair matches.
		/// </summary>
		public static RelativityDegree ToLocalApi(this t_KodPokrOsZLA degree) => _mappings.First(kv =>kv.Value == degree).Key;

		public static GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja ToValsatraProxyApi(this RelativityDegree degree) => _proxyMappings[degree];

		/// <summary>
		/// Does the same reverse scan over _proxyMappings; for example,
		/// KodyPokrewienstwaEnumeracja.Item2 yields Family.
		/// </summary>
		public static RelativityDegree ToLocalApi(this GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja degree) => _proxyMappings.First(kv =>kv.Value == degree).Key;

		private static readonly Dictionary<RelativityDegree, t_KodPokrOsZLA> _mappings
			= new Dictionary<RelativityDegree, t_KodPokrOsZLA>
			{
				{ RelativityDegree.Child,t_KodPokrOsZLA.Item1 },
				{ RelativityDegree.Family, t_KodPokrOsZLA.Item2 },
				{ RelativityDegree.Other, t_KodPokrOsZLA.Item3 }
			};

		private static readonly Dictionary<RelativityDegree, string> _stringMappings
			= new Dictionary<RelativityDegree, string>
			{
				{ RelativityDegree.Child, "dziecko" },
				{ RelativityDegree.Family, "rodzina" },
				{ RelativityDegree.Other, "inny" }
			};

		/// <summary>
		/// Kept in step with _mappings: both assign Item1, Item2 and Item3 to Child, Family and
		/// Other. This lets a code pass from one external type to the other through
		/// RelativityDegree.
		/// </summary>
		private static readonly Dictionary<RelativityDegree, GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja> _proxyMappings
			= new Dictionary<RelativityDegree, GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja>
			{
				{ RelativityDegree.Child,GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja.Item1 },
				{ RelativityDegree.Family, GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja.Item2 },
				{ RelativityDegree.Other, GeneratedProxies._2019_09_20.KodyPokrewienstwaEnumeracja.Item3 }
			};

		
	}
}
