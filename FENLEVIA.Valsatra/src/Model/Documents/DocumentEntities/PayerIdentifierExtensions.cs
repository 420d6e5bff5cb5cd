/*
 * Converts payer identifier kinds to the service's t_TypIdPlatZLA values and back, to display
 * labels, and from textual codes. It keeps three tables keyed by the same three kinds. Any kind
 * missing from a table makes that table's indexer throw KeyNotFoundException, so a new kind needs
 * an entry in all three.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public static class PayerIdentifierExtensions
    {
        private static readonly Dictionary<PayerIdentifierKind, t_TypIdPlatZLA> _mappings = new Dictionary<PayerIdentifierKind, t_TypIdPlatZLA>
        {
            { PayerIdentifierKind.Nip, t_TypIdPlatZLA.Item1 },
            { PayerIdentifierKind.Pesel, t_TypIdPlatZLA.Item2 },
            { PayerIdentifierKind.Passport, t_TypIdPlatZLA.Item3 }
        };

        private static readonly Dictionary<PayerIdentifierKind, string> _readibleStringMappings = new Dictionary<PayerIdentifierKind, string>
        {
            { PayerIdentifierKind.Nip, "NIP" },
            { PayerIdentifierKind.Pesel, "PESEL" },
            { PayerIdentifierKind.Passport, "PASZPORT" }
        };

        private static readonly Dictionary<PayerIdentifierKind, string> _stringMappings = new Dictionary<PayerIdentifierKind, string>
        {
            { PayerIdentifierKind.Nip, "1" },
            { PayerIdentifierKind.Pesel, "2" },
            { PayerIdentifierKind.Passport, "3" }
        };


        public static t_TypIdPlatZLA ToValsatraApi(this PayerIdentifierKind kind)
        {
            return _mappings[kind];
        }

        public static string ToReadibleString(this PayerIdentifierKind kind)
        {
            // Gives the label used by KedPayerIdentifier.ToString, for example "NIP" for Nip.
            return _readibleStringMappings[kind];
        }

        public static PayerIdentifierKind ToLocalApi(this t_TypIdPlatZLA kind)
        {
            // Linear scan. First throws InvalidOperationException when no entry holds the value.
            return _mappings.First(kv => kv.Value == kind).Key;
        }

        public static PayerIdentifierKind? ToLocalApiPayerIdType(this string kind)
        {
            if (string.IsNullOrEmpty(kind))
            {
                // Null here lets callers keep the kind unset.
                return null;
            }
            // The match is exact with no trimming, so "2" gives Pesel but " 2" gives the enum's
            // zero value. FirstOrDefault returns a default pair when nothing matches, so unknown
            // text yields that zero value rather than null.
            return _stringMappings.FirstOrDefault(kv => kv.Value == kind).Key;
        }
    }
}
