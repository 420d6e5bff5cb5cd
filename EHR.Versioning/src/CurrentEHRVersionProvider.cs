using System.Reflection;

namespace EHR.Versioning
{
    /// <summary>
    /// Provides the version of the current EHR assembly.
    /// </summary>
    public static class CurrentEhrVersionProvider
    {
        /// <summary>
        /// Falls back to MinVersion when the assembly is not found or its version has no positive
        /// part, so callers never get null.
        /// </summary>
        public static EhrVersion CurrentEhrVersion => Assembly.GetAssembly(typeof(EhrVersion))?.GetName().Version.ToEhrVersion() ?? EhrVersion.MinVersion;
    }
}
