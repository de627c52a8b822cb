/*
 * Process-wide singleton that connects the microphone device to the reporting commands. Init
 * stores the user and group, loads the button mapping for the named model, and then opens and
 * activates the device with Mic_MicEvent subscribed. Each device event is turned into a command ID
 * through the mapper, using the context's dictation state, and raised through OnCommand.
 * LoadMapper can be called again later to switch models while keeping the chosen recognizer.
 */
using System;
using Infra;
using UPLib; 

namespace REPINFRA
{
    public class MicManager
    {
        public static readonly MicManager Instance = new MicManager();

        private IMic m_Mic;
        private MicMapper m_mapper;
        private IRepContext m_context;
        private string m_MicModel = string.Empty;
        private CFGLib.CFG_ITree m_up_manager;

        private string m_sUserName = string.Empty;
        private string m_sGroupName = string.Empty;

        public event ReportingEventHandler OnCommand;

        private MicManager()
        {
        }

        public void Init(IRepContext context, IMic mic, string sUserName, string sGroupName, string sMicrophoneModel)
        {
            Log.Debug(PackageID.CLINICAL_SPEECH, "Init started.");

            UP_Manager up = new UP_ManagerClass();
            m_up_manager = (CFGLib.CFG_ITree)up;

            // User and group must be set before LoadMapper, which passes them to the new mapper.
            m_sUserName = sUserName;
            m_sGroupName = sGroupName;

            LoadMapper(sMicrophoneModel);

            m_context = context;

            // A device failure is logged and swallowed, so the mapper stays loaded and Init still
            // returns normally.
            try
            {
                m_Mic = mic;

                // Open. 
                m_Mic.InitMic();
                m_Mic.MicEvent += new MicEventHandler(Mic_MicEvent);
                m_Mic.Activate();

            }
            catch (Exception e)
            {
                Log.Error(PackageID.CLINICAL_SPEECH, "Init(): Error initializing microphone device", e);
            }

            Log.Debug(PackageID.CLINICAL_SPEECH, "Init exit.");
        }

        public void LoadMapper(string sMicrophoneModel)
        {
            // Captures the recognizer of the current mapper so a reload keeps it; on the first
            // load there is none.
            RecognizerType current_rcg = RecognizerType.None;
            if (null != m_mapper)
                current_rcg = m_mapper.recognizer;

            m_MicModel = sMicrophoneModel;
            enMicrophoneType micType = MicrophoneTypeHelper.ToType(m_MicModel);
            // The mapper is replaced before loading, so when loading fails below, the old mapping
            // is already gone and the recognizer is not carried over.
            m_mapper = new MicMapper(micType, UP_LEVEL.UP_USER, m_sUserName, m_sGroupName);
            // An empty model name maps to UNKNOWN; the mapper is then created but never loaded.
            if (m_MicModel.Length > 0)
            {
                Log.Debug(PackageID.CLINICAL_SPEECH, "Init() loading mic model " + m_MicModel);
                try
                {
                    m_mapper.Load();
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.CLINICAL_SPEECH, "Init() failed to load mic model", e);
                    return;
                }

                if (current_rcg != RecognizerType.None)
                {
                    m_mapper.recognizer = current_rcg;
                }
            }
            else
            {
                Log.Error(PackageID.CLINICAL_SPEECH, "Init() failed to find mic model");
            }
        }

        public MicMapper mapper { get { return m_mapper; } }

        private void Mic_MicEvent(object sender, EventArgs args)
        {
            int eventID = (args as MicEventArgs).EventID;

            // Looks the button up in the current dictation state first. An empty result, while the
            // intermediate state is anything other than Initialized, gets a second lookup in that
            // state.
            string cmd = m_mapper.GetCommand(eventID, m_context.dictationState);
            if (cmd == string.Empty && m_context.intermediateState != DictationState.Initialized )
            {
                Log.Debug(PackageID.CLINICAL_SPEECH, "Mic_MicEvent try to get command from intermediate state.");
                cmd = m_mapper.GetCommand(eventID,  m_context.intermediateState);
            }
            if (cmd != string.Empty)
            {
                Log.Debug(PackageID.CLINICAL_SPEECH, "Mic_MicEvent(): Received event id=" +
                    eventID + ", state=" + m_context.dictationState + ", command id=" + cmd);

                Log.Info(PackageID.FEATURE_LOG, string.Format("*** FeatureLog ***, {0}, Microphone, {1}, {2}, {3}\n",
                                cmd, 
                                eventID,
                                m_MicModel, 
                                m_context.dictationState
                        ));

                string log_notes = string.Format("Type=Microphone, Model={0}, Raw Event={1}", m_MicModel, eventID);
                // Recorded as a user action, with the model and raw event in the notes.
                SessionLog.Context("UserAction", cmd, 28672, log_notes);


                BaseEventArgs  commandArgs = new BaseEventArgs(cmd);
                // Handed to Commands.HandleCommand with the OnCommand subscribers and this manager
                // as sender.
                Commands.HandleCommand(OnCommand, this, commandArgs);
            }
            else
            {
                Log.Debug(PackageID.CLINICAL_SPEECH, "Mic_MicEvent(): Received event unknown event id: " + eventID);
            }
        }
    }
}
