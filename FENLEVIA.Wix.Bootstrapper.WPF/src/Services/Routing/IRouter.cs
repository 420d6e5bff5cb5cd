/*
 * Contract that walks the steps of a Route given to Initialize, reporting step changes, the
 * route's end and an abort.
 */
using System;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing
{
	public interface IRouter
	{
		event EventHandler<Step> StepChanged;
		event EventHandler RouteEnded;
		event EventHandler RouteAborted;

		Step CurrentStep { get; }

		void Initialize(Route route);
		void GoToNextStep();
		void GoToPreviousStep();
		void Exit();
	}
}
