/*
 * Drives the navigation buttons of one wizard step by combining the step's own hooks with a shared
 * StepsWizardHandler. The four availability flags are computed only in SetButtonsAvailability, so
 * they go stale until that method is called again. Each Request method first awaits the step's
 * matching On...Requested hook and forwards to the handler only when the hook returns true. Next
 * and finalization also require the step to be valid; previous and cancellation do not.
 */
using System;
using System.Threading.Tasks;

using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Service;
using FENLEVIA.WPF.Components.Interfaces.Components;

namespace FENLEVIA.WPF.Components.Components.Steps.StepButtons
{
	public class StepButtonsViewModel
		: ViewModelBase
	{
		private readonly StepsWizardHandler _stepsHandler;
		private readonly IWizardStep _context;

		/// <summary>
		/// Read from the step on every access. Bindings see a change only after
		/// NotifyIsContextValidChange is called.
		/// </summary>
		public bool IsContextValid => _context.IsValid;

		public bool IsNextStepAvailable { get; private set; }

		public bool IsPreviousStepAvailable { get; private set; }

		public bool IsCancellationAvailable { get; private set; }

		public bool IsFinalizationAvailable { get; private set; }

		public StepButtonsViewModel(
			BaseInjectionParameters p,
			StepsWizardHandler stepsHandler,
			IWizardStep context)
			: base(p)
		{
			_stepsHandler = stepsHandler
				?? throw new ArgumentNullException(nameof(stepsHandler));

			_context = context
				?? throw new ArgumentNullException(nameof(context));
		}

		public void SetButtonsAvailability()
		{
			IsNextStepAvailable = _stepsHandler.CheckHasNext(_context);
			IsPreviousStepAvailable = _stepsHandler.CheckHasPrevious(_context);
			IsCancellationAvailable = _stepsHandler.CheckCancellation(_context);
			IsFinalizationAvailable = _stepsHandler.CheckFinalization(_context);

			// An empty property name signals that all properties changed, refreshing the four
			// flags in one notification.
			NotifyOfPropertyChange(string.Empty);
		}

		public void NotifyIsContextValidChange()
		{
			NotifyOfPropertyChange(() => IsContextValid);
		}

		/// <summary>
		/// Returns false without awaiting the step's hook when the step is invalid. Returns false
		/// without calling the handler when the hook refuses. Otherwise returns the handler's
		/// result.
		/// </summary>
		public virtual async Task<bool> RequestNext()
		{
			if (!IsContextValid)
			{
				return false;
			}
			
			var valid = await _context.OnNextRequested();

			if (!valid)
			{
				return false;
			}
			
			return await _stepsHandler.RequestNextStep();
		}

		public virtual async Task<bool> RequestPrevious()
		{
			// Going back needs no valid step, so a step with invalid input can still be left
			// backwards if its hook agrees.
			var valid = await _context.OnPreviousRequested();

			if (!valid)
			{
				return false;
			}
			
			return await _stepsHandler.RequestPreviousStep();
		}

		public virtual async Task<bool> RequestFinalization()
		{
			if (!IsContextValid)
			{
				return false;
			}
			
			var valid = await _context.OnFinalizationRequested();

			if (!valid)
			{
				return false;
			}

			return await _stepsHandler.RequestFinalization();
		}

		/// <summary>
		/// Cancellation also skips the validity check, so only the step's hook and the handler
		/// decide.
		/// </summary>
		public virtual async Task<bool> RequestCancellation()
		{
			var valid = await _context.OnCancellationRequested();

			if (!valid)
			{
				return false;
			}

			return await _stepsHandler.RequestCancellation();
		}
	}
}
