namespace REPINFRA
{
    using System;
    using Infra;

    #region StructuredFieldEventArgs
    /// <summary>
    /// Event data carrying a structured field and the property type of the change.
    /// </summary>
    public class StructuredFieldEventArgs : EventArgs
    {
        private IStructuredField m_StructuredField;
        /// <summary>
        /// Gets the event type (property type) of the event.
        /// </summary>
        public PropertyType EventType { get; private set; }

        /// <summary>
        /// The field is stored by reference, not duplicated.
        /// </summary>
        public IStructuredField Field
        {
            get { return m_StructuredField; }
        }

        /// <summary>
        /// C'tor, creates a new instance of StructuredFieldEventArgs, with a structured field and event type
        /// </summary>
        public StructuredFieldEventArgs(IStructuredField StructuredField, PropertyType eventType)
        {
            m_StructuredField = StructuredField;
            EventType = eventType;
        }

        /// <summary>
        /// C'tor, creates a new instance of StructuredFieldEventArgs, with a structured field
        /// </summary>
        public StructuredFieldEventArgs(IStructuredField StructuredField)
        {
            m_StructuredField = StructuredField;
            EventType = PropertyType.General;
        }
    }

    /// <summary>
    /// Event data for choosing a field option by number, carrying the command text for the base
    /// class.
    /// </summary>
    public class StructuredFieldOptionIndexEventArgs : BaseEventArgs
    {
        private int m_optionNumber;
        private bool m_shouldAppend;

        /// <summary>
        /// The option number is stored as given, with no bounds check.
        /// </summary>
        public StructuredFieldOptionIndexEventArgs(int OptionNumber, bool ShouldAppend, string cmd) : base(cmd)
        {
            m_optionNumber = OptionNumber;
            m_shouldAppend = ShouldAppend;
        }

        /// <summary>
        /// Added so that we can pass command origin param to caller.
        /// </summary>
        public StructuredFieldOptionIndexEventArgs(int OptionNumber, bool ShouldAppend, string cmd, CommandOrigin origin) : base(cmd, origin)
        {
            m_optionNumber = OptionNumber;
            m_shouldAppend = ShouldAppend;
        }

        /// <summary>
        ///should take effect on radio fields
        /// </summary>
        public int OptionNumber
        {
            get { return m_optionNumber; }
        }

        /// <summary>
        ///should take effect on checkbox fields
        /// </summary>
        public bool ShouldAppend
        {
            get { return m_shouldAppend; }
        }
    }

    /// <summary>
    /// Carries both the new and the old field.
    /// </summary>
    public class StructuredFieldChangedEventArgs : StructuredFieldEventArgs
    {
        private IStructuredField m_oldField;

        public IStructuredField OldField
        {
            get { return m_oldField; }
        }

        /// <summary>
        /// C'tor, creates a new instance of StructuredFieldChangedEventArgs with two parameters.
        /// </summary>
        public StructuredFieldChangedEventArgs(IStructuredField StructuredField, IStructuredField oldField)
            : base(StructuredField)
        {
            m_oldField = oldField;
        }
    }
    #endregion StructuredFieldEventArgs

    #region StructuredFieldPropertyEventArgs
    /// <summary>
    /// struturedField property such as image or tooltip been changed
    /// </summary>
    public class StructuredFieldPropertyEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the property type of the event
        /// </summary>
        public PropertyType PropertyType
        {
            get;
            private set;
        }

        /// <summary>
        /// C'tor, creates a new instance of StructuredFieldPropertyEventArgs
        /// </summary>
        public StructuredFieldPropertyEventArgs(PropertyType propertyType)
        {
            PropertyType = propertyType;
        }
    }
    #endregion StructuredFieldPropertyEventArgs
}
