/*
 * Validates the certificate the owner is building, without storing the template itself. Each run
 * fetches the template through the callback, extracts packets from it, flattens them into
 * individual certificates and passes those to the local validator. It then publishes the valid
 * results, the errors, the overall local-validity flag and whether any packet carries a backward
 * certificate, and finally reports the validity flag to the owner. StartAsync runs ValidateLocally
 * through the execution semaphore, while ValidateLocally can also be awaited directly when the
 * caller needs the result. Disposal clears both callbacks and disposes the semaphore.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Validators;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.ExecutionSemaphore;
using FENLEVIA.WPF.Validation.API;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaValidation
{
    public class ZlaValidationViewModel : ValidatingViewModel
    {
        private KedZlaPacket[] _ZlaPackets;
        private ZlaValidationResult[] _ValidZlas;
        private ZlaValidationEntry[] _ValidationErrors;
        private bool _NeedsBackwardReason;
        private bool _IsValidLocally;
        private Func<KedZlaTemplate> _getTemplateCallback;
        private readonly IZlaValidator _zlaValidator;
        private readonly IKedZlaCollectionFromKedZlaTemplateExtractor _zlaCollectionExtractor;
        private Action<bool> _onValidationStateChangedCallback;
        /// <summary>
        /// Read by the owner when issuing, so it holds the packets from the most recent run.
        /// </summary>
        public KedZlaPacket[] ZlaPackets
        {
            get { return _ZlaPackets; }
            set
            {
                if (_ZlaPackets != value)
                {
                    _ZlaPackets = value;
                    NotifyOfPropertyChange(() => ZlaPackets);
                }
            }
        }
        
        /// <summary>
        /// Zero when there are no results yet. The ValidZlas setter raises this change too, because
        /// the count has no setter of its own.
        /// </summary>
        public int ValidZlasCount { get { return this.ValidZlas?.Length ?? 0; } }

        public ZlaValidationResult[] ValidZlas
        {
            get { return _ValidZlas; }
            set
            {
                // Arrays compare by reference, so a new array with the same contents still raises
                // notifications.
                if (_ValidZlas != value)
                {
                    _ValidZlas = value;
                    NotifyOfPropertyChange(() => ValidZlas);
                    NotifyOfPropertyChange(() => ValidZlasCount);
                }
            }
        }

        public ZlaValidationEntry[] ValidationErrors
        {
            get { return _ValidationErrors; }
            set
            {
                if (_ValidationErrors != value)
                {
                    _ValidationErrors = value;
                    NotifyOfPropertyChange(() => ValidationErrors);
                }
            }
        }

        public bool NeedsBackwardReason
        {
            get { return _NeedsBackwardReason; }
            set
            {
                if (_NeedsBackwardReason != value)
                {
                    _NeedsBackwardReason = value;
                    NotifyOfPropertyChange(() => NeedsBackwardReason);
                }
            }
        }

        public bool IsValidLocally
        {
            get { return _IsValidLocally; }
            set
            {
                if (_IsValidLocally != value)
                {
                    _IsValidLocally = value;
                    NotifyOfPropertyChange(() => IsValidLocally);
                }
            }
        }

        public ExecutionSemaphoreViewModel ValidationSemaphore { get; }
        public ZlaValidationViewModel(BaseInjectionParameters p, IExecutionSemaphoreViewModelFactory semaphoreFactory, IZlaValidator zlaValidator, 
            IKedZlaCollectionFromKedZlaTemplateExtractor zlaCollectionExtractor, Func<KedZlaTemplate> getTemplateCallback, 
            Action<bool> onValidationStateChangedCallback) : base(p)
        {
            _zlaValidator = zlaValidator;
            _zlaCollectionExtractor = zlaCollectionExtractor;
            _getTemplateCallback = getTemplateCallback;
            _onValidationStateChangedCallback = onValidationStateChangedCallback;
            // ValidateLocally is the work the semaphore runs when StartAsync is called.
            this.ValidationSemaphore = semaphoreFactory.Create(ValidateLocally, 500);
        }

        public Task StartAsync()
        {
            return this.ValidationSemaphore.StartAsync();
        }
        public async Task<bool> ValidateLocally()
        {
            this.ZlaPackets = await _e.ExecuteAsync(() => _zlaCollectionExtractor.Extract(this.GetTemplate()));
            var c = await _e.ExecuteAsync(() => _zlaValidator.ValidateLocally(Flatten(ZlaPackets)));
            this.ValidZlas = c?.ValidZlas;
            this.ValidationErrors = c?.Errors;
            // True only when the error array is non-null and empty and at least one certificate is
            // valid. Empty errors with two valid results give true. Null errors give false, and so
            // does an empty error array with null results.
            this.IsValidLocally = (ValidationErrors?.Any() ?? true) == false && (ValidZlas?.Any() ?? false);
            this.NeedsBackwardReason = DetermineIfNeedsBackwardReason();
            // Called after every property above is set, so an owner that reads NeedsBackwardReason
            // inside the callback sees this run's value.
            _onValidationStateChangedCallback?.Invoke(IsValidLocally);
            return IsValidLocally;
        }

        private KedZla[] Flatten(KedZlaPacket[] zlaPackets)
        {
            // Each packet expands through YieldFlatten, and the results are concatenated in packet
            // order into one array.
            return zlaPackets.SelectMany((p) => p.YieldFlatten()).ToArray();
        }
        private bool DetermineIfNeedsBackwardReason()
        {
            // True when any packet has a backward certificate. No packets give false.
            return this.ZlaPackets?.Any((p) => p.BackwardZla != null) ?? false;
        }
        private KedZlaTemplate GetTemplate()
        {
            return _getTemplateCallback?.Invoke();
        }

        protected override void OnDisposing()
        {
            _onValidationStateChangedCallback = null;
            _getTemplateCallback = null;
            this.ValidationSemaphore?.Dispose();
            base.OnDisposing();
        }
        
    }
}
