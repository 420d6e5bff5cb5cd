namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Criterium
{
	/// <summary>
	/// Represents filter criterium.
	/// </summary>
	public enum Criterium
	{
		/// <summary>
		/// Under this criterium given name can be filtered.
		/// </summary>
		GivenName,

		/// <summary>
		/// Under this criterium family name can be filtered.
		/// </summary>
		FamilyName,

		/// <summary>
		/// Under this criterium PESEL can be filtered.
		/// </summary>
		Pesel,

		/// <summary>
		/// Under this criterium leave from can be filtered.
		/// </summary>
		LeaveFrom,

		/// <summary>
		/// Under this criterium leave to can be filtered.
		/// </summary>
		LeaveTo,

		/// <summary>
		/// Under this criterium hospitalized days can be filtered.
		/// </summary>
		DaysInHospital,

		/// <summary>
		/// Under this criterium careee code can be filtered.
		/// </summary>
		RelativityCode,

		/// <summary>
		/// Under this criterium care birthday can be filtered.
		/// </summary>
		CareeBirthday,

		/// <summary>
		/// Under this criterium payer id can be filtered.
		/// </summary>
		PayerId,

		/// <summary>
		/// Under this criterium payer is type can be filtered.
		/// </summary>
		PayerIdType,

		/// <summary>
		/// Under this criterium diagnosis can be filtered.
		/// </summary>
		Icd10Code,

		/// <summary>
		/// Under this criterium physician's ZUS ID  can be filtered.
		/// </summary>
		PhysicianId,

		/// <summary>
		/// Under this criterium physician's given name can be filtered.
		/// </summary>
		PhysicianGivenName,

		/// <summary>
		/// Under this criterium physician's family name can be filtered.
		/// </summary>
		PhysicianFamilyName,

		/// <summary>
		/// Under this criterium status can be filtered.
		/// </summary>
		Status,

		/// <summary>
		/// Under this criterium issue date can be filtered.
		/// </summary>
		IssueDate,

		/// <summary>
		/// Under this criterium series and number can be filtered.
		/// </summary>
		SeriesNumberZla,

		/// <summary>
		/// Under this criterium the date the patiend was hospitalized since can be filtered.
		/// </summary>
		HospitalizedFrom,

		/// <summary>
		/// Under this criterium the date the patiend was hospitalized to can be filtered.
		/// </summary>
		HospitalizedTo,
	}
}
