/*
 * Describes a toolbar page by index, name and wrapped type, with a Lazy factory so the page is
 * built only on first access to its Value.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Client
{
    public interface IToolbarPageMetadata
    {
        int Index { get; }
        string Name { get; }
        Type WrappedPageType { get; }
        Lazy<IPage> PageFactory { get; }
    }

}
