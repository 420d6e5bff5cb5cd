namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.Zwolnienia.Client.Zla;

	/// <summary>
	/// Defines a source of Zla.
	/// </summary>
	public interface IZlaSourceDefinition
	{
		/// <summary>
		/// Gets the name of the source.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets detailed Zla.
		/// </summary>
		/// <param name="id">Zla's id.</param>
		/// <returns>Detailed Zla.</returns>
		ZlaViewModel GetDetails(ZlaIdDto id);

		/// <summary>
		/// Gets Zlasm fulfilling given criterias.
		/// </summary>
		/// <param name="criterias">The criterias.</param>
		/// <returns>Zlas fulfilling given criterias.</returns>
		ZlaPaginatedResultDto<ZlaDto> Get(SourceCriteriasCDto criterias);
	}
}
