/*
 * Holds a progress bar's minimum, maximum, step and current value, and raises a model-changed
 * notification whenever one of them changes or a step is taken.
 */
namespace WNDM
{
    /// <summary>
    /// A class used in showing ProgressBar. 
    /// </summary>
    public class WNDM_ProgressBarModel : WNDM_ElementModel
    {
        protected int m_minValue;
        protected int m_maxValue;
        protected int m_step;
        protected int m_value;

        /// <summary>
        /// Values are stored as given. Nothing checks that min is at most max or that the value
        /// lies between them.
        /// </summary>
        public WNDM_ProgressBarModel(int minValue, int maxValue, int step, int iValue)
        {
            m_minValue = minValue;
            m_maxValue = maxValue;
            m_step     = step;
            m_value    = iValue;
        }

        /// <summary>
        /// All four values start at zero.
        /// </summary>
        public WNDM_ProgressBarModel()
        {
            m_minValue = 0;
            m_maxValue = 0;
            m_step = 0;
            m_value = 0;
        }

        public int MinValue
        {
            set
            {
                // This setter and the ones below skip the notification when the value is
                // unchanged.
                if (m_minValue == value)
                    return;
                m_minValue = value;
                RaiseModelChanged();
            }
            get { return m_minValue; }
        }

        public int MaxValue
        {
            set
            {
                if (m_maxValue == value)
                    return;
                m_maxValue = value;
                RaiseModelChanged();
            }
            get { return m_maxValue; }
        }


        public int Step
        {
            set
            {
                if (m_step == value)
                    return;
                m_step = value;
                RaiseModelChanged();
            }
            get { return m_step; }
        }


        public int Value
        {
            set
            {
                if (m_value == value)
                    return;
                m_value = value;
                RaiseModelChanged();
            }
            get { return m_value; }
        }

        public void PerformStep()
        {
            // Adds the step to the value without clamping to MaxValue, and always notifies, even
            // for a step of zero. Example: value 95 with step 10 and max 100 gives 105.
            m_value += m_step;
            RaiseModelChanged();
        }

    } // WNDM_ProgressBarModel
}
