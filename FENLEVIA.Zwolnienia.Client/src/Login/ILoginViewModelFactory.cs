/*
 * Factory contract that produces LoginViewModel instances, each taking a callback which receives a
 * LoginViewModel.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Login;

public interface ILoginViewModelFactory : IFactory
{
    LoginViewModel Create(Action<LoginViewModel> loggedSuccessfullyCallback);
}
