/*
 * Maps the document type Copy or Original to its translated label, fetched on each call; any other
 * value throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Extensions
{
    public static class ZusZlaDocumentTypeExtensions
    {
        private static readonly Dictionary<ZusZlaDocumentType, Func<string>> _mappings=new Dictionary<ZusZlaDocumentType, Func<string>>()
        {
            [ZusZlaDocumentType.Copy]=()=>Translations.Get("CopyLabel"),
            [ZusZlaDocumentType.Original]=()=>Translations.Get("OriginalLabel")
        };
        public static string ToReadableString(this ZusZlaDocumentType column) => _mappings[column].Invoke();
    }
}
