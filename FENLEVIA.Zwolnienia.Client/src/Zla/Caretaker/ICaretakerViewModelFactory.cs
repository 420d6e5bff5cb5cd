/*
 * Factory contract for CaretakerViewModel that accepts an optional ZlaCaretakerDto, an optional
 * KedCaretaker and an optional callback for changes to validated values, so all three default to
 * null.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Caretaker
{
    public interface ICaretakerViewModelFactory : IFactory
    {
        CaretakerViewModel Create(ZlaCaretakerDto? dto = null, KedCaretaker? caretaker = null, Action? onValidatedValuesChanged = null);
    }
}
