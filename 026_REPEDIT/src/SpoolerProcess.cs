using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Text;

using CFGLib;
using UPLib;
using UTL2Lib;

using Infra;
using REPINFRA;

namespace REPEDIT
{
	public class SpoolerProcess
	{
      private CFG_ITree m_cfg;
      private UP_DXAppEnvParams m_env_params;
      private enReportingApplicationType m_ApplicationPathExtension;
      private UTL2_IContext m_Utl2Context;
      private string m_sProcessName;
      private CFG_ITree m_up_manager;
      private string m_SpeechLoginName = string.Empty;
      private bool m_bStartSpooler = true;
      public static readonly SpoolerProcess Instance = new SpoolerProcess();
		public SpoolerProcess()
		{
		}

      /// <summary>
      /// Must be called before Start, Restart or Stop, since those use the objects created here;
      /// calling them first leaves the fields null.
      /// </summary>
      public Status Init(string speech_login_name, enReportingApplicationType application_path_extension)
      {
          m_cfg = new CFG_CFGClass();
          m_up_manager = new UP_ManagerClass();
          m_env_params = new UP_DXAppEnvParamsClass();
          m_Utl2Context = new UTL2_ContextClass();
          m_SpeechLoginName = speech_login_name;
          m_ApplicationPathExtension = application_path_extension;

          // The helper is launched unless this setting is 0; with no value the default 1 keeps it
          // enabled.
          m_bStartSpooler = Convert.ToBoolean(m_up_manager.get_DefaultIntValue("reports\\spooler\\start_spooler", 1));

          return Status.SUCCESS;
      }


      /// <summary>
      /// Computed once and cached; the name "REPSPOOLd" is chosen only when the current process
      /// name contains "mpd", so this selects the matching helper for that host.
      /// </summary>
      private string ProcessName
      {
         get
         {
            if(m_sProcessName == null)
            {
               string sCurrentProcessName = Process.GetCurrentProcess().ProcessName;

               if(sCurrentProcessName.Contains("mpd"))
               {
                  m_sProcessName = "REPSPOOLd";
               }
               else
               {
                  m_sProcessName = "REPSPOOL";
               }
            }
            return m_sProcessName;
         }
      }
      
      //Will start REPSPOOL only if is not running
      public Status Start()
      {
         return Start(false);
      }
      /// <summary>
      /// With bRestartIfExpired, a running helper is restarted only when it is both expired and
      /// still has transactions; an expired helper with no queued work is left alone.
      /// </summary>
      public Status Start(bool bRestartIfExpired)
      {
         return Start(bRestartIfExpired, false);
      }
      /// <summary>
      /// bForceRun starts the helper even where configuration bypasses it (a signing mode that
      /// waits for the spooler).
      /// </summary>
      public Status Start(bool bRestartIfExpired, bool bForceRun)
      {
         if(m_bStartSpooler == false && bForceRun == false)
         {
            Log.Debug(PackageID.REPEDIT, "Spooler process not started, bypassed by CFG flag.");
            return Status.SUCCESS;
         }

         if(IsProcessStarted(ProcessName) == false)
			{
            return start();
         }
         else
         {
            if(bRestartIfExpired == true)
            {
               if(Spooler.Instance.IsExpired == true)
               {
                  if(Spooler.Instance.HasTransactions == true)
                  {
                     Log.Error(PackageID.REPEDIT, "Start spooler is expired and has transactions, try to restart.");
                     return Restart();
                  }
                  else
                  {
                     Log.Debug(PackageID.REPEDIT, "Start spooler is expired but does not have transactions.");
                  }
               }
               else
               {
                  Log.Debug(PackageID.REPEDIT, "Start spooler is not expired.");
               }
            }
            else
            {
               Log.Debug(PackageID.REPEDIT, "Start process already started.");
            }
         }
         return Status.SUCCESS;
      }

