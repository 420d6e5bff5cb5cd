/*
 * Walks a route's steps by index. It raises events when the current step changes, when moving past
 * the last step, and on exit. A step whose view model is runnable is started when reached at
 * Initialize or by moving forward, but not when returned to.
 */
using System;
using System.Linq;

using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps;
using GalaSoft.MvvmLight.Threading;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing
{
	public class StandardRouter : IRouter
	{
		private int _currentStepIndex;

		public event EventHandler<Step> StepChanged;
		public event EventHandler RouteEnded;
		public event EventHandler RouteAborted;

		public void Initialize(Route route)
		{
			Route = route;

			RunCurrentStepIfRunnable();
		}

		public Route Route { get; private set; }

		public Step CurrentStep => GetStep(_currentStepIndex);

		public void GoToNextStep()
		{ 
			// Once the route has ended, the index sits one past the last step and further calls
			// return here. For example, with three steps, index 2 moves to 3, CurrentStep becomes
			// null, and RouteEnded fires.
			if (CurrentStep == null)
				return;

			_currentStepIndex++;
			if (CurrentStep != null)
			{
				RaiseStepChanged(CurrentStep);
				RunCurrentStepIfRunnable();
			}
			else
			{
				RaiseRouteEnded();
			}
		}

		public void GoToPreviousStep()
		{
			if (_currentStepIndex <= 0)
				return;

			_currentStepIndex--;

			RaiseStepChanged(CurrentStep);
		}

		public void Exit()
		{
			RaiseRouteAborted();
		}

		private void RunCurrentStepIfRunnable()
		{
			var runnableViewModel = CurrentStep?.ViewModel as IRunnableStepViewModel;
			if (runnableViewModel != null)
				runnableViewModel.RunStep();
		}

		private Step GetStep(int index)
		{
			if (index < 0 || index >= Route.Steps.Count())
			{
				return null;
			}

			return Route.Steps.Skip(index).FirstOrDefault();
		}

		private void RaiseStepChanged(Step currentStep)
		{
			StepChanged?.Invoke(this, currentStep);
		}

		private void RaiseRouteEnded()
		{
			RouteEnded?.Invoke(this, EventArgs.Empty);
		}

		private void RaiseRouteAborted()
		{
			// Aborts are posted to the UI thread through DispatcherHelper, which needs
			// InitializeDispatcher to have run. RouteEnded, by contrast, fires on the calling
			// thread.
			DispatcherHelper.CheckBeginInvokeOnUI(() => { RouteAborted?.Invoke(this, EventArgs.Empty); });
		}
	}
}
