/*
 * Takes event strings, either from direct Send calls or from named pipes that an external Cpp
 * process writes into, and passes them to a ClientToKafkaManager through a concurrent queue and an
 * auto-reset wait handle that both share. The constructor starts transmitter initialisation on the
 * thread pool and stores its outcome in a TaskCompletionSource. Send reads that outcome to decide
 * whether to queue and signal. Pipe listening forms a chain: once a pipe connects, a listener
 * starts on the next free name from a pool of twenty, and when a pipe closes its name goes back to
 * the pool. Dispose closes pipes still registered and then the manager.
 */
using Qualerex.Infra.Log;
using Qualerex.DataGrid.AnalyticsGridTransmitter;
using System;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Threading;
using System.IO;
using System.IO.Pipes;
using System.Text;

namespace Qualerex.Client.Events
{
    #region Enums
    /// <summary>
    /// Values are Mock 1, Log 2, Kafka 3, HTTP 4, and RemoteKafka set explicitly to 6, so no member
    /// has the value 5.
    /// </summary>
    public enum ClientType
    {
        Mock = 1,
        Log,
        Kafka,
        HTTP,
        RemoteKafka = 6
    }
   

    /// <summary>
    /// Uninitialized is 0, so it is the default value of this enum.
    /// </summary>
    public enum InitializationStatus
    {
        Uninitialized,
        Success,
        Failure
    }

    #endregion
    class RemoteKafkaClient : BaseClient
    {
        /// <summary>
        /// Lets Send log the initialisation failure only once; the same branch also drops the queue
        /// reference.
        /// </summary>
        private bool firstSendWhenFailed = true;  
        /// <summary>
        /// Shared with transmitterManager, which receives this same instance in the constructor;
        /// Send enqueues event strings here.
        /// </summary>
        private ConcurrentQueue<string> Client; 
        /// <summary>
        /// Auto-reset, so each Set wakes a single waiter; Send sets it only after initialisation
        /// succeeded.
        /// </summary>
        private readonly EventWaitHandle QueueWaitHandle; 
        private readonly ClientToKafkaManager transmitterManager; 
        /// <summary>
        /// Completes with the reason returned by InitTransmitter, or faults with the exception it
        /// threw.
        /// </summary>
        private readonly TaskCompletionSource<TransmitterConstants.InitFailReason> initCompletionSource;

        private readonly int eventsPipesMaxSize = 20;
        private readonly string basePipeName = "EventsPipe";
        private ConcurrentDictionary<NamedPipeServerStream, bool> cppEventsPipesInUse; // Used when cpp events pipe is still open while disposing C# client. Want to save the pipes to dispose them
        /// <summary>
        /// A name is dequeued when a listener starts and enqueued again after its pipe closes,
        /// which caps open server pipes at eventsPipesMaxSize.
        /// </summary>
        private ConcurrentQueue<string> availablePipeNames;

        bool isDisposed = false;

