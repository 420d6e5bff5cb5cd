/*
 * Factory contract for CreateUserViewModel, where the completion callback, certificate path and
 * username are all optional and default to null.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Screens.CreateUser;

public interface ICreateUserViewModelFactory : IFactory
{
    CreateUserViewModel Create(Action? userCreatedCallback = null, string? certificatePath = null, string? username = null);
}
