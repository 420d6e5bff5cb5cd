namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor
{
	using System;
	using FENLEVIA.Valsatra.Model.Enums;

	/// <summary>
	/// The proxy interface for creation of <see cref="IFilterValueEditor"/> components.
	/// </summary>
	public interface IValueEditorFactoryProxy
	{
		/// <summary>
		/// Creates a new instance of <see cref="IFilterValueEditor"/>.
		/// </summary>
		/// <param name="column">Column representing the editable value.</param>
		/// <param name="value">The value.</param>
		/// <param name="valueChangedCallback">A callback to execute when the value has changed.</param>
		/// <returns>Configured instance of <see cref="IFilterValueEditor"/>.</returns>
		IFilterValueEditor Create(ZlaPueColumn column, string value, Action valueChangedCallback);

		/// <summary>
		/// Creates a new instance of <see cref="IFilterValueEditor"/>.
		/// </summary>
		/// <param name="column">Column representing the editable value.</param>
		/// <param name="value">The value.</param>
		/// <param name="valueChangedCallback">A callback to execute when the value has changed.</param>
		/// <returns>Configured instance of <see cref="IFilterValueEditor"/>.</returns>
		IFilterValueEditor Create(ZlaKsiColumn column, string value, Action valueChangedCallback);
	}
}
