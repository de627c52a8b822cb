using System.Collections.Generic;
using Infra;
using System;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace REPINFRA
{
	public class ProgressBarEventArgs : BaseEventArgs
	{
		public string Text { get; private set; }

		public int Progress { get; private set; }

		public bool Visible { get; private set; }


		/// <summary>
		/// Progress is passed through unchecked; the default makes the bar visible with no text.
		/// </summary>
		public ProgressBarEventArgs(int progress, string sText = null, bool visible = true)
			: base("speech.progress.bar")
		{
			Progress = progress;
			Text = sText;
			Visible = visible;
		}

		/// <summary>
		/// Shows or hides the bar only, resetting progress to zero and clearing the text.
		/// </summary>
		public ProgressBarEventArgs(bool visible)
			: base("speech.progress.bar")
		{
			Progress = 0;
			Text = null;
			Visible = visible;
		}

	}

	public class StudyBookmarksLoadCompleteArgs : BaseEventArgs
	{
		public string StudyInstanceUID { get; private set; }

		/// <summary>
		/// Raised once a study's bookmarks have loaded; the second constructor also records which
		/// command origin triggered it.
		/// </summary>
		public StudyBookmarksLoadCompleteArgs(string suid)
			: base("reporting.study.bookmarks.load.complete")
		{
			StudyInstanceUID = suid;
		}

		public StudyBookmarksLoadCompleteArgs(string suid, CommandOrigin commandOrigin)
			: base("reporting.study.bookmarks.load.complete", commandOrigin)
		{
			StudyInstanceUID = suid;
		}

	}

	public class LoadCurrentStudyBookmarksArgs : BaseEventArgs
	{
		public IOD_MsgWrapper CurrentStudyIODMsg { get; private set; }

		public LoadCurrentStudyBookmarksArgs(IOD_MsgWrapper currentIodMsg)
			: base("reporting.load.current.study.bookmarks")
		{
			CurrentStudyIODMsg = currentIodMsg;
		}

	}



	/// <summary>
	/// Holds the codes and name of a structured field the user has just entered.
	/// </summary>
	public class StructuredFieldEnteredEventArgs : BaseEventArgs
	{
		public List<FieldCode> Codes { get; protected set; }

		public string Name { get; protected set; }

		public StructuredFieldEnteredEventArgs(List<FieldCode> codes, string name)
			: base("reporting.structured.field.entered")
		{
			Codes = codes;
			Name = name;
		}

	}
	public class EnableLiveHyperlinksChangedEventArgs : BaseEventArgs
	{
		public bool Enabled { get; private set; }

        public EnableLiveHyperlinksChangedEventArgs(bool bEnabled) :
            base("reporting.live.hyperlinks.changed")
        {
            Enabled = bEnabled;
        }
    }

    /// <summary>
    /// Only asks for procedures to be inserted; the text itself travels in
    /// InsertProceduresEventArgs.
    /// </summary>
    [Serializable]
    public class InsertProceduresCalledEventArgs : BaseEventArgs
    {
        public InsertProceduresCalledEventArgs(CommandOrigin commandOrigin) :
            base("reporting.insert.procedures", commandOrigin)
        {
        }
    }

    [Serializable]
    public class InsertProceduresEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Marked JsonProperty so the private setter is still filled when the arguments are read
        /// back from JSON. It starts as empty but the constructor may set it to null.
        /// </summary>
        [JsonProperty]
        public string ProceduresText { get; private set; } = string.Empty;

        public InsertProceduresEventArgs(CommandOrigin commandOrigin, string proceduresText) :
            base("reporting.handle.insert.procedures", commandOrigin)
        {
            ProceduresText = proceduresText;
        }
    }

    /// <summary>
    /// A structure that holds selection start position and length in a TextControl.
    /// </summary>
    public class TextControlSelectionEventArgs
    {
        /// <summary>
        /// Gets or sets the position of the first character in the current selection, that is the start of the selection.
        /// </summary>
        public int SelectionStart { get; set; }

        /// <summary>
        /// Gets or sets the position of the last character in the current selection, that is the end of the selection.
        /// </summary>
        public int SelectionEnd { get; set; }

        /// <summary>
        /// Holds start and end positions, not a length; no check is made that the start comes
        /// before the end.
        /// </summary>
        public TextControlSelectionEventArgs(int selectionStart, int selectionEnd)
        {
            SelectionStart = selectionStart;
            SelectionEnd = selectionEnd;
        }
    }

    /// <summary>
    /// A structure that holds text, selection start position and length in a TextControl.
    /// </summary>
    public class TextControlTextEventArgs
    {
        /// <summary>
        /// Set or gets the text of the TextControl.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the position of the first character in the current selection, that is the start of the selection.
        /// </summary>
        public int SelectionStart { get; set; }

        /// <summary>
        /// Gets or sets the position of the last character in the current selection, that is the end of the selection.
        /// </summary>
        public int SelectionEnd { get; set; }

        /// <summary>
        /// Text and positions are stored unchecked, so positions beyond the text length are kept as
        /// given.
        /// </summary>
        public TextControlTextEventArgs(string text, int selectionStart, int selectionEnd)
        {
            Text = text;
            SelectionStart = selectionStart;
            SelectionEnd = selectionEnd;
        }
    }
}
