// Stand-in for Ninject.Extensions.Conventions: collects what a scan names and, when its
// configuration has run, makes the bindings by reflection through Ninject and
// Ninject.Extensions.Factory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Extensions.Factory;
using Ninject.Syntax;

namespace Ninject.Extensions.Conventions
{
    internal class ConventionSyntax : IFromSyntax, ISelectSyntax, IJoinFilterWhereExcludeIncludeBindSyntax, IConfigureSyntax
    {
        private readonly IBindingRoot _bindingRoot;
        private readonly List<Assembly> _assemblies = new List<Assembly>();
        private readonly List<Type> _baseTypes = new List<Type>();
        private readonly List<ConfigurationAction> _configurations = new List<ConfigurationAction>();
        private Func<Type, bool> _selector;
        private Func<IBindingRoot, Type, IBindingWhenInNamedWithOrOnSyntax<object>> _generator;

        public ConventionSyntax(IBindingRoot bindingRoot)
        {
            _bindingRoot = bindingRoot;
        }

        public ISelectSyntax From(params Assembly[] assemblies)
        {
            _assemblies.AddRange(assemblies);
            return this;
        }

        public IJoinFilterWhereExcludeIncludeBindSyntax SelectAllClasses()
        {
            _selector = t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters;
            return this;
        }

        public IJoinFilterWhereExcludeIncludeBindSyntax SelectAllInterfaces()
        {
            _selector = t => t.IsInterface;
            return this;
        }

        public IJoinFilterWhereExcludeIncludeBindSyntax InheritedFrom<T>()
        {
            _baseTypes.Add(typeof(T));
            return this;
        }

        public IConfigureSyntax BindAllInterfaces()
        {
            _generator = (root, type) =>
            {
                var interfaces = type.GetInterfaces();
                return interfaces.Length == 0 ? null : root.Bind(interfaces).To(type);
            };
            return this;
        }

        public IConfigureSyntax BindToFactory()
        {
            _generator = (root, type) => root.Bind(type).ToFactory(type);
            return this;
        }

        public void Configure(ConfigurationAction configuration)
        {
            _configurations.Add(configuration);
        }

        /// <summary>
        /// Makes one binding per selected type, then runs the configurations on it.
        /// </summary>
        internal void CreateBindings()
        {
            if (_selector == null || _generator == null)
                return;

            var types = _assemblies
                .Distinct()
                .SelectMany(a => a.GetExportedTypes())
                .Where(_selector)
                .Where(t => _baseTypes.All(b => b != t && b.IsAssignableFrom(t)));

            foreach (var type in types)
            {
                var binding = _generator(_bindingRoot, type);
                if (binding == null)
                    continue;

                foreach (var configuration in _configurations)
                    configuration(binding);
            }
        }
    }
}
