/*
 * Holds a username and password for the settings form, each marked [NotNull] and reported through
 * the validated change notification. It also holds two focus requestors that RequestFocusUsername
 * and RequestFocusPassword trigger with a null argument.
 */
using FENLEVIA.WPF.Common.Controls.Model;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyUser
{
  public class SpecifyUserViewModel : ValidatingViewModel
  {
    private string _Username;
    private string _Password;

    [NotNull]
    public string Username 
    {
      get=> _Username;
      set
      {
        if (_Username != value)
        {
          _Username = value;
          // Only an actual change of text raises the notification; assigning the same string again
          // does nothing.
          NotifyOfValidatedPropertyChange(() => Username);
        }
      }
    }

    [NotNull]
    public string Password
    {
      get => _Password;
      set
      {
        if (_Password != value)
        {
          _Password = value;
          NotifyOfValidatedPropertyChange(() => Password);
        }
      }
    }

    public Requestor UsernameFocusRequestor { get; } = new Requestor();
    public Requestor PasswordFocusRequestor { get; } = new Requestor();

    public SpecifyUserViewModel(BaseInjectionParameters p, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
    {
    }

    public void RequestFocusPassword()
    {
      PasswordFocusRequestor?.Request(null);
    }

    public void RequestFocusUsername()
    {
      UsernameFocusRequestor?.Request(null);
    }

    protected override void OnDisposing()
    {
      // Both requestors are disposed before the base class runs its own disposal.
      PasswordFocusRequestor?.Dispose();
      UsernameFocusRequestor?.Dispose();

      base.OnDisposing();
    }
  }
}
