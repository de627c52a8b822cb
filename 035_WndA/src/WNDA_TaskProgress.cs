/*
 * Tracks the progress of tasks. The factory creates each task, keeps it in a list exposed
 * read-only through Tasks, and raises TaskCreated with the task as sender; a task removes itself
 * from that list in Finish. Each task wraps a progress-bar model. Update clamps the value to the
 * model's range, refreshes the model's text and raises Updated, and Step goes through Update. Text
 * adds the whole-number percentage when the task was created with bCalcPercent.
 */
using System;

using WNDM;

namespace WNDA
{
    /// <summary>
    /// Creates the task progresses that native tasks report through (GetFactoryInstance/CreateTask).
    /// </summary>
    public class WNDA_TaskProgressFactory
    {
        private readonly System.Collections.Generic.List<WNDA_TaskProgress> m_tasks = new System.Collections.Generic.List<WNDA_TaskProgress>();

        public event EventHandler TaskCreated;

        public System.Collections.Generic.IList<WNDA_TaskProgress> Tasks
        {
            // AsReadOnly wraps the live list, so a view held by a caller follows later additions
            // and removals.
            get { return m_tasks.AsReadOnly(); }
        }

        internal unsafe WNDA_TaskProgress CreateNewTask(WndA.WNDA_ITaskUpdate* iUpdate, int iMinValue, int iMaxValue, bool bSetTimer, bool bCalcPercent, string sTaskName)
        {
            return CreateNewTask(iMinValue, iMaxValue, bSetTimer, bCalcPercent, sTaskName);
        }

        public WNDA_TaskProgress CreateNewTask(int iMinValue, int iMaxValue, bool bSetTimer, bool bCalcPercent, string sTaskName)
        {
            WNDA_TaskProgress task = new WNDA_TaskProgress(this, iMinValue, iMaxValue, bSetTimer, bCalcPercent, sTaskName);
            m_tasks.Add(task);
            if (TaskCreated != null)
            {
                TaskCreated(task, EventArgs.Empty);
            }
            return task;
        }

        internal void Remove(WNDA_TaskProgress task)
        {
            m_tasks.Remove(task);
        }
    }

    /// <summary>
    /// One task's progress: a progress-bar model between min and max, its text (the name, with
    /// the percentage when asked), and the time it started when it keeps a timer.
    /// </summary>
    public class WNDA_TaskProgress
    {
        private readonly WNDA_TaskProgressFactory m_factory;
        private readonly WNDM_ProgressBarModel m_model;
        private readonly bool m_bCalcPercent;
        private readonly string m_sTaskName;
        private DateTime? m_startTime;

        // The native wrapper that holds this task (CreateTask).
        internal unsafe WndA.WNDA_TaskProgressWrapper* MyWrapper;

        internal WNDA_TaskProgress(WNDA_TaskProgressFactory factory, int iMinValue, int iMaxValue, bool bSetTimer, bool bCalcPercent, string sTaskName)
        {
            m_factory = factory;
            m_model = new WNDM_ProgressBarModel(iMinValue, iMaxValue, 1, iMinValue);
            m_bCalcPercent = bCalcPercent;
            m_sTaskName = sTaskName;
            if (bSetTimer)
            {
                m_startTime = DateTime.Now;
            }
            // Set last because Text reads the flag, the name and the model assigned above.
            m_model.Text = Text;
        }

        public event EventHandler Updated;
        public event EventHandler Finished;

        public WNDM_ProgressBarModel Model { get { return m_model; } }
        public string TaskName { get { return m_sTaskName; } }
        public int Value { get { return m_model.Value; } }
        public bool IsFinished { get; private set; }

        public TimeSpan Elapsed
        {
            // Returns TimeSpan.Zero when the task was created without a timer.
            get { return m_startTime.HasValue ? DateTime.Now - m_startTime.Value : TimeSpan.Zero; }
        }

        public int Percent
        {
            get
            {
                int range = m_model.MaxValue - m_model.MinValue;
                // The long cast keeps (value - min) * 100 from overflowing int, and an empty or
                // inverted range reports 100. For min 10, max 60 and value 35: 25 * 100 / 50 = 50.
                return range <= 0 ? 100 : (int)((long)(m_model.Value - m_model.MinValue) * 100 / range);
            }
        }

        public string Text
        {
            get { return m_bCalcPercent ? string.Format("{0} {1}%", m_sTaskName, Percent) : m_sTaskName; }
        }

        public void Update(int iValue)
        {
            // Out-of-range values are clamped, so with range 0..100, Update(150) stores 100 and
            // Update(-5) stores 0. The text is refreshed after the value so the percentage matches
            // it.
            m_model.Value = Math.Max(m_model.MinValue, Math.Min(m_model.MaxValue, iValue));
            m_model.Text = Text;
            if (Updated != null)
            {
                Updated(this, EventArgs.Empty);
            }
        }

        public void Step()
        {
            // Goes through Update, so stepping past the maximum is clamped and Updated is raised.
            Update(m_model.Value + m_model.Step);
        }

        public void Finish()
        {
            IsFinished = true;
            // Removal happens before Finished is raised, so handlers no longer see the task in
            // Tasks.
            m_factory.Remove(this);
            if (Finished != null)
            {
                Finished(this, EventArgs.Empty);
            }
        }
    }
}
