namespace Talredex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using LNGM;
	using UPLib;
	using WNDM;

	/// <summary>
	/// Label element whose text can be cleared automatically after the model's TextTimeout.
	/// </summary>
	public class WND_LabelElement : WND_BaseItemElement
	{
		/// <summary>
		/// Holds timer object used to hide tooltip text of "volatile" text items
		/// </summary>
		private Timer m_showTextTimer;


		/// <summary>
		/// This is a Windows Forms timer, so it starts stopped and its Tick runs on the UI thread.
		/// </summary>
		public WND_LabelElement(string toolID, LabelItem labelItem)
			:base(toolID,labelItem)
		{
			//m_showTextTimer object
			m_showTextTimer = new Timer();
			//OnShowTextTimeout will be called when the timer will tick
			m_showTextTimer.Tick += new EventHandler(show_text_timeout);
		} //public WND_LabelElement(string toolID, LabelItem labelItem)

		protected override void InternalSync()
		{
			//Call the base InternalSync first.
			base.InternalSync();
			//Check that a label model is set.
			if (LabelModel != null)
			{
				// A null text leaves the current text and any running countdown as they are. A new
				// text restarts the countdown.
				if (LabelModel.Text != null)
				{
					//stop m_showTextTimer timer if a new value is being set
					m_showTextTimer.Stop();
					//Set the text of the TheLabelItem
					TheLabelItem.Text = LabelModel.Text;
					//If a TextTimeout was set by the model that the user of this class set
					if(LabelModel.TextTimeout != -1)
					{
						//Set the interval of the timer according to the time set by the user
						m_showTextTimer.Interval = LabelModel.TextTimeout;
						// Interval is in milliseconds, so a TextTimeout of 3000 clears the text
						// after 3 seconds. Any value other than -1 below 1 makes the Interval
						// setter throw.
						m_showTextTimer.Start();
					}
				}//if(LabelModel.Text != null)
				if (LabelModel.Tooltip != null)
				{	
					//Set the tooltip text
					TheLabelItem.Tooltip = LabelModel.Tooltip;
				}//if(LabelModel.Tooltip != null)
				if (LabelModel.BoldFont && TheLabelItem.Font != null)
				{
					// This derives a new bold font from the current one on each sync. A later sync
					// with BoldFont false does not make it regular again.
					TheLabelItem.Font = new Font(TheLabelItem.Font, FontStyle.Bold);
				}
			}//if(LabelModel != null)
		}//protected override void InternalSync()

		public override WND_MpCoreBaseItemPrperties CoreProperties
		{
			get
			{
                if (MpLabelItem != null)
				    return MpLabelItem.CoreProperties;
                // Null when barItem is not a WND_MpLabelItem.
                return null;
			}
		}


		//cast the barItem to a WND_MpLabelItem object
		internal virtual WND_MpLabelItem MpLabelItem
		{
			get{return barItem as WND_MpLabelItem;}
		}
		
		/// <summary>
		/// cast the barItem member to a DevComponents.DotNetBar.LabelItem
		/// </summary>
		internal LabelItem TheLabelItem
		{
			// A direct cast, so it throws when barItem is not a LabelItem, unlike MpLabelItem,
			// which yields null.
			get{return (LabelItem)barItem;}
		}

		internal WNDM_LabelModel LabelModel
		{
			get{return (WNDM_LabelModel)toolModel;}
		}
		
		///-----------------------------------------------------------------------------------------
		private void show_text_timeout(object sender, EventArgs e)
		{
			//the text timeout elapsed - stop the timer and clear the text
			m_showTextTimer.Stop();
			// Only the text is cleared and the tooltip is kept. The timer was stopped, so each
			// text is cleared once.
			TheLabelItem.Text = "";
		}
	};

}
