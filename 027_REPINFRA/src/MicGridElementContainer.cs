/*
 * One row of the button-to-command settings grid and the bindable list that holds the rows; a row
 * raises an event whenever its command type is set.
 */
using System;

namespace REPINFRA
{
    using System;
    using System.ComponentModel;

    public class MicGridElement
    {
        private int m_iButtonID;
        private enCompositeMicCommandType  m_enCommandType;

        public MicGridElement(int iButtonID, enCompositeMicCommandType enCommandType)
        {
            m_iButtonID = iButtonID;
            m_enCommandType = enCommandType;
        }

        public int ButtonID 
        {
            get { return m_iButtonID; }
        }

        public enCompositeMicCommandType CommandType
        {
            get { return m_enCommandType; }
            set 
            { 
                m_enCommandType = value;
                // Fires on every assignment, even when the value is unchanged, and passes null as
                // the event arguments.
                if (ChangedCommandTypeEvent != null)
                {
                    ChangedCommandTypeEvent(this, null);
                }
            }
        }

        public event EventHandler ChangedCommandTypeEvent;

    }

    public class MicGridElementContainer : BindingList<MicGridElement >
    {
    }
}
