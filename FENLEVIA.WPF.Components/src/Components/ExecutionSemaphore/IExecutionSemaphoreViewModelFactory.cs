/*
 * Factory contract for an ExecutionSemaphoreViewModel built around a task factory, with a delay
 * parameter that defaults to 500 and an optional change callback.
 */
using FENLEVIA.WPF.Components.Interfaces;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Components.ExecutionSemaphore
{
  public interface IExecutionSemaphoreViewModelFactory : IFactory
  {
    ExecutionSemaphoreViewModel Create(Func<Task> targetTaskFactory, int delay = 500, Action onValidatedValuesChanged = null);
  }

}
