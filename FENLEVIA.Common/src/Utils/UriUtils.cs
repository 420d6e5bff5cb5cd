/*
 * String helpers for URIs. Combine appends path segments joined by single slashes through
 * UriBuilder. The prefix helpers strip any of the known scheme or network prefixes and put on the
 * one requested. The separator helpers add or remove one trailing slash.
 */
using System;

namespace FENLEVIA.Common.Utils
{
    public static class UriUtils
    {
        public const string Separator = "/";
        public const string LANPrefix = @"\\";
        public const string FilePrefix = "file://";
        public const string FTPPrefix = "ftp://";
        public const string SFTPPrefix = "sftp://";
        public const string HTTPPrefix = "http://";
        public const string HTTPSPrefix = "https://";

        public static string Combine(string uri, params string[] relativeUri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            // new Uri throws on relative or badly formed strings, so uri must be absolute.
            return Combine(new Uri(uri), relativeUri);
        }

        public static string Combine(Uri uri, params string[] relativeUriParts)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));

            UriBuilder builder = new UriBuilder(uri);
            // A null parts array appends nothing, and the base URI comes back in AbsoluteUri form.
            relativeUriParts?.ForEach(part =>
            {
                // Empty or whitespace parts throw, so they never produce an empty segment such as
                // "a//".
                if (part.IsNullOrWhiteSpace()) throw new Exception("Found not valid relative Uri part");

                // Trims one slash on each side before joining. For example, path "/a/" and part
                // "/b" become "/a" + "/" + "b" = "/a/b". A part such as "//b" still keeps one
                // leading slash.
                string uriPath = builder.Path.RemoveLastSeparator();
                var urlSlashSensitivePart = part.Left(1) == Separator ? part.CutLeft(1) : part;
                var finalUrlPath = "{0}{1}{2}".FormatArgs(uriPath, Separator, urlSlashSensitivePart);
                builder.Path = finalUrlPath;
            });
            // AbsoluteUri returns the escaped form, so a space in a part comes back as %20.
            return builder.Uri.AbsoluteUri;
        }

        public static string AddUriPrefix(this string uri, string prefix)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            if (prefix == null) throw new ArgumentNullException(nameof(prefix));

            uri = uri
                .RemoveUriPrefix(LANPrefix)
                .RemoveUriPrefix(FilePrefix)
                .RemoveUriPrefix(FTPPrefix)
                .RemoveUriPrefix(SFTPPrefix)
                .RemoveUriPrefix(HTTPPrefix)
                .RemoveUriPrefix(HTTPSPrefix);

            if (!uri.StartsWith(prefix))
                uri = prefix + uri;

            return uri;
        }
        public static string RemoveUriPrefix(this string uri, string prefix)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            if (prefix == null) throw new ArgumentNullException(nameof(prefix));

            uri = uri.TrimStart(prefix, true);

            return uri;
        }

        public static string AddLastSeparator(this string uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));

            // Adds at most one slash, so "a" becomes "a/" and "a/" is left as it is.
            if (!uri.EndsWith(Separator))
                uri += Separator;

            return uri;
        }
        public static string RemoveLastSeparator(this string uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));

            // Removes only one slash, so "a//" becomes "a/".
            if (uri.EndsWith(Separator))
                uri = uri.CutRight(1);

            return uri;
        }
    }
}
