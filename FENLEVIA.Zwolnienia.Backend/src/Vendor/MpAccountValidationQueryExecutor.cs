using System;
using EHR.Identity.Client.Exceptions;
using FENLEVIA.Zwolnienia.API.Exceptions;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Interface;

namespace FENLEVIA.Zwolnienia.Backend.Vendor
{
    /// <summary>
    /// The account open in the FENLEVIA session is valid when the vendor's server accepts a call
    /// made with its identity token.
    /// </summary>
    public class MpAccountValidationQueryExecutor : GenericMpSessionAwareQueryExecutor<MpAccountValidationQuery, bool>
    {
        public MpAccountValidationQueryExecutor(MpAccountValidationQuery query, IMpSession mpSession)
            : base(query, mpSession)
        {
        }

        protected override bool OnExecuting(MpAccountValidationQuery query)
        {
            try
            {
                return CreateClient().Ping() != null;
            }
            catch (CantAuthorizeMpAccountException)
            {
                return false;
            }
            catch (EhrOnlineCommunicationException)
            {
                return false;
            }
            catch (AggregateException e) when (e.InnerException is EhrTokenNotIssuedException)
            {
                // The identity server refused to refresh the account's token.
                return false;
            }
        }
    }
}