      //It will return true when a Process with the specified process name and same path is up and running
      public static bool IsProcessStarted(string otherProcessName)
      {
         Process[] other_processes = Process.GetProcessesByName(otherProcessName);
         // When nothing matches the exact name, the search may widen, but only if
         // DRARELIX_USE_TEMP_SPEECH_CACHE is exactly "1"; any other value returns false at once.
         if (other_processes == null || other_processes.Length == 0)
         {
             bool found = false;
             //in a dev environment the speech cache is shared, so look for
             //processes whose name contains the requested process name.
             string speechCacheEnv = System.Environment.GetEnvironmentVariable("DRARELIX_USE_TEMP_SPEECH_CACHE");
             if (!string.IsNullOrEmpty(speechCacheEnv) && speechCacheEnv == "1")
             {
                 Process[] processes = Process.GetProcesses();
                 foreach (Process p in processes)
                 {
                     //startWith not work because 
                     //don't know why processes[..].processname start with 
                     //char(0) not chars
                     if (p.ProcessName.Contains(otherProcessName))
                     {
                         Log.Debug(PackageID.REPEDIT, "IsProcessStarted find process in dev environment, process name = " + p.ProcessName);
                         // The list is rebuilt from the name actually found, so the folder check
                         // below runs against that process and only the first name that matches is
                         // used.
                         other_processes = Process.GetProcessesByName(p.ProcessName);
                         if (other_processes != null && other_processes.Length > 0)
                         {
                             found = true;
                             break;
                         }
                     }
                 }
             }
             if (!found)
             {
                 Log.Debug(PackageID.REPEDIT, string.Format("IsProcessStarted() Process {0} is not up.", otherProcessName));
                 return false;
             }
         }

         string my_process_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
         Log.Debug(PackageID.REPEDIT, string.Format("IsProcessStarted() myProcessPath = {0}.", my_process_path));
         foreach (Process p in other_processes)
         {
            ProcessModule main_module = null;
            // Reading MainModule can throw for processes of another user or bitness; such
            // processes are skipped, so a copy we cannot inspect is treated as not running.
            try
            {
               main_module = p.MainModule;
            }
            catch( System.Exception ex)
            {
               Log.Debug(PackageID.REPEDIT, "IsProcessStarted() failed to get process main module. Continue searching for an active process.",ex);
               //access denied
               continue;
            }
            if (main_module == null)
            {
               Log.Debug(PackageID.REPEDIT, "IsProcessStarted() failed to get process main module. Continue searching for an active process.");
               continue;
            }
            string main_module_file_name = main_module.FileName;
            if (string.IsNullOrEmpty(main_module_file_name))
            {
               Log.Debug(PackageID.REPEDIT, "IsProcessStarted() failed to get process main module file name. Continue searching for an active process.");
               continue;
            }
            string other_process_path = Path.GetDirectoryName(main_module_file_name);
            Log.Debug(PackageID.REPEDIT, string.Format("IsProcessStarted() otherProcessPath = {0} mainModuleFileName = {1}.", other_process_path, main_module_file_name));
            // Folders are compared ignoring case, since Windows paths are not case sensitive.
            if (string.Compare(my_process_path, other_process_path, true) == 0)
            {
               Log.Debug(PackageID.REPEDIT, "IsProcessStarted() process already up.");
               return true;
            }
         }
         Log.Debug(PackageID.REPEDIT, "IsProcessStarted() process not up, could not find in process list.");
         return false;
      }
      
      /// <summary>
      /// Each value is wrapped in double quotes so that values holding spaces stay one argument;
      /// the helper reads them by position, so the order here must match what it expects.
      /// </summary>
      private Status start()
      {
         StringBuilder args = new StringBuilder();
			args.Append('"');
			args.Append(m_cfg.get_Properties("CurrApp"));
			args.Append("\" \"");
			args.Append(System.Environment.GetEnvironmentVariable("COMPUTERNAME"));
			args.Append("\" \"");
			args.Append(m_cfg.get_Properties("ImaginetRoot"));
			args.Append("\" \"");
			args.Append(m_cfg.get_Properties("CurrUser"));
			args.Append("\" \"");
			args.Append(m_cfg.get_Properties("CurrGroup"));
			args.Append("\" \"");  
			args.Append(m_SpeechLoginName);
			args.Append("\" \"");  
			// Appends the enum member name, not its number.
			args.Append(m_ApplicationPathExtension);
			args.Append("\" \""); 
			// When no speech engine exists, "0" is sent so the argument count stays the same.
			if (AudioFactory.Instance.Speech != null)
			{
				args.Append(AudioFactory.Instance.Speech.PreferredProcesser.ToString());
			}
			else
			{
				args.Append("0");
			}

			args.Append("\"");
			
			string sArgs = args.ToString();
			
			// The helper is started from the same folder as this assembly, which is the folder
			// IsProcessStarted checks.
			string sDrarelixRoot = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ProcessName);
         Log.Notice(PackageID.REPEDIT, string.Format("Start spooler_process_name = {0} spooler_arguments = {1}", sDrarelixRoot,sArgs));
			try
			{
				Process.Start(sDrarelixRoot + ".EXE", sArgs);
			}
			catch(Exception ex)
			{
            Log.Error(PackageID.REPEDIT,"Start failed to start spooler!",ex);
				return Status.FAILURE;
			}
         Log.Notice(PackageID.REPEDIT, "Start exit.");
         return Status.SUCCESS;
      }

