/*
 * String helpers for versions: conversion returns null instead of throwing on bad input, and the
 * validity check rejects blank strings before testing for four groups of digits.
 */
using System;
using System.Text.RegularExpressions;

namespace Mp.Zwolnienia.Versioning
{
    public static class StringExtensions
    {
        public static ValsatraVersion ToValsatraVersion(this string str)
        {
            return ValsatraVersion.FromVersionString(str);
        }

        public static bool IsValidValsatraVersionString(this string str)
        {
            if(String.IsNullOrWhiteSpace(str))
                return false;
            var regex = new Regex(@"[0-9]+.[0-9]+.[0-9]+.[0-9]+");
            return regex.IsMatch(str);
        }
    }
}
