/*
 * Shows a text control supplied by the caller above OK and Cancel buttons, and closes the dialog
 * with OK or Cancel. If dictation is active at close time, the close is put off. The form attaches
 * a handler to the context's StateChanged event, stops the recorder and keeps the requested close
 * in m_OperationType. When Idle is reported, the handler detaches itself, moves to the form's
 * thread if needed and calls the same confirm or dismiss method again, so that call can set
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infra;
using Talredex;
using REPINFRA;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Summary description for TextEntryForm.
	/// </summary>
	public class TextEntryForm : ReportingBaseDialog
	{
    /// <summary>
    /// Records which close was asked for (a button, or a confirm from the caller), so the Idle
    /// notification can finish with OK or Cancel once dictation stops.
    /// </summary>
    private enum OperationType
    {
      NONE,
      CONFIRM,
      DISMISS
    }
    /// <summary>
    /// Matches the handler's signature so that BeginInvoke can run Context_StateChanged again on
    /// the form's thread.
    /// </summary>
    private delegate void StateChangedCallback(object sender, DictationStateEventArgs args);

    /// <summary>
    /// The Idle handler reads this to pick which close to repeat, then resets it to NONE.
    /// </summary>
    private OperationType m_OperationType = OperationType.NONE;
    private bool m_bSetLocation;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panelDockBottom;
    private System.Windows.Forms.Panel panelDockFill;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;

		#region Construction/Initialization
    public TextEntryForm(WND_BaseUserControl textControl)
		{
			InitializeComponent();
      // Removes the designer's content so that only the supplied control fills the area above the
      // button panel.
      panelDockFill.Controls.Clear();
      panelDockFill.Controls.Add(textControl);
      textControl.Dock = DockStyle.Fill;
      textControl.Location = new Point(0,0);
      this.ShowInTaskbar = false;
      m_bSetLocation = false;
    }
		#endregion

    public string Title
    {
      set
      {
	      // The caller's value comes first, then a dash, then a localized string looked up by key.
	      this.Text = string.Format("{0} - {1}",
	                                value,
	                                LanguageSupport.Instance.GetGeneralString("IDS_BOOKMARKS_LIST_COLUMN_BOOKMARK_DESCRIPTION_TEXT"));
      }
    }
    public Point FormLocation
    {
      set
      {
	      //	set position
	      this.StartPosition = FormStartPosition.Manual;
        // This Location takes effect when the form is shown only because StartPosition was set to
        // Manual just before.
        this.Location = value;
      }
    }
    public void ConfirmDialog()
    {
      // if dictating then finish dictation and change state to Idle
      if ((RepContext.Instance.dictationState == DictationState.Recording) ||
          (RepContext.Instance.dictationState == DictationState.RecordStandby) ||
          (RepContext.Instance.dictationState == DictationState.CommandStandby))
      {
        // The Idle notice confirms again, whether OK or the text entry command asked for this.
        m_OperationType = OperationType.CONFIRM;
        // The handler is attached before Stop is called, so an Idle notice raised during the stop
        // still reaches it.
        RepContext.Instance.StateChanged += new StateChangedHandler(Context_StateChanged);
        AudioFactory.Instance.Recorder.Stop();
      }
      else
      {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
    }

    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      m_OperationType = OperationType.CONFIRM;
      ConfirmDialog();
    }

    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      // DismissDialog does not record the operation itself, so the button sets DISMISS first for
      // the Idle handler to act on.
      m_OperationType = OperationType.DISMISS;
      DismissDialog();
    }

    public void DismissDialog()
    {
      // if dictating then finish dictation and change state to Idle
      if ((RepContext.Instance.dictationState == DictationState.Recording) ||
          (RepContext.Instance.dictationState == DictationState.RecordStandby) ||
          (RepContext.Instance.dictationState == DictationState.CommandStandby))
      {
        // m_OperationType is not changed here, so the Idle handler repeats the dismiss only if it
        // already holds DISMISS.
        RepContext.Instance.StateChanged += new StateChangedHandler(Context_StateChanged);
        AudioFactory.Instance.Recorder.Stop();
      }
      else
      {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      }
    }

    private void Context_StateChanged(object sender, DictationStateEventArgs args)
    {
      Log.Debug(PackageID.REPEDIT,string.Format("Context_StateChanged entered, args.NewState = {0}",args.NewState));
      
      // if dictation finished
      if (args.NewState == DictationState.Idle)
      {
        // Removing a newly created delegate works because delegates compare equal by target and
        // method.
        RepContext.Instance.StateChanged -= new StateChangedHandler(Context_StateChanged);

        // must be on same thread as content dialog
        if (this.InvokeRequired)
        {
          // Posts the same Idle arguments to the UI thread. On that second pass the removal above
          // has nothing to remove, and the switch runs.
          this.BeginInvoke(new StateChangedCallback(Context_StateChanged),new object[] {sender, args});
          return;
        }
        else
        {
          switch(m_OperationType)
          {
            case OperationType.CONFIRM:
              ConfirmDialog();
              break;
            case OperationType.DISMISS:
              DismissDialog();
              break;
          }
          // Cleared so that a later Idle notice does nothing unless a new close is requested.
          m_OperationType = OperationType.NONE;
          return;
        }
      }
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Releases the container the designer uses for components, only on an explicit
					// Dispose and not from the finalizer path.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelDockBottom = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelDockFill = new System.Windows.Forms.Panel();
			this.panelDockBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDockBottom
			// 
			this.panelDockBottom.Controls.Add(this.buttonCancel);
			this.panelDockBottom.Controls.Add(this.buttonOK);
			this.panelDockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDockBottom.Location = new System.Drawing.Point(0, 76);
			this.panelDockBottom.Name = "panelDockBottom";
			this.panelDockBottom.Size = new System.Drawing.Size(292, 30);
			this.panelDockBottom.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonCancel.Location = new System.Drawing.Point(162, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(62, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonOK.Location = new System.Drawing.Point(68, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(62, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// panelDockFill
			// 
			this.panelDockFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDockFill.Location = new System.Drawing.Point(0, 0);
			this.panelDockFill.Name = "panelDockFill";
			this.panelDockFill.Size = new System.Drawing.Size(292, 76);
			this.panelDockFill.TabIndex = 1;
			// 
			// TextEntryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 106);
			this.Controls.Add(this.panelDockFill);
			this.Controls.Add(this.panelDockBottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextEntryForm";
			this.panelDockBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
  }
}
