/*
 * Carries one ink gesture update to event handlers as public fields: movement delta, center point,
 * begin and end flags, zoom factor and rotation angle.
 */
using System;
using System.Drawing;

namespace Talredex
{
    public class WND_InkGestureEventArgs:EventArgs
    {
        public WND_InkGestureEventArgs()
        {
        }

        #region public members

        public Size   Delta       = new Size(0,0);
        public Point  Center      = new Point(0, 0);
        public bool   IsBegin     = false;
        public bool   IsEnd       = false;
        public double ZoomFactor;
        public double Angle       = 0;
        #endregion public members
    }
}
