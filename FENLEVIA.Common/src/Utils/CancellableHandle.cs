namespace FENLEVIA.Common.Utils
{
	/// <summary>
	/// A flag shared between a running cycle and the code that stops it.
	/// </summary>
	public class CancellableHandle
	{
		private volatile bool _cancel;

		public bool Cancel
		{
			get { return this._cancel; }
			set { this._cancel = value; }
		}
	}
}
