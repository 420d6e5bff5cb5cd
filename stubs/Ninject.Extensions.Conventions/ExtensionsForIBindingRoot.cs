// Stand-in for Ninject.Extensions.Conventions: the entry point of the convention scans.
using System;
using Ninject.Syntax;

namespace Ninject.Extensions.Conventions
{
    public static class ExtensionsForIBindingRoot
    {
        /// <summary>
        /// Runs the scan described by config and binds what it selects.
        /// </summary>
        public static void Bind(this IBindingRoot kernel, Action<IFromSyntax> config)
        {
            var syntax = new ConventionSyntax(kernel);
            config(syntax);
            syntax.CreateBindings();
        }
    }
}
