/*
 * Factory contract for AdditionalDataViewModel, where dontSendInfoToPayer defaults to false and
 * the change callback defaults to null.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.AdditionalData
{
    public interface IAdditionalDataViewModelFactory : IFactory
    {
        AdditionalDataViewModel Create(bool dontSendInfoToPayer = false, Action? onValidatedValuesChanged = null);
    }
}
