/*
 * Wraps one source definition for the view, exposing its name and forwarding detail and list
 * requests to it unchanged.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Zla;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
    public class ZlaSourceViewModel : ViewModelBase
    {
        private readonly IZlaSourceDefinition _definition;

        /// <summary>
        /// Returns null when no definition was given; GetDetails and Get call the definition
        /// directly, so they need it set.
        /// </summary>
        public string Name => _definition?.Name;

        public ZlaSourceViewModel(BaseInjectionParameters p, IZlaSourceDefinition definition) : base(p)
        {
            _definition = definition;
        }

        public ZlaViewModel GetDetails(ZlaIdDto id)
        {
            return _definition.GetDetails(id);
        }

        public ZlaPaginatedResultDto<ZlaDto> Get(SourceCriteriasCDto criterias)
        {
            return _definition.Get(criterias);
        }
    }
}
