/*
 * Turns a payer identifier kind into its translated label. Translations.Get runs on each call, and
 * a kind missing from the table throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Extensions
{
    public static class PayerIdExtensions
    {
        /// <summary>
        /// Only Nip, Pesel and Passport have entries.
        /// </summary>
        private static readonly Dictionary<PayerIdentifierKind, Func<string>> _mappings=new Dictionary<PayerIdentifierKind, Func<string>>()
        {
            [PayerIdentifierKind.Nip]=()=>Translations.Get("NipLabel"),
            [PayerIdentifierKind.Pesel]=()=>Translations.Get("PeselLabel"),
            [PayerIdentifierKind.Passport]=()=>Translations.Get("PassportLabel")
        };
        public static string ToReadableString(this PayerIdentifierKind column) => _mappings[column].Invoke();
    }
}
