/*
 * A four-part version number, parsed from an "a.b.c.d" string and ordered part by part. Every
 * comparison operator, Equals and CompareTo go through Comparison, which puts null below any
 * instance and then compares Major, Minor, Release and Build in turn. The constructor throws on
 * malformed text, and FromVersionString wraps it to return null instead. The original text is kept
 * in VersionString and returned by ToString.
 */
using System;

namespace Mp.Zwolnienia.Versioning
{
    [Serializable]
    public class ValsatraVersion : IComparable
    {
        public int Major { get; }

        public int Minor { get; }

        public int Release { get; }

        public int Build { get; }

        /// <summary>
        /// The setter changes the text without reparsing, so ToString can differ from the numeric
        /// parts used for comparison.
        /// </summary>
        public string VersionString { get; set; }

        public string SanitizedVersionString => VersionString?.Replace(".", string.Empty);

        /// <summary>
        /// Leaves every part at zero and VersionString null.
        /// </summary>
        public ValsatraVersion()
        {
        }

        public ValsatraVersion(string versionString)
        {
            if(String.IsNullOrEmpty(versionString))
                throw new ArgumentNullException(nameof(versionString));
            VersionString = versionString;
            string[] versions = versionString.Split('.');
            if(versions.Length != 4)
                throw new InvalidOperationException("invalid versions string format. expected: x.x.x.x");
            // int.Parse throws on non-numeric or out-of-range parts; FromVersionString turns those
            // exceptions into null.
            Major = int.Parse(versions[0]);
            Minor = int.Parse(versions[1]);
            Release = int.Parse(versions[2]);
            Build = int.Parse(versions[3]);
        }

        public static bool operator <(ValsatraVersion v1, ValsatraVersion v2) => Comparison(v1, v2) < 0;

        public static bool operator >(ValsatraVersion v1, ValsatraVersion v2) => Comparison(v1, v2) > 0;

        /// <summary>
        /// Two nulls compare equal, so v == null works without throwing.
        /// </summary>
        public static bool operator ==(ValsatraVersion v1, ValsatraVersion v2) => Comparison(v1, v2) == 0;

        public static bool operator !=(ValsatraVersion v1, ValsatraVersion v2) => Comparison(v1, v2) != 0;

        public override bool Equals(Object obj)
        {
            if(!(obj is ValsatraVersion))
                return false;
            return this == (ValsatraVersion)obj;
        }

        public int CompareTo(Object obj)
        {
            // Any argument that is not a ValsatraVersion, null included, yields -1, which puts
            // this instance before it.
            if(!(obj is ValsatraVersion))
                return -1;
            return Comparison(this, (ValsatraVersion)obj);
        }

        public static bool operator <=(ValsatraVersion v1, ValsatraVersion v2) => Comparison(v1, v2) <= 0;

        public static bool operator >=(ValsatraVersion v1, ValsatraVersion v2) => Comparison(v1, v2) >= 0;

        public static int Comparison(ValsatraVersion v1, ValsatraVersion v2)
        {
            if(ReferenceEquals(v1, null) && ReferenceEquals(v2, null))
                return 0;
            if(ReferenceEquals(v1, null))
                return -1;
            if(ReferenceEquals(v2, null))
                return 1;
            if(v1.Major > v2.Major)
                return 1;
            if(v1.Major < v2.Major)
                return -1;
            if(v1.Minor > v2.Minor)
                return 1;
            if(v1.Minor < v2.Minor)
                return -1;
            if(v1.Release > v2.Release)
                return 1;
            if(v1.Release < v2.Release)
                return -1;
            if(v1.Build > v2.Build)
                return 1;
            if(v1.Build < v2.Build)
                return -1;
            return 0;
        }

        public override int GetHashCode()
        {
            // Hashes only the four numeric parts, in line with equality, which ignores
            // VersionString.
            int hashCode = -1980965285;
            hashCode = hashCode * -1521134295 + Major.GetHashCode();
            hashCode = hashCode * -1521134295 + Minor.GetHashCode();
            hashCode = hashCode * -1521134295 + Release.GetHashCode();
            hashCode = hashCode * -1521134295 + Build.GetHashCode();
            return hashCode;
        }

        public override string ToString() => VersionString;

        public static ValsatraVersion MinVersion => new ValsatraVersion("0.0.0.1");

        /// <summary>
        /// Every part is int.MaxValue, so no parsed version compares greater.
        /// </summary>
        public static ValsatraVersion MaxVersion => new ValsatraVersion($"{int.MaxValue}.{int.MaxValue}.{int.MaxValue}.{int.MaxValue}");

        public static ValsatraVersion FromVersionString(string versionString)
        {
            if(String.IsNullOrWhiteSpace(versionString))
                return null;
            try
            {
                return new ValsatraVersion(versionString);
            }
            catch
            {
                return null;
            }
        }
    }
}
