/*
 * Thrown by IdentityTokenRequestor when no access token comes back; IdentityTokenCache catches it
 * and treats the refresh as failed.
 */
namespace EHR.Identity.Client.Exceptions
{
    using System;

    public class EhrTokenNotIssuedException : Exception
    {
        #region Constructors

        public EhrTokenNotIssuedException()
            : base()
        {
        }

        public EhrTokenNotIssuedException(string message)
            : base(message)
        {
        }

        #endregion Constructors
    }
}
