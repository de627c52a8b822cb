/*
 * Provides a tiny minimized tool window, owned by the reporting form, whose only job is to hand
 * its native window handle to a ShowSpeechToolForm callback. When shown, the window calls the
 * callback with the handle as an int and then closes itself, so ShowDialog returns once the
 * callback has returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REPEDIT
{
	public class SpeechToolsParentForm : Form
	{
		#region Constructors (3)

		public SpeechToolsParentForm(ReportingForm parent, ShowSpeechToolForm showSpeechToolForm)
		{
			Owner = parent;
			m_dShowSpeechToolForm = showSpeechToolForm;
			InitializeComponent();
		}

		#endregion Constructors

		#region Public Methods

		public DialogResult ShowDialog()
		{
			return base.ShowDialog();
		}

		#endregion Public Methods

		#region Protected Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Protected Methods

		#region Private Methods

		/// <summary>
		/// With no callback set, the window just closes.
		/// </summary>
		private void SpeechParentForm_Shown(object sender, EventArgs e)
		{
			if (m_dShowSpeechToolForm != null)
			{
				m_dShowSpeechToolForm(Handle.ToInt32());
			}

			Close();
		}

		#endregion Private Methods

		#region Designer Generated Code

		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// SpeechParentForm
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(149, 5);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SpeechToolsParentForm";
			ShowIcon = false;
			Text = "SpeechToolsParentForm";
			WindowState = FormWindowState.Minimized;

			Shown += new EventHandler(SpeechParentForm_Shown);
			ResumeLayout(false);
		}

		#endregion Designer Generated Code

		#region Private Fields (4)

		private ShowSpeechToolForm m_dShowSpeechToolForm;

		#endregion Private Fields

		#region Private Fields (1)

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion Private Fields
	}
}
