// The report spooler process (REPSPOOL.EXE), which 026's SpoolerProcess starts beside REPEDIT.dll: it sends the spool's
// complete transactions (a report's save, sign, ...) through the report editor's own Spooler and SpoolTransaction.Run.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Infra;
using REPEDIT;
using REPINFRA;

namespace REPSPOOL
{
    static class Program
    {
        /// <summary>
        /// The arguments are SpoolerProcess.start's, in its order: application, machine, installation root (the folder
        /// holding settings/), user, group, speech login, application type, preferred processor. The process sends
        /// while the spool holds transactions and ends when it holds none: the editor starts it with its next one.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string user = args[3], group = args[4];
            ObjectFactory.InitCFG(Path.Combine(args[2], "settings"), args[0], args[1], user, group);
            string pidFile;
            if (Spooler.Instance.Init() != Status.SUCCESS || !FirstInstance(out pidFile))
            {
                return 1;
            }
            try
            {
                ComponentInfra.Instance.Initialize(new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationUserRole.USER, user, group),
                    new EditorLanguage(), new EditorUserInterface(new UILib.UI_UIClass()), new ApplicationConfigurationBuilder().BuildApplicationConfiguration());
                IEditor editor = (IEditor)ObjectFactory.CreateUP(EditorBase.CfgEditorPath);
                editor.Init(string.Empty, null, true /*background task*/, false, DocumentManagerBase.LateReplaceDictionary);
                TemplateManager templates = new TemplateManager(null);
                templates.InitInBackground(user);
                new REPSTOR.ReportStorage().Init(REPUI.ReportStorageConfigurationImp.Instance);
                // The shared workflow engine on the session's workflow, as the viewer starts it: the reports stored here name their status by it.
                Workflow.Workflow.Instance.Init(WLLib.WL_ContextManager.Session.WorkFlowPath, WLLib.WL_ContextManager.Session.CFGSubTree);
                List<string> removed, moved;
                bool wait;
                BindingList<SpoolTransaction> transactions;
                while ((transactions = Spooler.Instance.GetTransactionList(Spooler.GetTransactionListOption.VALID, out removed, out moved, out wait)) != null)
                {
                    Spooler.Instance.SetLastAccessTime();
                    Spooler.Instance.RemoveTransactions(removed);
                    Spooler.Instance.MoveTransactions(moved);
                    bool bRan = false;
                    foreach (SpoolTransaction transaction in transactions)
                    {
                        bRan |= Send(transaction, editor, templates);
                    }
                    if (!bRan)
                    {
                        Thread.Sleep(1000); // what the spool holds is not due yet, or the editor holds it
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPSPOOL, "The spooler process failed.", e);
                return 1;
            }
            finally
            {
                File.Delete(pidFile);
            }
            return 0;
        }

        /// <summary>
        /// Runs the transaction's method on its document manager for its user and waits for the completion: sent, it
        /// leaves the spool (a sign copied to the signed ones first, for the editor's alerts); failed, it is retried
        /// later (Spooler.GetTransactionList waits longer after each retry); one that can't run goes to in_error.
        /// False where it did not run: the editor holds it, or a newer one came.
        /// </summary>
        static bool Send(SpoolTransaction transaction, IEditor editor, TemplateManager templates)
        {
            DocumentManagerBase.CompletionEventArgs done = null;
            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                try
                {
                    if (transaction.Run(editor, templates, (s, e) => { done = e; completed.Set(); }, transaction.MetaData.User) != Status.SUCCESS)
                    {
                        Spooler.Instance.MoveToInError(transaction);
                        return true;
                    }
                }
                catch (SpoolTransactionLockedException)
                {
                    return false; // the editor holds it (its recovery)
                }
                catch (SpoolTransactionNotSyncedException)
                {
                    return false; // a newer one came: the next pass sends that
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPSPOOL, "Send failed to run the transaction " + transaction.Path, e);
                    Spooler.Instance.MoveToInError(transaction);
                    return true;
                }
                completed.WaitOne();
            }
            Spooler.Instance.UnlockTransaction(transaction);
            if (done.Status == Status.SUCCESS)
            {
                if (transaction.MetaData.Method.EndsWith("Sign", StringComparison.Ordinal))
                {
                    Spooler.Instance.CreateSignedTransaction(transaction);
                }
                Spooler.Instance.RemoveTransaction(transaction, Spooler.RemoveTransactionOptions.NORMAL);
            }
            else
            {
                Log.Error(PackageID.REPSPOOL, "Send: the transaction failed, to be retried: " + done.ErrorMessage, done.Exception);
                transaction.MetaData.IncrementRetries();
                transaction.ReWriteMetaData();
            }
            transaction.Dispose();
            return true;
        }

        /// <summary>
        /// One spooler process a spool. SpoolerProcess looks for a running one by its process name, which under Mono is
        /// the runtime's, so the process keeps its id beside the spool's folders and a second one ends at once.
        /// </summary>
        static bool FirstInstance(out string pidFile)
        {
            pidFile = Path.Combine(Path.GetDirectoryName(Spooler.Instance.RootPath), "repspool.pid");
            for (int attempt = 0; attempt < 2; attempt++)
            {
                try
                {
                    using (StreamWriter writer = new StreamWriter(new FileStream(pidFile, FileMode.CreateNew)))
                    {
                        writer.Write(Process.GetCurrentProcess().Id);
                    }
                    return true;
                }
                catch (IOException)
                {
                    if (IsRunning(pidFile))
                    {
                        return false;
                    }
                    File.Delete(pidFile); // left by a spooler process that was ended (SpoolerProcess.Stop kills it)
                }
            }
            return false;
        }

        /// <summary>The process whose id the file holds runs (an empty file: one is starting).</summary>
        static bool IsRunning(string pidFile)
        {
            try
            {
                int pid;
                return !int.TryParse(File.ReadAllText(pidFile), out pid) || !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false; // no such process
            }
            catch (IOException)
            {
                return false; // the file went meanwhile
            }
        }
    }
}
