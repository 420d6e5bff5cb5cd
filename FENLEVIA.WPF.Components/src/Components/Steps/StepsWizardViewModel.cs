/*
 * Owns an ordered array of wizard steps and the current step. It builds the StepsWizardHandler
 * through which each step queries and requests navigation. The handler receives this class's
 * private checks and navigation methods as delegates, along with caller-supplied factories for
 * cancellation and finalization. Moving between steps first awaits the current step's
 * CheckCanLeave, then assigns Current, which deactivates the old step and activates the new one.
 * Disposal disposes every step.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Service;
using FENLEVIA.WPF.Components.Interfaces.Components;

namespace FENLEVIA.WPF.Components.Components.Steps
{
	public class StepsWizardViewModel
		: ValidatingViewModel
	{
		// privats 

		private IWizardStep _Current;

		// properties

		public IWizardStep[] WizardSteps { get; }

		public IWizardStep Current
		{
			get =>  _Current;
			set
			{
				// Comparison is by reference, so assigning the step that is already current
				// neither deactivates nor reactivates it.
				if (_Current != value)
				{
					_Current?.DeactivateStep();

					_Current = value;

					_Current?.ActivateStep();

					NotifyOfValidatedPropertyChange(() => Current);
				}
			}
		}

		/// <summary>
		/// With no current step, leaving is allowed.
		/// </summary>
		public Task<bool> CanLeave
			=> Current?.CheckCanLeave() ?? Task.FromResult(true);

		// construction and destruction

		public StepsWizardViewModel(
			BaseInjectionParameters p,
			IWizardStepMetadata[] wizardSteps,
			object container,
			Func<Task<bool>> requestCancellationTaskFactory,
			Func<Task<bool>> requestFinalizationTaskFactory,
			Action onValidatedValuesChanged = null)
			: base(p, onValidatedValuesChanged)
		{
			var handler = new StepsWizardHandler(
				container,
				HasNextElement,
				HasPreviousElement,
				CanCancel,
				CanFinalize,
				RequestNextStep,
				RequestPreviousStep,
				RequestStep,
				requestCancellationTaskFactory,
				requestFinalizationTaskFactory);

			// Steps are numbered from 1 in array order. Each receives the shared handler and a
			// callback that passes Current to NotifyInnerValidation, so a step's own validation
			// feeds this view model's validation.
			WizardSteps = wizardSteps.Select(
				(w, i) => w.CreateStep(
					i + 1,
					handler,
					() => NotifyInnerValidation(
						() => Current)))?.ToArray();

			// The first step becomes current; an empty array leaves Current null.
			ActivateStep(WizardSteps?.FirstOrDefault());
		}

		private bool CanFinalize(IWizardStep arg)
		{
			// The step argument is ignored. Finalization depends only on whether the current step
			// is the last one and IsValid is true.
			if (Current != WizardSteps.LastOrDefault())
			{
				return false;
			}

			if (!IsValid)
			{
				return false;
			}

			return true;
		}

		private bool CanCancel(IWizardStep arg) => true;

		private bool HasNextElement(IWizardStep step)
		{
			if (step is null || WizardSteps is null)
			{
				return false;
			}

			// A step that does not belong to this wizard has no neighbours.
			if (!WizardSteps.Contains(step))
			{
				return false;
			}

			var lastElement = WizardSteps.LastOrDefault();

			// Example: with three steps, the first and second have a next element and the third
			// does not.
			return step != lastElement;
		}

		private bool HasPreviousElement(IWizardStep step)
		{
			if (step is null || WizardSteps is null)
			{
				return false;
			}

			if (!WizardSteps.Contains(step))
			{
				return false;
			}

			var firstElement = WizardSteps.FirstOrDefault();

			return step != firstElement;
		}

		private async Task<bool> RequestNextStep()
		{
			var step = Current;

			if (step is null)
			{
				return false;
			}

			if (WizardSteps?.Any() != true)
			{
				return false;
			}

			if (!HasNextElement(step))
			{
				return false;
			}

			// HasNextElement has already ensured the step is present and not last, so the index is
			// in range. For example, the step at index 1 of 3 targets index 2.
			var currentIndex = Array.IndexOf(WizardSteps, step);
			var target = WizardSteps[currentIndex + 1];

			return await RequestStep(target);
		}

		private async Task<bool> RequestPreviousStep()
		{
			var step = Current;

			if (step is null)
			{
				return false;
			}

			if (WizardSteps?.Any() != true)
			{
				return false;
			}

			if (!HasPreviousElement(step))
			{
				return false;
			}

			// HasPreviousElement has already ensured the step is present and not first, so the
			// index minus 1 is at least 0.
			var currentIndex = Array.IndexOf(WizardSteps, step);
			var target = WizardSteps[currentIndex - 1];

			return await RequestStep(target);
		}

		private async Task<bool> RequestStep(IWizardStep target)
		{
			// The current step may veto leaving; in that case Current stays unchanged and false is
			// returned.
			var canLeave = await Current.CheckCanLeave();

			if (!canLeave)
			{
				return false;
			}

			await ActivateStep(target);

			return true;
		}

		/// <summary>
		/// Completes synchronously; the Task return type only lets RequestStep await it.
		/// </summary>
		private Task ActivateStep(IWizardStep wizardStep)
		{
			Current = wizardStep;

			return Task.FromResult(true);
		}

		protected override void OnDisposing()
		{
			WizardSteps?.DisposeAll();

			base.OnDisposing();
		}
	}
}
