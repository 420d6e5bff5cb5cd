/*
 * Spells an integer out in Polish words. The number is split into three-digit groups starting from
 * the lowest, and each group is rendered with its magnitude word in the grammatically matching
 * form. The groups are then reversed and joined, with runs of whitespace left by empty table
 * entries collapsed to single spaces. Negative numbers get a leading minus word, and zero has its
 * own word.
 */
using FENLEVIA.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;

namespace FENLEVIA.Common.Conversion
{
    public static class NumberToPolishTextConverter
    {
        static readonly string _minus = "minus";
        static readonly string _zero = "zero";

        /// <summary>
        /// Index 0 is empty in each digit table, so a zero digit contributes only spaces.
        /// </summary>
        static readonly string[] _singles = new string[]{"", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć"};
        static readonly string[] _teens = new string[]{"", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście"};
        static readonly string[] _tens = new string[]{"", "dziesięć", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt"};
        static readonly string[] _hundreds = new string[]{ "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset"};

        // http://pl.wikibooks.org/wiki/J%C4%99zyk_polski/Zapisy_s%C5%82ownie/Liczebniki_000
        static readonly string[,] _conjugations = new string[,]
        {
            { "", "", "" },
            { "tysiąc", "tysiące", "tysięcy" },
            { "milion", "miliony", "milionów" },
            { "miliard", "miliardy", "miliardów" },
            { "bilion", "biliony", "bilionow" },
            { "biliard", "biliardy", "biliardow" },
            { "trylion", "tryliony", "trylionow" },
        };

        public static string ConvertLong(long number) 
            => Convert(number);
        
        public static string Convert(BigInteger number)
        {
            if (number == 0) return _zero;
            if (number < 0) return _minus + " " + Convert(-number);
            string words = Split(number).Select((n, magnitude) => ConvertGroup(n, magnitude)).Reverse().ToArray().Map(x => string.Join(" ", x)).MapNull(x => Regex.Replace(x,@"\s+"," ")).Trim();
            return words;
        }

        /// <summary>
        /// Column 0 (singular) is used only for exactly 1. Numbers ending in 2 to 4 outside the
        /// teens get column 1, so 22 gives 1, while 12, 5 and 25 give 2.
        /// </summary>
        private static int GetConjugationKind(int number)
        {
            if (number == 1)
            {
                return 0;
            }
            if(new[]{2,3,4}.Contains(number % 10) && (number % 100) / 10 != 1)
            {
                return 1;
            }
            return 2;
        }

        private static string ConvertPart(int number)
        {
            var p1 = number % 10;
            var p2 = (number % 100) / 10;
            var p3 = number / 100;
            // The teens table covers 11 to 19; 10 falls through to the tens table because p1 is 0.
            // For example, 215 gives p3=2, p2=1 and p1=5, which becomes "dwieście piętnaście".
            if (p2 == 1 && p1 != 0)
            {
                return _hundreds[p3] + " " + _teens[p1];
            }
            return _hundreds[p3] + " " + _tens[p2] + " " + _singles[p1];
        }

        private static IEnumerable<int> Split(BigInteger number)
        {
            while (number != 0)
            {
                // Groups come out lowest first, so the index supplied by Select in Convert is the
                // magnitude.
                yield return (int)(number % 1000);
                number /= 1000;
            }
        }

        private static string ConvertGroup(int number, int magnitude)
        {
            var conjugation = _conjugations[magnitude, GetConjugationKind(number)];
            var prefix = ConvertPart(number);
            string words = null;
            // A zero group yields nothing, so no magnitude word appears for it. A lone 1 above the
            // units gives only the magnitude word, so 1000 becomes "tysiąc".
            if (number == 0)
            {
                words = "";
            }
            else if (number == 1 && magnitude != 0)
            {
                words = conjugation;
            }
            else
            {
                words = prefix + " " + conjugation;
            }
            return words;
        }
    }
}
