namespace REPINFRA
{
	#region ISection
	/// <summary>
	/// A section interface 
	/// </summary>
	/// <see cref="REPINFRA.IField"/>
	public interface ISection
	{
		/// <summary>
		/// Name of the section
		/// </summary>
		string Name { get;set;}
		/// <summary>
		/// Title of the section (its start tag should contain title)
		/// </summary>
		string Title { get;set;}
		/// <summary>
		/// Is this section mandatory?
		/// </summary>
		bool IsMandatory { get;set;}
		/// <summary>
		/// Should this section be removed if it is empty?
		/// </summary>
		bool RemoveIfEmpty { get;set;}
		/// <summary>
		/// Inner field (contains all the content inside the section tags)
		/// </summary>
		IField InnerField { get;}
		/// <summary>
		/// Delete this section
		/// </summary>
		void Delete ();

		/// <summary>
		/// Hide this section (section is actually a Dict.Net field)
		/// </summary>
		bool Hidden { get;set;}
	}
	#endregion
}
