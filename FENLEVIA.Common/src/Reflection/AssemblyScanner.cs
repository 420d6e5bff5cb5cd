/*
 * Collects every type in the given assemblies that is assignable to T, which includes T itself,
 * interfaces and abstract types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FENLEVIA.Common.Reflection
{
	public class AssemblyScanner
	{
		public IEnumerable<Type> Scan<T>(params Assembly[] assemblies)
		{
			var baseType = typeof(T);
			var definedTypes = new List<Type>();
			foreach (var assembly in assemblies)
			{
				definedTypes.AddRange(assembly.GetTypes().Where(t => baseType.IsAssignableFrom(t)));
			}
			return definedTypes;
		}
	}
}