        public RemoteKafkaClient()
        {
            this.Client = new ConcurrentQueue<string>();
            QueueWaitHandle = new AutoResetEvent(false);
            // create class instance for serialization, connection, thread etc.
            transmitterManager = new ClientToKafkaManager(this.Client, QueueWaitHandle);
            initCompletionSource = new TaskCompletionSource<TransmitterConstants.InitFailReason>();
            // Initialisation runs off the constructor's thread so construction does not wait for
            // the transmitter; Send called meanwhile takes the not-completed branch.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    var failReason = transmitterManager.InitTransmitter();
                    this.initCompletionSource.SetResult(failReason);
                }
                catch (Exception ex)
                {
                    this.initCompletionSource.SetException(ex);
                }
            });

            Logger.Debug(PkgID.ANALYTICS).Invoke($"Launched Transmitter initiation");


            // Create pipes for events to be sent from Cpp. 
            cppEventsPipesInUse = new ConcurrentDictionary<NamedPipeServerStream, bool>();
            availablePipeNames = new ConcurrentQueue<string>();
            // With the defaults this queues EventsPipe_0 through EventsPipe_19.
            for (int i = 0; i < eventsPipesMaxSize; i++)
            {
                availablePipeNames.Enqueue($"{basePipeName}_{i}");
            }

            // LaunchPipeListener is synchronous, but it will return once it starts a new thread that waits for a pipe to connect
            this.LaunchPipeListener(true);
        }

        private void LaunchPipeListener(bool isInConstructor)
        {
            string availablePipeName;
            // Fails only when every name is held by a live or waiting pipe.
            if(availablePipeNames.TryDequeue(out availablePipeName))
            {
                var beforeConnectionMsg = isInConstructor? $"C# client: opening pipe {availablePipeName} for Cpp Events Client" : $"C# client: opening new pipe {availablePipeName} for other optional Cpp Clients";
                Logger.Debug(PkgID.ANALYTICS).Invoke(beforeConnectionMsg);

                try
                {
                    // The task is not awaited, so this catch sees only failures raised while
                    // starting it, not exceptions thrown inside ConnectAndReadFromPipe.
                    Task.Run(() => this.ConnectAndReadFromPipe(availablePipeName)).ConfigureAwait(false); // Not to execute the LaunchPipeListener continuation on the continued thread of the task, which doesn't seem to end-up as it should.
                }
                catch(Exception e)
                {
                    Logger.Error(PkgID.ANALYTICS).Invoke($"C# Client: problem connecting to events pipe number {availablePipeName}: {e}. Events from Cpp Client won't be sent through this pipe");
                }
            }
            else
            {
                var errMsg = $"Reached max number of named pipes. ";
                errMsg += isInConstructor ? "This is not supposed to happen, as there should only be one C# RemoteKafka Client running at the same time!" : "If another Cpp RemoteKafka Client tries to connect, it won't succeed unless another pipe will become available again.";
                Logger.Error(PkgID.ANALYTICS).Invoke(errMsg); 
            }
        }

        public void ConnectAndReadFromPipe(string cppEventsPipeName)
        {
            // Registered in cppEventsPipesInUse before waiting, so Dispose can reach a pipe that
            // has no client yet.
            NamedPipeServerStream pipe = new NamedPipeServerStream(cppEventsPipeName, PipeDirection.In);
            cppEventsPipesInUse.TryAdd(pipe, true);

            // Blocks this pool thread until a client connects.
            pipe.WaitForConnection();
            Logger.Info(PkgID.ANALYTICS).Invoke($"C# Client: Cpp {cppEventsPipeName} is connected");

            // Starts the listener for the next name only after this one is taken, so one pipe is
            // always waiting while names remain.
            this.LaunchPipeListener(false);

            // Read line by line. Needs to handle multi-line events.
            using (StreamReader sr = new StreamReader(pipe, Encoding.UTF8))
            {
                using (pipe)
                {
                    try
                    {
                        string sendString = "";
                        string line;
                        // Stops when the client disconnects or ReadLine returns null at end of
                        // stream.
                        while (pipe.IsConnected && ((line = sr.ReadLine()) != null))
                        {
                            line = line.Trim('\0'); // Remove null chars from line
                            // For lines "a" then "b" followed by the marker, the first adds "a\n",
                            // the second adds "b" after Replace removes the marker, and "a\nb" is
                            // sent.
                            if (line.EndsWith(PipeEventsConstants.PIPE_END_OF_EVENT_STRING))
                            {
                                sendString += line.Replace(PipeEventsConstants.PIPE_END_OF_EVENT_STRING, ""); // Need to erase the PIPE_END_OF_EVENT_STRING from the end of the event's string after send, as if it was never there.
                                // Replace removes every occurrence of the marker in the line, and
                                // a line holding only the marker with nothing gathered sends
                                // nothing.
                                if (sendString != string.Empty)
                                {
                                    this.Send(sendString);
                                    sendString = "";
                                }
                            }
                            else
                            {
                                // ReadLine strips the line break, so it is put back between lines
                                // of a multi-line event.
                                sendString += line + '\n';
                            }
                        }
                        Logger.Notice(PkgID.ANALYTICS).Invoke($"Cpp Client is no longer connected to events pipe. C# Client will close the pipe as well.");
                    }
                    catch (Exception e)
                    {
                        Logger.Warning(PkgID.ANALYTICS).Invoke($"Exception trying to read from events pipe: {e}. C# events pipe is closed.");
                    }
                }
            }
            Logger.Debug(PkgID.ANALYTICS).Invoke($"C# client: disposing pipe {cppEventsPipeName}.");
            // Close the pipe
            try
            {
                // The using block has already disposed the pipe, and disposing a stream again has
                // no effect; what matters is removing it from the set and returning its name to
                // the pool for a later listener.
                pipe.Dispose();
                bool removed;
                cppEventsPipesInUse.TryRemove(pipe, out removed);
                availablePipeNames.Enqueue(cppEventsPipeName);
            }
            catch(Exception)
            {
                // If failed to recover resources - might cause memory leak, but nothing we can do.
            }
        }


        public override bool IsMock() { return false; }

        /// <summary>
        /// Static, so one lock is shared by all instances of this class.
        /// </summary>
        private static readonly object sendLock = new object();
        public override bool Send(string message)
        {
            lock (sendLock)
            {
                // Initialised successfully: queue the message and wake the manager through the
                // wait handle.
                if (this.initCompletionSource.Task.IsCompleted && (this.initCompletionSource.Task.Result == TransmitterConstants.InitFailReason.SUCCESS))
                {
                    this.Client.Enqueue(message);
                    this.QueueWaitHandle.Set();
                    return true;
                }
                else if (!this.initCompletionSource.Task.IsCompleted)
                {
                    // Queued without signalling the handle, and false is returned even though the
                    // message stays in the queue.
                    this.Client.Enqueue(message);
                    Logger.Notice(PkgID.ANALYTICS).Invoke($"An event has been sent while Transmitter is still trying to connect. If transmitter fails, it won't be sent.");
                    return false;
                }
                else
                {
                    if (this.firstSendWhenFailed)
                    {
                        // It's not OK to throw here, in case the pipe will connect as well, and an exception will be thrown there as well.
                        // Will only log error once.
                        Logger.Error(PkgID.ANALYTICS).Invoke($"Data Grid Transmitter's initiation failed, reason: {this.initCompletionSource.Task.Result}. Events won't be sent.");
                        this.firstSendWhenFailed = false;
                        // After this, the queue field is null for this instance while the manager
                        // still holds its own reference.
                        this.Client = null;
                    }
                    return false;
                }
            }
        }
        public override void Flush()
        {
            this.transmitterManager.Flush();
        }

        public override void Dispose()
        {
            // Counts only the pipes closed here, for the log line below.
            int nDisposed = 0;
            if (!isDisposed)
            {
                isDisposed = true;
                Logger.Debug(PkgID.ANALYTICS).Invoke($"C# Client disposing events pipe");
                // Covers both connected pipes and those still in WaitForConnection, since each is
                // added to the set before it waits.
                foreach(var item in this.cppEventsPipesInUse)
                {
                    item.Key.Dispose();
                    nDisposed++;
                }
                Logger.Info(PkgID.ANALYTICS).Invoke($"C# Client: {nDisposed} events pipe were disposed.");
                // Pipes are closed first, then the manager, then the wait handle the manager was
                // given.
                this.transmitterManager.Dispose();
                this.QueueWaitHandle.Dispose();
                this.Client = null;
                this.cppEventsPipesInUse = null;
                this.availablePipeNames = null;
            }
        }

        /// <summary>
        /// Runs Dispose only when it was not called explicitly.
        /// </summary>
        ~RemoteKafkaClient()
        {
            if (!this.isDisposed)
            {
                this.Dispose();
            }
        }
    }
}
