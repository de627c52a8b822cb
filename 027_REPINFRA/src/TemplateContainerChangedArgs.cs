/*
 * Carries the details of a change to a template list: the template, the kind of list change, and
 * either the replaced template or a renaming flag.
 */
using System;
using System.ComponentModel;

namespace REPINFRA
{
    public class TemplateContainerChangedArgs : EventArgs
    {
        private ITemplateBase m_OldTemplate;
        private ITemplateBase m_Template;
        private ListChangedType m_changeType;
        private bool m_bRenaming;

        public TemplateContainerChangedArgs(ITemplateBase _Template,
            ListChangedType _changeType)
        {
            m_Template = _Template;
            m_changeType = _changeType;
            m_bRenaming = false;
        }

        /// <summary>
        /// Only this constructor sets OldTemplate; with the other two it stays null.
        /// </summary>
        public TemplateContainerChangedArgs(ITemplateBase _Template,
            ListChangedType _changeType, ITemplateBase _OldTemplate)
            : this(_Template, _changeType)
        {
            m_OldTemplate = _OldTemplate;
        }

        /// <summary>
        /// Sets the renaming flag without an old template; the first two constructors leave
        /// IsRenaming false.
        /// </summary>
        public TemplateContainerChangedArgs(ITemplateBase _Template,
            ListChangedType _changeType, bool _bRenaming)
        {
            m_Template = _Template;
            m_changeType = _changeType;
            m_bRenaming = _bRenaming;
        }

        public ITemplateBase Template
        {
            get
            {
                return m_Template;
            }
        }

        public ListChangedType ListChangedType
        {
            get 
            {
                return m_changeType;
            }
        }

        public ITemplateBase OldTemplate
        {
            get 
            {
                return m_OldTemplate;
            }
        }

        public bool IsRenaming
        {
            get
            {
                return m_bRenaming;
            }
        }
    }
}
