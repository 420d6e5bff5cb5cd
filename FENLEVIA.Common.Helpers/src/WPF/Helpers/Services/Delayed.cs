/*
 * Runs an async action once a delay has passed, counting the delay down in fixed time slices and
 * reporting progress as a percentage. StartAsync stores a fresh ticket and starts a recursive tick
 * loop that waits one slice per call. The loop checks the shared ticket after every wait, so a
 * restart or a stop ends any older loop at its next check. This makes repeated starts act as a
 * debounce.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Helpers.Services
{
    public class Delayed: IDisposable
    {
        private readonly int _timeQuantSize;
        private readonly int _delay;

        private string _ticket;

        private Func<Task> _targetTaskFactory;
        private Action<int> _progressChangedCallback;
        private Action _executedCallback;

        private int _progress;

        public Delayed
        (
            Func<Task> targetTaskFactory,
            Action<int> progressChangedCallback,
            Action executedCallback = null,
            int delay = 500,
            int timeQuantSize = 100
        )
        {
            _executedCallback = executedCallback;
            _targetTaskFactory = targetTaskFactory;
            _progressChangedCallback = progressChangedCallback;

            // Both values are clamped to at least 1, so the percentage division and the tick
            // advance stay positive.
            _delay = Math.Max(1, delay);
            _timeQuantSize = Math.Max(1, timeQuantSize);
        }

        public async Task StartAsync() => await Start(_ticket = Guid.NewGuid().ToString());

        public async Task StopAsync()
        {
            _progress = 0;
            OnProgressChanged();
            _ticket = null;
        }

        private async Task Start(string ticket)
        {
            _progress = 0;
            OnProgressChanged();

            await Tick(ticket);
        }

        private async Task<bool> Tick(string ticket)
        {
            await Task.Delay(_timeQuantSize);

            if (_ticket != ticket) return false;

            _progress += _timeQuantSize;
            OnProgressChanged();

            // With delay 500 and slice 100, the callback sees 0, 20, 40, 60, 80 and 100, then 0
            // from StopAsync. A delay that is not a multiple of the slice overshoots: 250 with 100
            // reports 40, 80, then 120.
            if (_progress >= _delay)
                await ExecuteAsync(ticket);

            // After execution the ticket is null, so this call returns false after one more slice.
            return await Tick(ticket);
        }

        private void OnProgressChanged()
        {
            var percentage = (int) ((double) _progress / _delay * 100);
            _progressChangedCallback?.Invoke(percentage);
        }

        private async Task ExecuteAsync(string ticket)
        {
            if (_ticket != ticket) return;
            await StopAsync();
            await _targetTaskFactory();
            _executedCallback?.Invoke();
        }

        public void Dispose()
        {
            StopAsync();
            _targetTaskFactory = null;
            _progressChangedCallback = null;

        }
    }
}
