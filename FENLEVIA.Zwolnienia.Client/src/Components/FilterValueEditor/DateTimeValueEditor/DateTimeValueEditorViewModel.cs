/*
 * Edits a date filter value. The constructor and SetValue parse incoming text through ZusDate into
 * the DateTime field, and GetValue formats Value back to text through ZusDate. Assignments through
 * Value raise the change callback and a property notification.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Base;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.DateTimeValueEditor
{
  public class DateTimeValueEditorViewModel : ValidatingViewModel, IFilterValueEditor
  {
    private DateTime _Value;
    private Action _valueChangedCallback = null;

    public DateTime Value 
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

    /// <summary>
    /// Null or empty initial text skips SetValue, so Value stays at default(DateTime).
    /// </summary>
    public DateTimeValueEditorViewModel(BaseInjectionParameters p, string value, Action valueChangedCallback = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
    {
      _valueChangedCallback = valueChangedCallback;

      if (!string.IsNullOrEmpty(value))
      {
        SetValue(value, false);
      }
    }

    public void SetValue(string value, bool performValidation = true)
    {
      // Writes the field rather than Value, so neither the change callback nor the Value
      // notification fires here.
      _Value = _e.Execute(() => new ZusDate(value).Date, null, default(DateTime));

      OnSet(performValidation);
    }

    public string GetValue()
    {
      return new ZusDate(Value).DateAsString;
    }

    protected override void OnDisposing()
    {
      _valueChangedCallback = null;

      base.OnDisposing();
    }
  }
}
