namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor
{
	/// <summary>
	/// A common interface for editing a filter value.
	/// </summary>
	public interface IFilterValueEditor
	{
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <returns>The value.</returns>
		string GetValue();

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <param name="performValidation">Whether validation should be performed.</param>
		void SetValue(string val, bool performValidation = true);
	}
}
