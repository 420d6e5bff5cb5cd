/*
 * Edits a numeric filter value held as a double. Text is parsed in with double.TryParse and
 * written out with ToString, while assignments through Value raise the change callback and a
 * property notification.
 */
using FENLEVIA.WPF.Components.Base;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.NumericValueEditor
{
  public class NumericValueEditorViewModel : ValidatingViewModel, IFilterValueEditor
  {
    private double _Value;
    private Action _valueChangedCallback = null;

    public double Value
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

    public NumericValueEditorViewModel(BaseInjectionParameters p, string value, Action valueChangedCallback = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
    {
      _valueChangedCallback = valueChangedCallback;

      if (!string.IsNullOrEmpty(value))
      {
        SetValue(value, false);
      }      
    }

    public string GetValue()
    {
      // Both this formatting and the parse in SetValue use the current culture.
      return Value.ToString();
    }

    public void SetValue(string val, bool performValidation = true)
    {
      // Text that does not parse leaves the previous value in place and skips OnSet, so "abc"
      // keeps an earlier 3.5 unchanged.
      if (double.TryParse(val, out double result))
      {
        _Value = result;
        OnSet(performValidation);
      }
    }

    protected override void OnDisposing()
    {
      _valueChangedCallback = null;

      base.OnDisposing();
    }
  }
}
