using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.DateTimeValueEditor;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.StringValueEditor;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.NumericValueEditor;
using System;
using System.Collections.Generic;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor
{
  /// <summary>
  /// Chooses a text, number or date filter editor for each list column. Each column's editor kind
  /// is fixed by the two static tables below.
  /// </summary>
  public class ValueEditorFactoryProxy : IValueEditorFactoryProxy
  {
    private readonly IDateTimeValueEditorViewModelFactory _dateTimeFactory;
    private readonly IStringValueEditorViewModelFactory _stringFactory;
    private readonly INumericValueEditorViewModelFactory _numericFactory;

    public ValueEditorFactoryProxy(IDateTimeValueEditorViewModelFactory dateTimeFactory, IStringValueEditorViewModelFactory stringFactory, INumericValueEditorViewModelFactory numericFactory)
    {
      _dateTimeFactory = dateTimeFactory;
      _stringFactory = stringFactory;
      _numericFactory = numericFactory;
    }

    /// <summary>
    /// Throws KeyNotFoundException for a column that has no entry in the table, so adding a column
    /// to the enum also needs a row here.
    /// </summary>
    public IFilterValueEditor Create(ZlaKsiColumn column, string value, Action valueChangedCallback)
    {
      // The table is static and shared by all instances, so each entry receives the instance and
      // reads the factory fields from it.
      return _ksiMappings[column](this, value, valueChangedCallback);
    }

    public IFilterValueEditor Create(ZlaPueColumn column, string value, Action valueChangedCallback)
    {
      return _pueMappings[column](this, value, valueChangedCallback);
    }

    /// <summary>
    /// The editor kind decides how the stored filter string is parsed. A date column mapped to a
    /// string editor keeps its value as raw text.
    /// </summary>
    private static Dictionary<ZlaKsiColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>> _ksiMappings = new Dictionary<ZlaKsiColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>>()
    {
        { ZlaKsiColumn.EndStatus, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.NotificationType, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.CancelledInIns, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.CancelledInKsi, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.IsDuplicated, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.InKsi, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.Created, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.Importance, (f, v, a) => f._numericFactory.Create(v, a) },
        { ZlaKsiColumn.ModifiedOnInIns, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.ModifiedOnInsDt, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.InsStatus, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.NoticeNr, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.NotificationNr, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.EndStatusDate, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.ResearchDateFrom, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.ResearchDateTo, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.CreatedYear, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.CreatedMonth, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.CreatedDay, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.SubStatus, (f, v, a) => f._dateTimeFactory.Create(v, a) }
    };

    /// <summary>
    /// Columns from the second list use their own table. A column with the same name in both lists,
    /// such as InKsi, can map to a different editor in each.
    /// </summary>
    private static Dictionary<ZlaPueColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>> _pueMappings = new Dictionary<ZlaPueColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>>()
    {
        { ZlaPueColumn.CasePUE, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.InKsi, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.StatusInKsi, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.Status, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.StartDate, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.EndDate, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.Days, (f, v, a) => f._numericFactory.Create(v, a) },
        { ZlaPueColumn.Reason, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.Start, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.PersonName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PersonLastName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PersonPESEL, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PersonNIP, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PersonAccidentPolicyNr, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PersonClientNr, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PersonIXNEZO, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.LastModified, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.ClosingDate, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.ConfirmationStatus, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.ConfirmationDate, (f, v, a) => f._dateTimeFactory.Create(v, a) }
    };
  }
}
