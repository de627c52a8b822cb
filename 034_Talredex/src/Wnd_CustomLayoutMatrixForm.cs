using System.Windows.Forms;
using DevComponents.DotNetBar;
using WNDM;
using LNGM;
using UILib;
using UPLib;
using GalvaNex.Controls;
using System.Drawing.Text;

namespace Talredex
{
    /// <summary>
    /// Borderless form without control box, minimize or maximize buttons,
    /// used for the custom layout matrix management.
    /// </summary>
    public class Wnd_CustomLayoutMatrixForm : Form
    {
        /// <summary>
        /// Constructor.  Initialize the controls
        /// </summary>
        public Wnd_CustomLayoutMatrixForm()
        {
            MinimizeBox = false;
            // Without a border, control box or caption, the form shows only its contents.
            MaximizeBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Text = "";
            ControlBox = false;
        }//Constructor

    };//class Wnd_CustomLayoutMatrixForm
}//namespace
