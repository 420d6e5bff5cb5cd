/*
 * Turns an MM code document into a searchable collection. FlattenDocument walks the code tree
 * depth-first and keeps only leaves. ToTextSearchCollection maps each leaf through the caller's
 * parser and adds the result to a new TextSearchCollection built with no search properties.
 */
using FENLEVIA.Common.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Classifications.MMCodes
{
    public static class MMDocumentExtensions
    {
        public static TextSearchCollection<T> ToTextSearchCollection<T>(this MMDocument doc, Func<MMCode, T> parserFunc)
        {
            var result = new TextSearchCollection<T>();
            // A null document gives an empty collection instead of reaching FlattenDocument.
            if (doc != null)
            {
                foreach(var item in FlattenDocument(doc))
                {
                    result.Add(parserFunc(item));
                }
            }
            return result;
        }
        public static IEnumerable<MMCode> FlattenDocument(this MMDocument doc)
        {
            var l = new List<MMCode>();
            foreach(var c in doc.Codes)
            {
                FlattenCode(c, l);
            }
            return l;
        }
        private static void FlattenCode(MMCode code, List<MMCode> list)
        {
            // A node with children is replaced by its leaves, so a code that has subcodes never
            // appears itself. Example: A{B, C{D}} yields B, D in that order.
            if (code.Codes.Any())
            {
                foreach (var c in code.Codes)
                {
                    FlattenCode(c, list);
                }
            }
            else
            {
                list.Add(code);
            }
        }
    }
}
