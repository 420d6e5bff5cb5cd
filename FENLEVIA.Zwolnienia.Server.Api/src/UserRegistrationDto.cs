/*
 * Holds a registration date plus a display string in the current culture's short "g" format.
 */
using System;

namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class UserRegistrationDto
    {
        public DateTime RegistrationDate { get; set; }

        public string RegistrationDateDisplay => RegistrationDate.ToString("g");
    }
}
