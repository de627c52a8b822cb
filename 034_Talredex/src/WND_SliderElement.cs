/*
 * Wraps a SliderItem as a tool element. On sync it pushes the model's minimum, maximum, value,
 * text and step into the slider. User changes to the slider are forwarded through this element's
 * own ValueChanged event. m_bLockUpdate suppresses that forwarding while InternalSync writes to
 * the slider, so model-driven updates do not echo back as user changes.
 */
using System;
using DevComponents.DotNetBar;
using WNDM;

namespace Talredex
{
	internal class WND_SliderElement : WND_BaseItemElement
	{
		#region Fields
		/// <summary>
		/// True only while InternalSync is copying model values into the slider.
		/// </summary>
		private bool m_bLockUpdate = false;
		#endregion Fields

		public event EventHandler ValueChanged = null;

        public WND_SliderElement(string toolID, SliderItem progressBarItem)
            : base(toolID, progressBarItem)
		{
            Slider.ValueChanged += this.Slider_ValueChanged;
		}
        
        /// <summary>
        /// Forwards with the slider as sender. Changes caused by InternalSync are dropped because
        /// the lock is set.
        /// </summary>
        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null && !m_bLockUpdate)
            {
                ValueChanged(sender, e);
            }
        }

		#region Properties
		internal SliderItem Slider
		{
			get { return (SliderItem)barItem;  }
		}

		internal WNDM_ProgressBarModel SliderModel
		{
			get { return (WNDM_ProgressBarModel)toolModel; }
		}
		#endregion Properties

		#region Methods
		protected override void InternalSync()
		{
			base.InternalSync();

			// Set before any slider property is written. The finally block clears it even if a
			// setter throws, so forwarding is never left disabled.
			m_bLockUpdate = true;

			try
			{
                if (this.SliderModel != null)
                {
                    // Each property is written only when it differs from the model. The range is
                    // updated before Value.
                    if (this.SliderModel.MinValue != this.Slider.Minimum)
                    {
                        this.Slider.Minimum = this.SliderModel.MinValue;
                    }
                    if (this.SliderModel.MaxValue != this.Slider.Maximum)
                    {
                        this.Slider.Maximum = this.SliderModel.MaxValue;
                    }
                    if (this.SliderModel.Value != this.Slider.Value)
                    {
                        this.Slider.Value = this.SliderModel.Value;
                    }
                    if (this.SliderModel.Text != this.Slider.Text)
                    {
                        this.Slider.Text = this.SliderModel.Text;
                    }
                    if (this.SliderModel.Step != this.Slider.Step)
                    {
                        this.Slider.Step = this.SliderModel.Step;
                    }
                    this.Slider.Refresh();
                }
			}
			finally
			{
				m_bLockUpdate = false;
			}

		}
		#endregion Methods
	}
}
