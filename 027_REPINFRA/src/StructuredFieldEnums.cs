using System;

namespace REPINFRA
{
	/// <summary>
	/// Defines the scroll policy for the structured fields on pressing the F5 key.
	/// </summary>
	[Flags]
	public enum NextFieldPolicy
	{
		/// <summary>
		/// Always equals SelectOnly combined with AppendOnly, so flag tests on either bit succeed
		/// for it.
		/// </summary>
		Never = 0,
		SelectOnly = 1,
		AppendOnly = 2,
		Always = 3
	};

	/// <summary>
	/// Specifies the behavior of the AutoHyperlink when inserting special phrases
	/// that are considered to be linked to prior studies.
	/// </summary>
	public enum HyperlinkToPriorType 
	{
		/// <summary>
		/// Solution PACS: VISIBLE is default configuration.
		/// RIS mode: VISIBLE is default configuration.
		/// </summary>
		VISIBLE, // Default implementation checks if priors are still visible
		/// <summary>
		/// LOADED mode behaves as following:
		/// 1. In solution PACS, this option checks if prior with given PID, AN, and SSN
		/// is still loaded on one of the viewers or even is still unloaded but present in work list
		/// 2. In RIS mode, not used
		/// </summary>
		LOADED,
		SORT
	};
}