      //Will first STOP the REPSPOOL Process and then START it again
      public Status Restart()
      {
         if (m_bStartSpooler == false)
         {
            Log.Debug(PackageID.REPEDIT, "Spooler process not started, bypassed by CFG flag.");
            return Status.SUCCESS;
         }

         Log.Notice(PackageID.REPEDIT, "Restart started.");

         // Stop returns NO_ERROR even when it skips work, so the process list is checked again
         // below; start runs only once no helper of that name is left, whatever its folder.
         if(Stop() == Status.FAILURE)
         {
            Log.Error(PackageID.REPEDIT, "Restart failed to stop spooler process.");
            return Status.FAILURE;
         }
         Process[] processes = Process.GetProcessesByName(ProcessName);
         if (processes == null || processes.Length == 0)
         {
            if (start() == Status.FAILURE)
            {
               Log.Error(PackageID.REPEDIT, "Restart failed to start spooler process.");
               return Status.FAILURE;
            }
         }
         else
         {
            Log.Error(PackageID.REPEDIT, "Restart failed to stop spooler process, it is still up.");
            return Status.FAILURE;
         }

         Log.Notice(PackageID.REPEDIT, "Restart exit.");
         return Status.SUCCESS;
      }

      //Will try to close the REPSPOOL Process in normal way,
      //If Normal Way Fails will kill the Process
      public Status Stop()
		{
         Log.Notice(PackageID.REPEDIT, "Stop started.");

         // While two or more sessions are listed under "all_mp", the helper is left running for
         // the others and success is returned.
         if(m_Utl2Context.ListSize("all_mp") >= 2)
         {
            Log.Notice(PackageID.REPEDIT, "Stop was called during multiple sessions.");
            return Status.SUCCESS;
         }

         Log.Debug(PackageID.REPEDIT, "Stop get process names.");
         Process[] processes = Process.GetProcessesByName(ProcessName);
			if(processes == null || processes.Length == 0)
			{
            Log.Notice(PackageID.REPEDIT, string.Format("Stop did not find process name({0}).", ProcessName));
            return Status.SUCCESS;
			}

         //Close all active processes
         Log.Debug(PackageID.REPEDIT, "Stop before loop.");
         // First pass asks each helper to close through its main window; a helper with no window,
         // or one that refuses, returns false and is left for the kill pass.
         foreach(Process p in processes)
         {
            Log.Notice(PackageID.REPEDIT, string.Format("Kill process name({0}) id({1})", ProcessName, p.Id));

            bool closed = false;
            try
            {
               closed = p.CloseMainWindow();
            }
            catch(Exception ex)
            {
               Log.Debug(PackageID.REPEDIT, string.Format("Failed to CloseMainWindow name({0}) id({1})", ProcessName, p.Id),ex);
            }
            if(closed == true)
            {
               try
               {
                  // Waits up to 5 seconds for the helper that accepted the close to end before the
                  // local handle is released; one still running then is killed below.
                  p.WaitForExit(5000);
                  p.Refresh();
               }
               catch(Exception ex)
               {
                  Log.Error(PackageID.REPEDIT, string.Format("Refresh Failed process name({0}) id({1})", ProcessName, p.Id),ex);
               }

               try
               {
                  p.Close();
               }
               catch(Exception ex)
               {
                  Log.Error(PackageID.REPEDIT, string.Format("Close Failed process name({0}) id({1})", ProcessName, p.Id),ex);
               }

               try
               {
                  p.Dispose();
               }
               catch(Exception ex)
               {
                  Log.Error(PackageID.REPEDIT, string.Format("Dispose Failed process name({0}) id({1})", ProcessName, p.Id),ex);
               }
            }
         }
         Log.Debug(PackageID.REPEDIT, "Stop after loop.");

	      // Anything still present after the close requests is killed, that is a helper that
	      // refused the close, has no main window or did not end within the wait.
	      processes = Process.GetProcessesByName(ProcessName);
			if(processes == null || processes.Length == 0)
			{
            Log.Notice(PackageID.REPEDIT, string.Format("Stop all processes were terminated successfully({0}).", ProcessName));
            return Status.SUCCESS;
			}

         //Kill all active processes
         Log.Error(PackageID.REPEDIT, string.Format("Stop about to kill process({0})", ProcessName));
         foreach(Process p in processes)
         {
            try
            {
               // A failed kill is logged and skipped, and the method still returns NO_ERROR, so
               // callers such as Restart must check the process list themselves.
               p.Kill();
            }
            catch(Exception ex)
            {
               Log.Error(PackageID.REPEDIT, string.Format("Failed to kill process name({0}) id({1})", ProcessName, p.Id), ex);
               continue;
            }

            try
            {
               // Waits with no timeout, so this call can block for as long as the killed process
               // takes to end.
               p.WaitForExit();
            }
            catch(Exception ex)
            {
               Log.Error(PackageID.REPEDIT, string.Format("WaitForExit Failed process name({0}) id({1})", ProcessName, p.Id), ex);
            }
         }

         Log.Notice(PackageID.REPEDIT, "Stop exit.");
         return Status.SUCCESS;
      }
	}
}
