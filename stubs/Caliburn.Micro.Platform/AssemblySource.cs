// Stands in for Caliburn.Micro's AssemblySource (platform part): the assemblies the bootstrapper selects,
// searched for views.
using System.Collections.Generic;
using System.Reflection;

namespace Caliburn.Micro
{
    public static class AssemblySource
    {
        public static readonly List<Assembly> Instance = new List<Assembly>();
    }
}
