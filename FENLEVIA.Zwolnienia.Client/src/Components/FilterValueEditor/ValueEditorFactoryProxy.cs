/*
 * Chooses which filter value editor to build for a column of either of two column enums. Each
 * Create overload looks the column up in a static table whose entries are lambdas taking the proxy
 * itself, the initial text and the change callback, and forwards them to the string, date or
 * numeric editor factory held by that proxy. Date columns such as LeaveFrom or IssueDate get the
 * date editor, DaysInHospital is the only numeric column in each table, and the remaining columns
 * get the string editor.
 */
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.DateTimeValueEditor;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.StringValueEditor;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.NumericValueEditor;
using System;
using System.Collections.Generic;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor
{
  /// <summary>
  /// Keeps no per-call state, so one instance can serve any number of Create calls.
  /// </summary>
  public class ValueEditorFactoryProxy : IValueEditorFactoryProxy
  {
    /// <summary>
    /// The three factories are read only by the mapping lambdas, which reach them through the proxy
    /// passed as their first argument.
    /// </summary>
    private readonly IDateTimeValueEditorViewModelFactory _dateTimeFactory;
    private readonly IStringValueEditorViewModelFactory _stringFactory;
    private readonly INumericValueEditorViewModelFactory _numericFactory;

    /// <summary>
    /// Stores the factories as given; the tables themselves are static and shared by all instances.
    /// </summary>
    public ValueEditorFactoryProxy(IDateTimeValueEditorViewModelFactory dateTimeFactory, IStringValueEditorViewModelFactory stringFactory, INumericValueEditorViewModelFactory numericFactory)
    {
      _dateTimeFactory = dateTimeFactory;
      _stringFactory = stringFactory;
      _numericFactory = numericFactory;
    }

    /// <summary>
    /// The value text is handed to the chosen editor unparsed; each editor parses it itself.
    /// </summary>
    public IFilterValueEditor Create(ZlaKsiColumn column, string value, Action valueChangedCallback)
    {
      // The indexer throws KeyNotFoundException for a column without an entry, so a new enum
      // member needs a row in the matching table before Create is called with it.
      return _ksiMappings[column](this, value, valueChangedCallback);
    }

    public IFilterValueEditor Create(ZlaPueColumn column, string value, Action valueChangedCallback)
    {
      // Same lookup against the second table; for example ZlaPueColumn.DaysInHospital resolves to
      // _numericFactory.Create(value, valueChangedCallback).
      return _pueMappings[column](this, value, valueChangedCallback);
    }

    /// <summary>
    /// The tables are static, so their lambdas cannot capture instance fields and take the proxy as
    /// a parameter instead. Each column may appear only once, since a duplicate key makes the
    /// collection initializer's Add throw during type initialization.
    /// </summary>
    private static Dictionary<ZlaKsiColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>> _ksiMappings = new Dictionary<ZlaKsiColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>>()
    {
        { ZlaKsiColumn.Series, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.Number, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.Pesel, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.GivenName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.FamilyName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.LeaveFrom, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.LeaveTo, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.DaysInHospital, (f, v, a) => f._numericFactory.Create(v, a) },
        { ZlaKsiColumn.RelativityCode, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.CareeBirthday, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.Icd10Code, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.PhysicianGivenName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.PhysicianFamilyName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.PhysicianId, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.IssueDate, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.Status, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.PayerId, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.PayerIdType, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaKsiColumn.HospitalizedFrom, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaKsiColumn.HospitalizedTo, (f, v, a) => f._dateTimeFactory.Create(v, a) }
    };

    /// <summary>
    /// Columns from the second list use their own table.
    /// </summary>
    private static Dictionary<ZlaPueColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>> _pueMappings = new Dictionary<ZlaPueColumn, Func<ValueEditorFactoryProxy, string, Action, IFilterValueEditor>>()
    {
        { ZlaPueColumn.InsuredId, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.InsuredIdType, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.GivenName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.FamilyName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.LeaveFrom, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.LeaveTo, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.DaysInHospital, (f, v, a) => f._numericFactory.Create(v, a) },
        { ZlaPueColumn.RelativityCode, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.CareeBirthday, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.PayerId, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PayerIdType, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.Icd10Code, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PhysicianId, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PhysicianGivenName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.PhysicianFamilyName, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.Status, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.IssueDate, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.SeriesNumberZla, (f, v, a) => f._stringFactory.Create(v, a) },
        { ZlaPueColumn.HospitalizedFrom, (f, v, a) => f._dateTimeFactory.Create(v, a) },
        { ZlaPueColumn.HospitalizedTo, (f, v, a) => f._dateTimeFactory.Create(v, a) }
    };
  }
}
