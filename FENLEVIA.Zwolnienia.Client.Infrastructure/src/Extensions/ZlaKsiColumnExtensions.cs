/*
 * Gives each KSI column listed in the table its translated display label. The extension indexes a
 * static table of lambdas, and each lambda calls Translations.Get. The label is therefore fetched
 * each time ToReadableString runs, not when the table is built.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Extensions
{
    public static class ZlaKsiColumnExtensions
    {
        /// <summary>
        /// Some label keys differ from the column names. DateFrom and DateTo use the leave labels,
        /// IssuingDate uses IssueDateLabel, and SickCareFrom and SickCareTo use the hospitalization
        /// labels.
        /// </summary>
        private static readonly Dictionary<ZlaKsiColumn, Func<string>> _mappings=new Dictionary<ZlaKsiColumn, Func<string>>()
        {
            [ZlaKsiColumn.Series] = () => Translations.Get("SeriesLabel"),
            [ZlaKsiColumn.Number] = () => Translations.Get("NumberLabel"),
            [ZlaKsiColumn.Pesel] = () => Translations.Get("PeselLabel"),
            [ZlaKsiColumn.GivenName] = () => Translations.Get("GivenNameLabel"),
            [ZlaKsiColumn.FamilyName] = () => Translations.Get("FamilyNameLabel"),
            [ZlaKsiColumn.DateFrom] = () => Translations.Get("LeaveFromLabel"),
            [ZlaKsiColumn.DateTo] = () => Translations.Get("LeaveToLabel"),
            [ZlaKsiColumn.DaysInHospital] = () => Translations.Get("DaysInHospitalLabel"),
            [ZlaKsiColumn.RelativityCode] = () => Translations.Get("RelativityCodeLabel"),
            [ZlaKsiColumn.CareeBirthday] = () => Translations.Get("CareeBirthdayLabel"),
            [ZlaKsiColumn.Icd10Code] = () => Translations.Get("Icd10CodeLabel"),
            [ZlaKsiColumn.PhysicianGivenName] = () => Translations.Get("PhysicianGivenNameLabel"),
            [ZlaKsiColumn.PhysicianFamilyName] = () => Translations.Get("PhysicianFamilyNameLabel"),
            [ZlaKsiColumn.PhysicianId] = () => Translations.Get("PhysicianIdLabel"),
            [ZlaKsiColumn.IssuingDate] = () => Translations.Get("IssueDateLabel"),
            [ZlaKsiColumn.Status] = () => Translations.Get("StatusLabel"),
            [ZlaKsiColumn.PayerId] = () => Translations.Get("PayerIdLabel"),
            [ZlaKsiColumn.PayerIdType] = () => Translations.Get("PayerIdTypeLabel"),
            [ZlaKsiColumn.SickCareFrom] = () => Translations.Get("HospitalizationFromLabel"),
            [ZlaKsiColumn.SickCareTo] = () => Translations.Get("HospitalizationToLabel")
        };
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a column with no entry, so a new
        /// enum member needs a row here.
        /// </summary>
        public static string ToReadableString(this ZlaKsiColumn column) => _mappings[column].Invoke();
    }
}
