/*
 * Takes one start date and answers with a bool.
 */
using System;

namespace FENLEVIA.Zwolnienia.API.Queries
{
	public class WillNeedReasonBasedOnDateQuery : ICqrsQuery<bool>
	{
		public DateTime From { get; }

		public WillNeedReasonBasedOnDateQuery(DateTime from)
		{
			From = from;
		}
	}
}
