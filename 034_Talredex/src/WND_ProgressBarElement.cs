using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;

namespace Talredex
{
    /// <summary>
    /// Keeps a DotNetBar ProgressBarItem in step with its model and shows the model's tooltip as a
    /// plain gray SuperTooltip.
    /// </summary>
    public class WND_ProgressBarElement : WND_BaseItemElement
    {
        private SuperTooltip m_superTooltip = null;
        private SuperTooltipInfo m_superTooltipInfo = null;

        public WND_ProgressBarElement(string toolID, ProgressBarItem progressBarItem)
            : base(toolID, progressBarItem)
        {
            m_superTooltip = new SuperTooltip();
            m_superTooltip.MinimumTooltipSize = new System.Drawing.Size(0, 0);
            // Starts with no tooltip info attached; the info object is created on the first
            // tooltip change and then reused.
            m_superTooltip.SetSuperTooltip(ProgressBar, null);
        }

        protected override void InternalSync()
        {
            base.InternalSync();

            if (ProgressBarModel != null)
            {
                if (ProgressBarModel.MinValue != ProgressBar.Minimum)
                {
                    ProgressBar.Minimum = ProgressBarModel.MinValue;
                }
                if (ProgressBarModel.MaxValue != ProgressBar.Maximum)
                {
                    ProgressBar.Maximum = ProgressBarModel.MaxValue;
                }
                if (ProgressBarModel.Value != ProgressBar.Value)
                {
                    ProgressBar.Value = ProgressBarModel.Value;
                }

                if (ProgressBarModel.Text != ProgressBar.Text)
                {
                    ProgressBar.Text = ProgressBarModel.Text;
                }
                // Compares against the item's own Tooltip, which is never written here, so the
                // body text is refreshed on every sync that has a differing model tooltip.
                if (ProgressBarModel.Tooltip != ProgressBar.Tooltip)
                {
                    // Set the tooltip
                    if (m_superTooltipInfo == null)
                    {
                        m_superTooltipInfo = new SuperTooltipInfo();
                        m_superTooltipInfo.FooterVisible = false;
                        m_superTooltipInfo.HeaderVisible = false;
                        m_superTooltipInfo.Color = DevComponents.DotNetBar.eTooltipColor.Gray;
                        m_superTooltip.SetSuperTooltip(ProgressBar, m_superTooltipInfo);
                    }
                    m_superTooltipInfo.BodyText = ProgressBarModel.Tooltip;
                }

                if (ProgressBarModel.Step != ProgressBar.Step)
                {
                    ProgressBar.Step = ProgressBarModel.Step;
                }

                ProgressBar.Refresh();
            }
        }

        internal ProgressBarItem ProgressBar
        {
            get { return (ProgressBarItem)barItem; }
        }

        internal WNDM.WNDM_ProgressBarModel ProgressBarModel
        {
            get
            {
                return (WNDM.WNDM_ProgressBarModel)toolModel;
            }
        }

    }
}
