/*
 * Maps IServiceRegisterer calls onto the MVVM Light SimpleIoc default container and
 * DispatcherHelper, so every registration lands in one process-wide container.
 */
using System;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Startup
{
	public class SimpleIocServiceRegisterer : IServiceRegisterer
	{
		public void InitializeDispatcher()
		{
			// Captures the current thread's dispatcher for later UI-thread calls, so it must run
			// on the UI thread before anything posts through DispatcherHelper.
			DispatcherHelper.Initialize();
		}

		public void Register<TClass>() where TClass : class
		{
			SimpleIoc.Default.Register<TClass>();
		}

		public void Register<TInterface, TClass>() where TInterface : class where TClass : class, TInterface
		{
			SimpleIoc.Default.Register<TInterface, TClass>();
		}

		public void Register<TInterface>(Func<TInterface> factory) where TInterface : class
		{
			SimpleIoc.Default.Register(factory);
		}

		public void Unregister<TInterface>() where TInterface : class
		{
			SimpleIoc.Default.Unregister<TInterface>();
		}

		public T Get<T>()
		{
			return SimpleIoc.Default.GetInstance<T>();
		}
	}
}
