/*
 * Declares an attribute with no members, serving only as a marker.
 */
using System;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public class NotValidated : Attribute
    {
    }
}
