using FENLEVIA.Common.Helpers;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.API.Model;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages.ValsatraMessage
{
    public class ValsatraMessageViewModel : ViewModelBase
    {
        private readonly MpValsatraMessageDto _dto;

        /// <summary>
        /// Every property tolerates a null dto and then returns null.
        /// </summary>
        public string Header => _dto?.Header;
        public string Content => _dto?.Content;
        public DateTime? Date => _dto?.Date;
        public string Url => _dto?.Url;

        public ValsatraMessageViewModel(BaseInjectionParameters p, MpValsatraMessageDto dto) : base(p)
        {
            _dto = dto;
        }

        /// <summary>
        /// Opens the notice link in the browser; Url may be null.
        /// </summary>
        public void RequestNavigate()
        {
            WebBrowserHelper.RequestNavigate(Url);
        }
    }
}
