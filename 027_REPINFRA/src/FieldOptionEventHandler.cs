namespace REPINFRA
{
	/// <summary>
	/// Structured Fields Options Changed Event Handler
	/// </summary>
	public delegate void FieldOptionEventHandler(object o, FieldOptionEventArgs e);
	/// <summary>
	/// Handler for appending a field option.
	/// </summary>
	public delegate void AppendFieldOptionEventHandler(object o, AppendFieldOptionEventArgs e);
}
