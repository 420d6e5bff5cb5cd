/*
 * Contract deciding from a leave start date whether a backward reason is needed.
 */
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IWillNeedBackwardReasonForDateProvider
    {
        bool Determine(DateTime leaveFrom);
    }
}
