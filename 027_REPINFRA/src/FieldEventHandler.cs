namespace REPINFRA
{
	#region Structured Fields Option Event Handler

	/// <summary>
	/// Structured Fields Options Changed Event Handler
	/// </summary>
	public delegate void StructuredFieldEventHandler(object sender, StructuredFieldEventArgs e);

	/// <summary>
	/// Structured Field Properties Changed Event Handler
	/// </summary>
	public delegate void StructuredFieldPropertyChanged(object sender, StructuredFieldPropertyEventArgs e);

	/// <summary>
	/// Structured Field Changed Event Handler
	/// </summary>
	public delegate void StructuredFieldChangedEventHandler(object sender, StructuredFieldChangedEventArgs e);

	/// <summary>
	/// Structured Field Entered Event Handler
	/// </summary>
	public delegate void StructuredFieldEnteredEventHandler(object o, StructuredFieldEnteredEventArgs e);

	#endregion

}
