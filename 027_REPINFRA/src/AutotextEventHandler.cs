namespace REPINFRA
{
    /// <summary>
    /// Autotext Event Handler
    /// </summary>
	public delegate void AutotextEventHandler (object o, AutotextEventArgs e);

    /// <summary>
    /// CreateReportingAutotext Event Handler
    /// </summary>
	public delegate void CreateReportingAutotextHandler (object sender, CreateReportingAutotextEventArgs e);
}
