/*
 * Edits a free-text filter value. SetValue and GetValue pass the string through unchanged, and
 * assignments through Value raise the change callback and a property notification when the text
 * differs.
 */
using FENLEVIA.WPF.Components.Base;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.StringValueEditor
{
  public class StringValueEditorViewModel : ValidatingViewModel, IFilterValueEditor
  {
    private string _Value;
    private Action _valueChangedCallback = null;

    public string Value
    {
      get => _Value;
      set
      {
        if (_Value != value)
        {
          _Value = value;
          _valueChangedCallback?.Invoke();
          NotifyOfPropertyChange(() => Value);
        }
      }
    }

    public StringValueEditorViewModel(BaseInjectionParameters p, string value, Action valueChangedCallback = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
    {
      _valueChangedCallback = valueChangedCallback;

      if (!string.IsNullOrEmpty(value))
      {
        SetValue(value, false);
      }
    }

    public void SetValue(string val, bool performValidation = true)
    {
      // Writes the field rather than Value, so loading text does not fire the change callback;
      // null is stored as given.
      _Value = val;

      OnSet(performValidation);
    }


    public string GetValue()
    {
      return Value;
    }

    protected override void OnDisposing()
    {
      _valueChangedCallback = null;

      base.OnDisposing();
    }
  }
}
