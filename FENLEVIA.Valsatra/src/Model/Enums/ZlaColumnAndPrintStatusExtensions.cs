/*
 * Holds four independent converters between local enums and proxy enums: the column sets named Pue
 * and Ksi, print status, and the two-column status set. Each class uses a dictionary indexer for
 * the forward direction, which throws KeyNotFoundException on a missing key. For the reverse
 * direction it uses a linear First scan, which throws InvalidOperationException when nothing
 * matches. The classes share no state, only this pattern, and each relies on its values being
 * unique so the reverse scan finds exactly one key.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
	public static class ZlaPueSortingColumnExtensions
	{

		/// <summary>
		/// Throws KeyNotFoundException for a ZlaPueColumn that is not in the table.
		/// </summary>
		public static GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja ToValsatraApi(this ZlaPueColumn degree) => _mappings[degree];
		

		/// <summary>
		/// Scans the twenty pairs in order. Each proxy column appears once, so the match is unique,
		/// and an unknown column throws InvalidOperationException.
		/// </summary>
		public static ZlaPueColumn ToLocalApi(this GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja degree)
			=> _mappings.First(kv => kv.Value == degree).Key;

		/// <summary>
		/// Differs from the Ksi table in three ways. It identifies the insured by InsuredId plus
		/// InsuredIdType rather than Pesel. It keeps series and number in a single SeriesNumberZla
		/// column. It maps PhysicianId to NpwzLekarza rather than IdentyfikatorLekarza. As a
		/// result, a column in one set may have no counterpart in the other.
		/// </summary>
		private static readonly Dictionary<ZlaPueColumn, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja> _mappings
			= new Dictionary<ZlaPueColumn, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja>
			{
				{ ZlaPueColumn.InsuredId, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.IdentyfikatorUbezpieczonego },
				{ ZlaPueColumn.InsuredIdType, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.TypIdentyfikatoraUbezpieczonego },
				{ ZlaPueColumn.GivenName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.ImieUbezpieczonego },
				{ ZlaPueColumn.FamilyName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.NazwiskoUbezpieczonego },
				{ ZlaPueColumn.LeaveFrom, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.NiezdolnoscDoPracyOd },
				{ ZlaPueColumn.LeaveTo, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.NiezdolnoscDoPracyDo },
				{ ZlaPueColumn.DaysInHospital, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.LiczbaDniPobytuWSzpitalu },
				{ ZlaPueColumn.RelativityCode, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.KodPokrewienstwa },
				{ ZlaPueColumn.CareeBirthday, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.DataUrodzeniaOsobySpokrewnionej },
				{ ZlaPueColumn.PayerId, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.IdentyfikatorPlatnika },
				{ ZlaPueColumn.PayerIdType, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.TypIdentyfikatoraPlatnika },
				{ ZlaPueColumn.Icd10Code, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.StatystycznyNumerChoroby },
				{ ZlaPueColumn.PhysicianId, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.NpwzLekarza },
				{ ZlaPueColumn.PhysicianGivenName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.ImieLekarza },
				{ ZlaPueColumn.PhysicianFamilyName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.NazwiskoLekarza },
				{ ZlaPueColumn.Status, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.Status },
				{ ZlaPueColumn.IssueDate, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.DataWystawieniaZla },
				{ ZlaPueColumn.SeriesNumberZla, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.SeriaNumerZla },
				{ ZlaPueColumn.HospitalizedFrom, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.PobytWSzpitaluOd },
				{ ZlaPueColumn.HospitalizedTo, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskiePueKolumnyEnumeracja.PobytWSzpitaluDo }
			};
	}


	/// <summary>
	/// Converts ZlaPrintStatus to and from StatusDrukuEnumeracja; the class name says State but the
	/// extended type is ZlaPrintStatus.
	/// </summary>
	public static class ZlaPrintStateExtensions
	{
		/// <summary>
		/// Throws KeyNotFoundException for any status outside the seven mapped.
		/// </summary>
		public static GeneratedProxies._2019_09_20.StatusDrukuEnumeracja ToValsatraApi(this ZlaPrintStatus inp) => _mappings[inp];
		/// <summary>
		/// Reverse scan: for example, StatusDrukuEnumeracja.ROBOCZY yields Draft, while a value
		/// outside the table throws InvalidOperationException.
		/// </summary>
		public static ZlaPrintStatus ToLocalApi(this GeneratedProxies._2019_09_20.StatusDrukuEnumeracja inp) => _mappings.First(kv => kv.Value == inp).Key;

		/// <summary>
		/// Canceled and Removed are separate local states mapped to distinct proxy members,
		/// UNIEWAZNIONY and ANULOWANY, so swapping them would silently change what the API
		/// receives. All seven values are unique, which ToLocalApi depends on.
		/// </summary>
		private static readonly Dictionary<ZlaPrintStatus, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja> _mappings
			= new Dictionary<ZlaPrintStatus, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja>
			{
				{ ZlaPrintStatus.Canceled, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.UNIEWAZNIONY },
				{ ZlaPrintStatus.Printed, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.WYDRUKOWANY },
				{ ZlaPrintStatus.Verified, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.ZWERYFIKOWANY },
				{ ZlaPrintStatus.Used, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.WYKORZYSTANY },
				{ ZlaPrintStatus.Draft, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.ROBOCZY },
				{ ZlaPrintStatus.Removed, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.ANULOWANY },
				{ ZlaPrintStatus.Sent, GeneratedProxies._2019_09_20.StatusDrukuEnumeracja.WYSLANY }
			};
	}

	/// <summary>
	/// Applies the same forward and reverse pattern to the Ksi column set, with ZlaKsiColumn as the
	/// local type.
	/// </summary>
	public static class ZlaKsiSortingColumnExtensions
	{
		public static GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja ToValsatraApi(this ZlaKsiColumn degree) => _mappings[degree];

		/// <summary>
		/// Returns the key of the first pair whose value matches, and throws
		/// InvalidOperationException for an unmapped column.
		/// </summary>
		public static ZlaKsiColumn ToLocalApi(this GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja degree)
			=> _mappings.First(kv => kv.Value == degree).Key;

		/// <summary>
		/// Has twenty entries. Series and Number are separate columns here, and the insured is
		/// identified by Pesel rather than an id-and-type pair. The Pue and Ksi enums share member
		/// names such as GivenName and LeaveFrom, but they are distinct types, so a value of one
		/// cannot be passed to the other's ToValsatraApi.
		/// </summary>
		private static readonly Dictionary<ZlaKsiColumn, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja> _mappings
			= new Dictionary<ZlaKsiColumn, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja>
			{
				{ ZlaKsiColumn.Series, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.SeriaZla },
				{ ZlaKsiColumn.Number, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.NumerZla },
				{ ZlaKsiColumn.Pesel, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.PeselUbezpieczonego },
				{ ZlaKsiColumn.GivenName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.ImieUbezpieczonego },
				{ ZlaKsiColumn.FamilyName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.NazwiskoUbezpieczonego },
				{ ZlaKsiColumn.LeaveFrom, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.NiezdolnoscDoPracyOd },
				{ ZlaKsiColumn.LeaveTo, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.NiezdolnoscDoPracyDo },
				{ ZlaKsiColumn.DaysInHospital, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.LiczbaDniPobytuWSzpitalu },
				{ ZlaKsiColumn.RelativityCode, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.KodPokrewienstwa },
				{ ZlaKsiColumn.CareeBirthday, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.DataUrodzeniaOsobySpokrewnionej },
				{ ZlaKsiColumn.Icd10Code, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.StatystycznyNumerChoroby },
				{ ZlaKsiColumn.PhysicianGivenName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.ImieLekarza },
				{ ZlaKsiColumn.PhysicianFamilyName, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.NazwiskoLekarza },
				{ ZlaKsiColumn.PhysicianId, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.IdentyfikatorLekarza },
				{ ZlaKsiColumn.IssueDate, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.DataWystawieniaZla },
				{ ZlaKsiColumn.Status, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.Status },
				{ ZlaKsiColumn.PayerId, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.IdentyfikatorPlatnika },
				{ ZlaKsiColumn.PayerIdType, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.TypIdentyfikatoraPlatnika },
				{ ZlaKsiColumn.HospitalizedFrom, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.PobytWSzpitaluOd },
				{ ZlaKsiColumn.HospitalizedTo, GeneratedProxies._2019_09_20.ZaswiadczenieLekarskieKsiKolumnyEnumeracja.PobytWSzpitaluDo }
			};
	}

	/// <summary>
	/// Converts the two columns of the ZlaStatusColumn set to DrukZlaKolumnyEnumeracja and back.
	/// </summary>
	public static class ZlaStatusSortingColumnExtensions
	{
		/// <summary>
		/// Throws KeyNotFoundException for any ZlaStatusColumn other than Status and DocumentId.
		/// </summary>
		public static GeneratedProxies._2019_09_20.DrukZlaKolumnyEnumeracja ToValsatraApi(this ZlaStatusColumn degree) => _mappings[degree];

		public static ZlaStatusColumn ToLocalApi(this GeneratedProxies._2019_09_20.DrukZlaKolumnyEnumeracja degree)
			=> _mappings.First(kv => kv.Value == degree).Key;

		/// <summary>
		/// DocumentId maps to the combined SeriaNumer column. Any column added to the enum needs an
		/// entry here before either method will accept it.
		/// </summary>
		private static readonly Dictionary<ZlaStatusColumn, GeneratedProxies._2019_09_20.DrukZlaKolumnyEnumeracja> _mappings
			= new Dictionary<ZlaStatusColumn, GeneratedProxies._2019_09_20.DrukZlaKolumnyEnumeracja>
			{
				{ ZlaStatusColumn.Status, GeneratedProxies._2019_09_20.DrukZlaKolumnyEnumeracja.Status },
				{ ZlaStatusColumn.DocumentId, GeneratedProxies._2019_09_20.DrukZlaKolumnyEnumeracja.SeriaNumer }
			};
	}
}
