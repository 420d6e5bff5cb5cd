/*
 * Factory contract that creates a RequestUppViewModel for a ZlaIdDto, where the DocumentKind is
 * optional and is null when omitted.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Screens.RequestUpp
{
    public interface IRequestUppViewModelFactory : IFactory
    {
        RequestUppViewModel Create(ZlaIdDto zlaId, DocumentKind? kind = null);
    }
}
