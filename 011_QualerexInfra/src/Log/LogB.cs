/*
 * Routes every log call to LogWriter after casting the package and level enums to plain ints.
 * PackageIDB, PkgID and the Replacement PackageID therefore all name a package by number, and
 * LogWriter sees no difference between them. The PackageIDB overloads pick up the caller's file,
 * line and member through caller-info attributes. The Replacement overloads take those three
 * values as ordinary parameters from the facade that wraps them. Apart from the casts and
 * appending exception text, each member passes straight through.
 */
using System;
using System.Runtime.CompilerServices;
using ReplacementLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;
using ReplacementPackage = Qualerex.Infra.LogMinfra.Replacement.PackageID;

namespace Qualerex.Infra.Log
{
/// <summary>
/// The log bridge that Logger, the Replacement Log facade and their callers write through. Each
/// write checks the package's level, then goes to LogWriter (the log file under the temp folder).
/// </summary>
public static class LogB
{
	public static void Open(string application_name)
	{
		// The file name is the application name plus ".log": Open("viewer") opens "viewer.log" and
		// records "viewer" as the application name.
		LogWriter.Open(application_name + ".log", application_name);
	}

	/// <summary>
	/// Use this overload when the file name should differ from the application name; both strings
	/// reach LogWriter unchanged.
	/// </summary>
	public static void Open(string filename, string application_name)
	{
		LogWriter.Open(filename, application_name);
	}

	public static void Close()
	{
		LogWriter.Close();
	}

	public static string GetApplicationName()
	{
		return LogWriter.ApplicationName;
	}

	public static void SetThreadName(string sThreadName)
	{
		LogWriter.SetThreadName(sThreadName);
	}

	public static void SetCustomLogLevel(int pkg, int level, bool commit)
	{
		// pkg and level are raw ints, the same numbers the other members produce by casting;
		// commit is passed through as given.
		LogWriter.SetLevel(pkg, level, commit);
	}

	public static void LogNoHeadline(string message)
	{
		LogWriter.WriteNoHeadline(message);
	}

	public static bool CheckMsgLevel(PackageIDB package, LogLevel level)
	{
		// The three CheckMsgLevel overloads differ only in enum type, and each cast makes the
		// check by number, so a PkgID and a Replacement PackageID with the same value test the
		// same package.
		return LogWriter.IsActive((int)package, (int)level);
	}

	public static bool CheckMsgLevel(PkgID package, LogLevel level)
	{
		return LogWriter.IsActive((int)package, (int)level);
	}

	public static bool CheckMsgLevel(ReplacementPackage package, ReplacementLevel level)
	{
		return LogWriter.IsActive((int)package, (int)level);
	}

	public static LogLevel GetMsgLevel(PkgID package)
	{
		// LogWriter returns an int that is cast back to LogLevel; a number with no LogLevel member
		// still comes back as that number.
		return (LogLevel)LogWriter.GetLevel((int)package);
	}

	public static ReplacementLevel GetMsgLevel(ReplacementPackage package)
	{
		// Same read as the PkgID overload, cast to the Replacement level enum instead.
		return (ReplacementLevel)LogWriter.GetLevel((int)package);
	}

	/// <summary>
	/// The compiler fills sFile, nLine and sCaller from the call site, so callers pass only package
	/// and message; passing them explicitly replaces the call-site values.
	/// </summary>
	public static void Severe(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Severe, message, sFile, nLine, sCaller);
	}

	public static void Critical(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Critical, message, sFile, nLine, sCaller);
	}

	public static void Error(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Error, message, sFile, nLine, sCaller);
	}

	public static void Warning(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Warning, message, sFile, nLine, sCaller);
	}

	public static void Notice(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Notice, message, sFile, nLine, sCaller);
	}

	public static void Info(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Info, message, sFile, nLine, sCaller);
	}

	public static void Debug(PackageIDB package, string message, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Debug, message, sFile, nLine, sCaller);
	}

	public static void Error(PackageIDB package, string message, Exception ex, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		// The exception is folded into the message text before the write, so LogWriter receives
		// one string at Error level.
		LogWriter.Write((int)package, (int)LogLevel.Error, WithException(message, ex), sFile, nLine, sCaller);
	}

	public static void Warning(PackageIDB package, string message, Exception ex, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0, [CallerMemberName] string sCaller = "")
	{
		LogWriter.Write((int)package, (int)LogLevel.Warning, WithException(message, ex), sFile, nLine, sCaller);
	}

	public static void Severe(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		// These overloads have no caller-info attributes, so file, line and member are whatever
		// the facade passes. The level LogWriter sees is the int value of the Replacement LogLevel
		// member.
		LogWriter.Write((int)package, (int)ReplacementLevel.Severe, message, sFile, nLine, sCaller);
	}

	public static void Critical(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Critical, message, sFile, nLine, sCaller);
	}

	public static void Error(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Error, message, sFile, nLine, sCaller);
	}

	public static void Warning(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Warning, message, sFile, nLine, sCaller);
	}

	public static void Notice(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Notice, message, sFile, nLine, sCaller);
	}

	public static void Info(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Info, message, sFile, nLine, sCaller);
	}

	public static void Debug(ReplacementPackage package, string message, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Debug, message, sFile, nLine, sCaller);
	}

	public static void Error(ReplacementPackage package, string message, Exception ex, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Error, WithException(message, ex), sFile, nLine, sCaller);
	}

	public static void Warning(ReplacementPackage package, string message, Exception ex, string sFile, int nLine, string sCaller)
	{
		LogWriter.Write((int)package, (int)ReplacementLevel.Warning, WithException(message, ex), sFile, nLine, sCaller);
	}

	public static void Debug(ReplacementPackage package, string message, Exception ex, string sFile, int nLine, string sCaller)
	{
		// Only the Replacement set has a Debug overload that takes an exception; it builds the
		// text the same way as Error and Warning.
		LogWriter.Write((int)package, (int)ReplacementLevel.Debug, WithException(message, ex), sFile, nLine, sCaller);
	}

	/// <summary>
	/// The exception's text follows the message on a new line, as Logger does.
	/// </summary>
	private static string WithException(string message, Exception ex)
	{
		// A null exception leaves the message as it is. Otherwise Environment.NewLine and
		// ex.ToString() follow the message, which adds the exception type, message, inner
		// exceptions and stack trace.
		return ex == null ? message : message + Environment.NewLine + ex.ToString();
	}
}
}
