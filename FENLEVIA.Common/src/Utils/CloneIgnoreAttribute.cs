using System;

namespace FENLEVIA.Common.Utils
{
	/// <summary>
	/// Marks a property that ObjectUtils does not copy.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CloneIgnoreAttribute : Attribute
	{
	}
}
