/*
 * Base class for command handlers arranged as a tree. Each handler forwards commands to the child
 * handlers it was given and holds a bar model and a producer reference that are set from outside.
 * Subclasses supply init_button_manager, which InitHandler runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra;

namespace REPINFRA
{
    public abstract class BaseHandler : IBaseHandler
    {
        WNDM.WNDM_DefaultBarModel m_BarModel = null;
        IBaseProducer m_Producer = null;
        private List<IBaseHandler> m_lstHandlers = new List<IBaseHandler>();
        #region IBaseHandler methods
        /// <summary>
        /// Children are tried in the order they were added. A non-broadcast command stops at the
        /// first child that marks it handled. A broadcast command reaches every child even after
        /// one has handled it.
        /// </summary>
        public virtual void HandleCommand(Object o, BaseEventArgs e)
        {
            foreach (IBaseHandler handler in m_lstHandlers)
            {
                handler.HandleCommand(o, e);
                if (e.handled && !e.IsBroadcast)
                    break;
            }
        }
        public WNDM.WNDM_DefaultBarModel BarModel
        {
            get { return m_BarModel; }
            set { m_BarModel = value; }
        }
        public IBaseProducer Producer
        {
            get { return m_Producer; }
            set { m_Producer = value; }
        }
        public virtual void AddHandler(IBaseHandler handler)
        {
            m_lstHandlers.Add(handler);
        }
        public virtual void InitHandler()
        {
            init_button_manager();
        }
        #endregion // IBaseHandler methods
        #region helper methods
        protected abstract void init_button_manager();
        #endregion // helper methods
    }
}
