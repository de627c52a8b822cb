/*
 * Drives a batch sign run through a fixed sequence of states whose shape depends on a mode read
 * once from configuration. The constructor reads the mode. Callers then step the machine with
 * NextStete, which forwards to the normal or combined transition table and returns the new state,
 * while CurrentState and CurrentPhase show where the run is. Normal mode moves from Idle to one
 * joint render-sign-save loop, then End, then back to Idle. Combined mode splits the work across
 * three phases: a render loop, one combined digital signature and a save loop.
 */
using System;
using CFGLib;
using UPLib;
using Qualerex.Infra.LogMinfra.Replacement;


namespace REPEDIT
{
    #region Enums
    public enum BatchSignStateMachineMode
    {
        Normal,
        Combined,
        Undefines
    }

    public enum BatchSignStateMachineState
    {
        Idle,
        LoopRender,
        LoopRenderSignDigitallySaveComplete,
        CombinedDigitalSignature,
        LoopSaveComplete,
        End,
        Undefines
    }
    #endregion

    public class BatchSignStateMachine
    {
        #region Fields
        /// <summary>
        /// Package identifier passed with every log call from this class.
        /// </summary>
        private const PackageID LogPackageId = (PackageID)4810000;

        private BatchSignStateMachineMode m_batchSignStateMachineMode;
        private BatchSignStateMachineState m_currentState;
            
        /// <summary>
        /// Phase count reported to callers: 1 for normal mode, 3 for combined mode.
        /// </summary>
        private int m_numberOfPhases;
        /// <summary>
        /// Starts at 0; normal transitions set it to 1 on every step, and combined transitions set
        /// it per state.
        /// </summary>
        private int m_currentPhase;
        #endregion 

        #region Properties
        public BatchSignStateMachineState CurrentState { get { return m_currentState; } }
        public BatchSignStateMachineMode Mode { get { return m_batchSignStateMachineMode; } }
        public int NumberOfPhases { get { return m_numberOfPhases; } }
        public int CurrentPhase { get { return m_currentPhase; } }
        #endregion

        #region Constructor
        public BatchSignStateMachine()
        {
            Log.Debug(LogPackageId, "BatchSignStateMachine() - entered");
            UP_ManagerClass upMng = new UP_ManagerClass();
            m_currentPhase = 0;

            // Reads the mode under the reports batch_sign key, falling back to "normal" when the
            // key is absent; lower-casing makes "Combined" or "COMBINED" match as well.
            string val = ((CFG_ITree)upMng).get_DefaultValue("reports\\batch_sign\\state_machine_mode", "normal").ToLower();
            switch (val)
            {
                case "normal":
                    m_batchSignStateMachineMode = BatchSignStateMachineMode.Normal;
                    m_numberOfPhases = 1;
                    break;
                case "combined":
                    m_batchSignStateMachineMode = BatchSignStateMachineMode.Combined;
                    m_numberOfPhases = 3;
                    break;
                // Any other configured text selects normal mode.
                default:
                    m_batchSignStateMachineMode = BatchSignStateMachineMode.Normal;
                    break;
            }
            Log.Debug(LogPackageId, "BatchSignStateMachine() - m_batchSignStateMachineMode = " + m_batchSignStateMachineMode.ToString());

            // Mode has no setter, so from here on only the state and phase move.
            m_currentState = BatchSignStateMachineState.Idle;
            Log.Debug(LogPackageId, "BatchSignStateMachine() - complete");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Dispatches on the mode chosen at construction; the default arm treats any other mode
        /// value as normal.
        /// </summary>
        public BatchSignStateMachineState NextStete()
        {
            switch (m_batchSignStateMachineMode)
            {
                case BatchSignStateMachineMode.Normal:
                    return NextNormalState();
                case BatchSignStateMachineMode.Combined:
                    return NextCombinedState();
                default:
                     return NextNormalState();
           }

        }

        private BatchSignStateMachineState NextNormalState()
        {
            Log.Debug(LogPackageId, "NextNormalState() - entered");
            // Set before the switch, so even the End-to-Idle step leaves the phase at 1.
            m_currentPhase = 1;
            switch (m_currentState)
            {
                case BatchSignStateMachineState.Idle:
                    m_currentState = BatchSignStateMachineState.LoopRenderSignDigitallySaveComplete;
                    break;
                case BatchSignStateMachineState.LoopRenderSignDigitallySaveComplete:
                    m_currentState = BatchSignStateMachineState.End;
                    break;
                case BatchSignStateMachineState.End:
                    m_currentState = BatchSignStateMachineState.Idle;
                    break;
                // Handles only the three normal-path states and throws for any other current
                // state.
                default:
                    throw new Exception("current state is not supported");
            }
            Log.Debug(LogPackageId, string.Format("NextNormalState() - returned with next state = {0}",m_currentState.ToString()));                    
            return m_currentState;
        }

        /// <summary>
        /// Example: starting at Idle, five calls yield LoopRender (phase 1),
        /// CombinedDigitalSignature (2), LoopSaveComplete (3), End (3) and Idle (0), so End shares
        /// phase 3 with the save loop.
        /// </summary>
        private BatchSignStateMachineState NextCombinedState()
        {
            Log.Debug(LogPackageId, "NextCombinedState() - entered");
            switch (m_currentState)
            {
                case BatchSignStateMachineState.Idle:
                    m_currentState = BatchSignStateMachineState.LoopRender;
                    m_currentPhase = 1;
                    break;
                case BatchSignStateMachineState.LoopRender:
                    m_currentState = BatchSignStateMachineState.CombinedDigitalSignature;
                    m_currentPhase = 2;
                    break;
                case BatchSignStateMachineState.CombinedDigitalSignature:
                    m_currentState = BatchSignStateMachineState.LoopSaveComplete;
                    m_currentPhase = 3;
                    break;
                case BatchSignStateMachineState.LoopSaveComplete:
                    m_currentState = BatchSignStateMachineState.End;
                    m_currentPhase = 3;
                    break;
                case BatchSignStateMachineState.End:
                    m_currentState = BatchSignStateMachineState.Idle;
                    m_currentPhase = 0;
                    break;
                default:
                    throw new Exception("current state is not supported");
            }
            Log.Debug(LogPackageId, string.Format("NextCombinedState() - returned with next state = {0}",m_currentState.ToString()));                    
            return m_currentState;
        }
        #endregion

    }
}
