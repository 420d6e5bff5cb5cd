using System;
using System.Linq;

namespace FENLEVIA.Valsatra.Signature.Service
{
    /// <summary>
    /// Makes ids usable as XML node ids: the prefix followed by random letters and digits, length
    /// characters in all.
    /// </summary>
    public class XmlNodeIdGenerator
    {
        private const string Chars = "abcdefghijklmnopqrstuvwxyz0123456789";
        private static readonly Random _random = new Random();

        public string Generate(string prefix, int length)
        {
            prefix = prefix ?? string.Empty;
            lock (_random)
            {
                return prefix + new string(Enumerable.Range(0, Math.Max(0, length - prefix.Length))
                    .Select(_ => Chars[_random.Next(Chars.Length)]).ToArray());
            }
        }
    }
}
