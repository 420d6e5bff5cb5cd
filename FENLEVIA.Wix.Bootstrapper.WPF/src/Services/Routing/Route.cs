/*
 * A named, ordered list of steps; the constructor's order is the order a router walks them.
 */
using System.Collections.Generic;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing
{
	public class Route
	{
		public Route(string name, params Step[] steps)
		{
			Name = name;
			Steps = steps;
		}

		public string Name { get; private set; }

		public IEnumerable<Step> Steps { get; private set; }
	}
}
