/*
 * Login contract where Login takes a username and a password and returns a bool, giving no session
 * or error details through its signature.
 */
using System.Windows;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;
using Ninject;
using NLog;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Identity
{
    public interface ILoginService
    {
        bool Login(
            string username,
            string password
            );
    }
}
