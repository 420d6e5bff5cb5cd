/*
 * Holds an array of ZLA item view models and the selected one, and forwards item requests to a
 * callback supplied by the owner. The list owns its items. Replacing the array through Zlas or
 * SetZlas disposes the previous items first, and disposing the list disposes the current ones.
 * AppendZlas extends the array without going through the setter, so the existing items survive.
 */
using System;
using System.Linq;

using FENLEVIA.WPF.Components.Base;

using FENLEVIA.Zwolnienia.Client.Zla;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaList
{
    public class ZlaListViewModel : ValidatingViewModel
    {
        private ZlaViewModel[] _Zlas;
        private ZlaViewModel _Selected;

        private Action<ZlaViewModel> _requestItemCallback;

        //ACTIONS

        public Action<object> RequestItemAction
            => (item) => RequestItem(item as ZlaViewModel);

        //PROPERTIES

        [WPF.Validation.API.Attributes.NotValidated]
        public ZlaViewModel[] Zlas 
        { 
            get => _Zlas; 
            set
            {
                if (_Zlas != value)
                {
                    // Runs before the field changes, so it disposes the outgoing array.
                    TryDisposeCurrentItems();

                    _Zlas = value;
                    NotifyOfPropertyChange(() => Zlas);
                }
            }
        }

        public ZlaViewModel Selected 
        { 
            get => _Selected; 
            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    NotifyOfPropertyChange(() => Selected);
                }
            }
        }

        /// <summary>
        /// Zero when no array has been set.
        /// </summary>
        public long Count 
            => Zlas?.Length ?? 0;

        //CTOR
        public ZlaListViewModel
        (
            BaseInjectionParameters p,
            ZlaViewModel[] zlas = null,
            Action<ZlaViewModel> requestItemCallback = null,

            Action onValidatedValuesChanged = null
        )
            : base(p, onValidatedValuesChanged)
        {
            _requestItemCallback = requestItemCallback;

            // A null argument leaves Zlas unset and Count at 0.
            if (zlas != null)
                SetZlas(zlas);
        }

        //REQUESTS

        public void RequestItem(ZlaViewModel zla)
        {
            // A null argument falls back to the current selection. This also covers
            // RequestItemAction being given an object that is not a ZlaViewModel.
            zla = zla ?? Selected;

            // If no callback was supplied, or it was cleared on disposal, the request does
            // nothing.
            _e.Execute(() => _requestItemCallback?.Invoke(zla));
        }
        
        //METHODS

        public void SetZlas(ZlaViewModel[] zlas)
            => Zlas = zlas;

        public void AppendZlas(ZlaViewModel[] vms)
        {
            var current = Zlas ?? new ZlaViewModel[0];
            // Writes the field directly, because the setter would dispose the items being kept.
            // For example, 3 existing items plus 2 new ones give 5, and Count becomes 5.
            _Zlas = current.Concat(vms).ToArray();
            NotifyOfPropertyChange(() => Zlas);
        }

        //PRIVATE

        private void TryDisposeCurrentItems()
        {
            if (Zlas == null)
                return;

            foreach (var item in Zlas)
                item?.Dispose();
        }

        protected override void OnDisposing()
        {
            // Clearing the callback makes any later request a no-op.
            _requestItemCallback = null;

            TryDisposeCurrentItems();

            base.OnDisposing();
        }
    }
}
