/*
 * Context contract: settable status, read-only user and group, commit, native pointer.
 */
using System;



namespace Infra
{



	public interface IContext
	{

		string CurrentStatus { get; set; }

		string User { get; }
		string Group { get; }

		void Commit();

		IntPtr NativeContext { get; }
	}
}
