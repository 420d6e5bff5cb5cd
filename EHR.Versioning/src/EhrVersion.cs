using System;

namespace EHR.Versioning
{
    /// <summary>
    /// Represents a version count of an EHR release.
    /// </summary>
    [Serializable()]
    public class EhrVersion : IComparable
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Release { get; set; }
        public int Build { get; set; }

        public string VersionString { get; set; }
        public string SanitizedVersionString => VersionString?.Replace(".", string.Empty);

        /// <summary>
        /// Parameterless constructor leaves all parts at zero and VersionString null.
        /// </summary>
        public EhrVersion() { }

        /// <summary>
        /// Creates an instance of EhrVersion.
        /// </summary>
        /// <exception cref="InvalidOperationException"><c>versionString</c> has to be in format "x.x.x.x"</exception>
        public EhrVersion(string versionString)
        {
            // A whitespace-only string passes this check and then fails on the split or the
            // parsing.
            if (string.IsNullOrEmpty(versionString))
            {
                throw new ArgumentNullException(nameof(versionString));
            }

            VersionString = versionString;

            // Exactly four dot-separated parts are required; "1.2.3" and "1.2.3.4.5" both throw.
            var splitted = versionString.Split('.');
            if (splitted.Length != 4)
            {
                throw new InvalidOperationException("invalid versions string format. expected: x.x.x.x");
            }

            // int.Parse throws FormatException or OverflowException on non-numeric or out-of-range
            // parts, after VersionString has already been assigned.
            Major = int.Parse(splitted[0]);
            Minor = int.Parse(splitted[1]);
            Release = int.Parse(splitted[2]);
            Build = int.Parse(splitted[3]);
        }

        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 1.2.3.4 &lt; 2.1.3.4 &lt; 2.2.3.4 &lt; 2.2.3.5
        /// </summary>
        /// <returns>true if v1 is a lesser version than v2</returns>
        public static bool operator <(EhrVersion v1, EhrVersion v2) => Comparison(v1, v2) < 0;
        
        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 2.1.3.5 &gt; 2.1.3.4 &gt; 2.1.2.4 &gt; 2.0.2.4
        /// </summary>
        /// <returns>true if v1 is a greater version than v2</returns>
        public static bool operator >(EhrVersion v1, EhrVersion v2) => Comparison(v1, v2) > 0;
        
        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 2.1.3.4 == 2.1.3.4
        /// </summary>
        /// <returns>true if v1 is the same version as v2</returns>
        public static bool operator ==(EhrVersion v1, EhrVersion v2) => Comparison(v1, v2) == 0;

        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 2.1.3.4 == 2.1.3.4
        /// </summary>
        /// <returns>true if v1 is the same version as v2</returns>
        public static bool operator !=(EhrVersion v1, EhrVersion v2) => Comparison(v1, v2) != 0;

        public override bool Equals(object obj)
        {
            if (!(obj is EhrVersion))
            {
                return false;
            }

            return this == (EhrVersion)obj;
        }

        /// <summary>
        /// Any non-EhrVersion, including null, sorts as greater than this instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is EhrVersion))
            {
                return -1;
            }

            return Comparison(this, (EhrVersion) obj);
        }

        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 1.2.3.4 &lt;= 2.1.3.4 &lt;= 2.2.3.4 &lt;= 2.2.3.5
        /// </summary>
        /// <returns>true if v1 is a lesser or the same version as v2</returns>
        public static bool operator <=(EhrVersion v1, EhrVersion v2) => Comparison(v1, v2) <= 0;

        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 2.1.3.5 &gt;= 2.1.3.4 &gt;= 2.1.2.4 &gt;= 2.0.2.4
        /// </summary>
        /// <returns>true if v1 is a greater or the same version as v2</returns>
        public static bool operator >=(EhrVersion v1, EhrVersion v2) => Comparison(v1, v2) >= 0;

        /// <summary>
        /// Compares two <c>EhrVersion</c>'s by [major.minor.release.build], eg. 2.1.3.4 == 2.1.3.4
        /// </summary>
        /// <returns>
        /// -1 if v1 lesser than v2
        /// 0 if v1 equals v2
        /// 1 if v1 greater than v2
        /// </returns>
        public static int Comparison(EhrVersion v1, EhrVersion v2)
        {
            // The casts to object avoid calling the overloaded == and recursing forever; null
            // sorts below any instance and equals another null.
            if ((object)v1 == null && (object)v2 == null)
            {
                return 0;
            }

            if ((object)v1 == null)
            {
                return -1;
            }

            if ((object)v2 == null)
            {
                return 1;
            }

            if (v1.Major > v2.Major)
            {
                return 1;
            }

            if (v1.Major < v2.Major)
            {
                return -1;
            }

            if (v1.Minor > v2.Minor)
            {
                return 1;
            }

            if (v1.Minor < v2.Minor)
            {
                return -1;
            }

            if (v1.Release > v2.Release)
            {
                return 1;
            }

            if (v1.Release < v2.Release)
            {
                return -1;
            }

            if (v1.Build > v2.Build)
            {
                return 1;
            }

            if (v1.Build < v2.Build)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Hashes the same four parts that equality compares, so equal versions hash alike; the
        /// multiplications may wrap, which is harmless when overflow checking is off.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1980965285;
            hashCode = hashCode * -1521134295 + Major.GetHashCode();
            hashCode = hashCode * -1521134295 + Minor.GetHashCode();
            hashCode = hashCode * -1521134295 + Release.GetHashCode();
            hashCode = hashCode * -1521134295 + Build.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Returns null for an instance made by the parameterless constructor.
        /// </summary>
        public override string ToString() => VersionString;

        /// <summary>
        /// Gets an instance of <c>EhrVersion</c> with the minimum possible valid version.
        /// </summary>
        public static EhrVersion MinVersion => new EhrVersion("0.0.0.1");

        /// <summary>
        /// Gets an instance of <c>EhrVersion</c> with the maximum possible valid version.
        /// </summary>
        public static EhrVersion MaxVersion => new EhrVersion($"{int.MaxValue}.{int.MaxValue}.{int.MaxValue}.{int.MaxValue}");

        /// <summary>
        /// Returns null instead of throwing for empty, malformed or out-of-range input.
        /// </summary>
        public static EhrVersion FromVersionString(string versionString)
        {
            if (string.IsNullOrWhiteSpace(versionString))
            {
                return null;
            }

            try
            {
                return new EhrVersion(versionString);
            }
            catch
            {
                return null;
            }
        }
    }
}
