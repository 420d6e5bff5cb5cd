/*
 * Gives each PUE column listed in the table its translated display label. The label is fetched
 * through Translations.Get on every ToReadableString call, using the same lazy-lambda table
 * approach as the KSI columns.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Extensions
{
    public static class ZlaPueColumnExtensions
    {
        /// <summary>
        /// Many keys are shared with the KSI table, such as GivenNameLabel and StatusLabel.
        /// InsuredId has its own InsuredIdLabel instead of PeselLabel, and SeriesNumberZla uses
        /// SeriesNumberZlaLabel.
        /// </summary>
        private static readonly Dictionary<ZlaPueColumn, Func<string>> _mappings=new Dictionary<ZlaPueColumn, Func<string>>()
        {
            [ZlaPueColumn.InsuredId] = () => Translations.Get("InsuredIdLabel"),
            [ZlaPueColumn.InsuredIdType] = () => Translations.Get("InsuredIdTypeLabel"),
            [ZlaPueColumn.GivenName] = () => Translations.Get("GivenNameLabel"),
            [ZlaPueColumn.FamilyName] = () => Translations.Get("FamilyNameLabel"),
            [ZlaPueColumn.LeaveFrom] = () => Translations.Get("LeaveFromLabel"),
            [ZlaPueColumn.LeaveTo] = () => Translations.Get("LeaveToLabel"),
            [ZlaPueColumn.DaysInHospital] = () => Translations.Get("DaysInHospitalLabel"),
            [ZlaPueColumn.RelativityCode] = () => Translations.Get("RelativityCodeLabel"),
            [ZlaPueColumn.CareeBirthday] = () => Translations.Get("CareeBirthdayLabel"),
            [ZlaPueColumn.PayerId] = () => Translations.Get("PayerIdLabel"),
            [ZlaPueColumn.PayerIdType] = () => Translations.Get("PayerIdTypeLabel"),
            [ZlaPueColumn.Icd10Code] = () => Translations.Get("Icd10CodeLabel"),
            [ZlaPueColumn.PhysicianGivenName] = () => Translations.Get("PhysicianGivenNameLabel"),
            [ZlaPueColumn.PhysicianFamilyName] = () => Translations.Get("PhysicianFamilyNameLabel"),
            [ZlaPueColumn.PhysicianId] = () => Translations.Get("PhysicianIdLabel"),
            [ZlaPueColumn.IssuingDate] = () => Translations.Get("IssueDateLabel"),
            [ZlaPueColumn.Status] = () => Translations.Get("StatusLabel"),
            [ZlaPueColumn.SickCareFrom] = () => Translations.Get("HospitalizationFromLabel"),
            [ZlaPueColumn.SickCareTo] = () => Translations.Get("HospitalizationToLabel"),
            [ZlaPueColumn.SeriesNumberZla] = () => Translations.Get("SeriesNumberZlaLabel")
        };
        /// <summary>
        /// A column without an entry makes the indexer throw KeyNotFoundException, so each new enum
        /// member needs a row above.
        /// </summary>
        public static string ToReadableString(this ZlaPueColumn column) => _mappings[column].Invoke();
    }
}
