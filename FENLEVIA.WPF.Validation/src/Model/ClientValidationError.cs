/*
 * Error values shown to the UI; the inner variant is a fixed "-" marker that stands for errors
 * inside a child host.
 */
using System;

namespace FENLEVIA.WPF.Validation.Model
{
    public class ClientInnerValidationError : ClientValidationError
    {
        public ClientInnerValidationError() : base("-")
        {
        }
    }

    public class ClientValidationError
    {
        public Boolean IsError => true;
        public String Message { get; }

        public ClientValidationError(String message)
        {
            this.Message = message;
        }

        public ClientValidationError(String owner, ClientValidationError innerError)
        {
            // For example, owner "Address" and inner message "Required" give "Address: Required".
            this.Message = owner + ": " + innerError.Message;
        }

        public override String ToString()
        {
            return Message;
        }
    }
}
