/*
 * Exception with no message or data, so its type alone identifies the failure.
 */
using System;

namespace FENLEVIA.Zwolnienia.API.Exceptions
{
    public class CantAuthorizeMpAccountException : Exception
    {
        public CantAuthorizeMpAccountException()
        {
            
        }
    }
}
