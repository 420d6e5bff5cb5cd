/*
 * Gives the same sliced countdown as the parameterless delayed runner, but carries one value from
 * StartAsync through every tick to the action and the executed callback. Each StartAsync call
 * stores a new ticket, so a later start with a different parameter cancels the earlier countdown,
 * and only the latest value reaches the action. StopAsync resets progress to 0, reports it and
 * clears the ticket.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Helpers.Services
{
    public class ParametrizedDelayed<T>: IDisposable
    {
        private readonly int _timeQuantSize;
        private readonly int _delay;

        private string _ticket;

        private Func<T, Task> _targetTaskFactory;
        private Action<int> _progressChangedCallback;
        private Action<T> _executedCallback;

        private int _progress;

        public ParametrizedDelayed
        (
            Func<T, Task> targetTaskFactory,
            Action<int> progressChangedCallback,
            Action<T> executedCallback = null,
            int delay = 500,
            int timeQuantSize = 100
        )
        {
            _executedCallback = executedCallback;
            _targetTaskFactory = targetTaskFactory;
            _progressChangedCallback = progressChangedCallback;

            _delay = Math.Max(1, delay);
            _timeQuantSize = Math.Max(1, timeQuantSize);
        }

        /// <summary>
        /// The ticket is assigned before the loop starts, so any loop already running sees a
        /// mismatch after its current slice and returns.
        /// </summary>
        public async Task StartAsync(T parameter) => await Start(_ticket = Guid.NewGuid().ToString(), parameter);

        public async Task StopAsync()
        {
            _progress = 0;
            OnProgressChanged();
            _ticket = null;
        }

        private async Task Start(string ticket, T parameter)
        {
            _progress = 0;
            OnProgressChanged();

            await Tick(ticket, parameter);
        }

        private async Task<bool> Tick(string ticket, T parameter)
        {
            await Task.Delay(_timeQuantSize);

            // A stop, a restart or a finished run has replaced the ticket, so this loop ends
            // without adding progress.
            if (_ticket != ticket) return false;

            _progress += _timeQuantSize;
            OnProgressChanged();

            if (_progress >= _delay)
                await ExecuteAsync(ticket, parameter);

            return await Tick(ticket, parameter);
        }

        private void OnProgressChanged()
        {
            var percentage = (int) ((double) _progress / _delay * 100);
            _progressChangedCallback?.Invoke(percentage);
        }

        /// <summary>
        /// The ticket is checked again here, then the run is stopped before the action is awaited,
        /// so later ticks of this loop exit instead of running the action twice.
        /// </summary>
        private async Task ExecuteAsync(string ticket, T parameter)
        {
            if (_ticket != ticket) return;
            await StopAsync();
            await _targetTaskFactory(parameter);
            _executedCallback?.Invoke(parameter);
        }

        public void Dispose()
        {
            StopAsync();
            _targetTaskFactory = null;
            _progressChangedCallback = null;

        }
    }
}
