/*
 * Exception with no message, so callers can tell it apart only by its type.
 */
using System;

namespace FENLEVIA.Zwolnienia.API.Exceptions
{
    public class UserNotFoundException : Exception
    {
        public UserNotFoundException()
        {
            
        }
    }
}
