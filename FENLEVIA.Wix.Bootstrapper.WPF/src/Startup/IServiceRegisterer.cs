/*
 * Contract over a dependency container: registers classes, interface-to-class mappings or
 * factories, resolves instances with Get, and initializes a dispatcher.
 */
using System;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Startup
{
	public interface IServiceRegisterer
	{
		void InitializeDispatcher();
		void Register<TClass>() where TClass : class;
		void Register<TInterface, TClass>() where TInterface : class where TClass : class, TInterface;
		void Register<TInterface>(Func<TInterface> factory) where TInterface : class;
		T Get<T>();
	}
}
