using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;



using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

namespace Talredex
{
    public class Wnd_BaseWndImpl : UserControl, Wnd_BaseWnd
    {

        public event EventHandler WndMessage;

        
        protected string m_id;

        // The containing panel id. Every Wnd in a contemporary workspace has a 
        // panel Id as well, which is an integer value. The panel id is associated
        // with an object (an instance of LayoutData) in the layout data frame.
        // Multiple  Wnd's can contain the same object, for example in multiple 
        // synchronized views.
        protected int m_panelID;

        protected List<Wnd_BaseWnd> m_wndList = new List<Wnd_BaseWnd>();
        protected List<RectangleF> m_rectList = new List<RectangleF>();

        // Suspended layout counter. see code below. When the control grows to large (contains many other
        // controls), the "ResumeLayout" operation is extremely expensive. Careful planning of this type
        // of ad-hoc layout mechanism is therefore needed to keep to a minimum the number of times the 
        // ResumeLayout is called.
        private uint m_suspendCount = 0;
        // Layout suspended
        private bool m_Suspended = false;

        protected long m_eGCType = 3L;

        // Is this wnd serving as a context control for the scripting system, e.g. it was the one under the
        // crosshair cursor when the script is executed.
        bool m_bDragDropContextWnd = false;

        public Wnd_BaseWndImpl()
        {
            m_layoutEngine = new AssymetricGridLayout();
#if !WIN_EMBEDDED
            Text = "Wnd_BaseWndImpl";
#endif
            AllowDrop = true;

            // Set some reasonable defaults
            SetStyle(System.Windows.Forms.ControlStyles.Opaque,true);


            DoubleBuffered = false;

            // Ensure that layout of "dependent" controls is suspended when the control is suspended
            // See code below.
            ControlAdded += new ControlEventHandler(ChildControlAdded);
            Layout += new LayoutEventHandler(LayoutChanged);

            m_panelID = -1;

            AutoSize = true;
        }
       
        public int PanelID { get { return m_panelID; } set { m_panelID = value;}}
        public string ID { get { return m_id;} set {m_id = value; OnIDChanged();}}
        public virtual void OnIDChanged()
        {
        }
        public Wnd_BaseWnd ParentBaseWnd
        {
            get {return GetParentBaseWnd(this); }
        }

        public Wnd_BaseWnd GetParentBaseWnd(Control c)
        {
            Wnd_BaseWnd wnd = null;

            if(c.Parent!=null)
            {
                if(c.Parent is Wnd_BaseContentImpl)
                    wnd = (Wnd_BaseWnd)c.Parent.Parent;
                else
                {
                    if(c.Parent is Wnd_BaseWndImpl)
                        wnd = (Wnd_BaseWnd)c.Parent;
                    else
                    {
                        if(c.Parent is System.Windows.Forms.Form)
                        {
                            Control tmp = c.Parent;
                            if (tmp != null)
                                tmp = tmp.Parent;
                            return tmp as Wnd_BaseWnd;
                        }
                        else
                            wnd = c.Parent.Parent as Wnd_BaseWnd;
                    }
                }
            }
            return wnd;
        }

        public Wnd_BaseWnd ContentView
        {
            get { return this; }
        }

        public bool IsDragDropContextWnd 
        {
            get
            {
                return m_bDragDropContextWnd;
            }
            set
            {
                m_bDragDropContextWnd = value;
            }
        }

        public long GraphicContextType 
        {
            get
            {
                return m_eGCType;
            }
            set
            {
                m_eGCType = value;
            }
        }

        #region State Synch Methods
          
        public void SuspendAllLayout()
        {
            m_suspendCount++;
            // No harm to do this multiple times, so we let it through
            if(m_suspendCount==1)
            {
                if(m_Suspended)
                    return;
                m_Suspended = true;
                internal_suspend_all_layout();
            }
        }
        protected void internal_suspend_all_layout()
        {
            SuspendLayout();
            ControlCollection controls = Controls;
            foreach(Control c in controls)
            {
                if (c is Wnd_BaseWnd)
                    ((Wnd_BaseWnd)c).SuspendAllLayout();
            }
        }
        public void SuspendPaint()
        {
            if(m_suspendCount==1)
            {
                internal_suspend_paint();
            }
        }

        protected void internal_suspend_paint()
        {
            SuspendPaint(this);
            ControlCollection controls = Controls;
            foreach(Control c in controls)
            {
                if(c is Wnd_BaseWnd)
                    ((Wnd_BaseWnd)c).SuspendPaint();
            }
        }

        public void ResumeAllLayout()
        {
            if (m_suspendCount > 0)
                m_suspendCount--;

            if(m_suspendCount==0)
            {
                if(!m_Suspended)
                    return;
                internal_resume_all_layout();
                m_Suspended = false;
            }
        }
        protected void internal_resume_all_layout()
        {
            ResumeLayout();
            ControlCollection controls = Controls;
            foreach(Control c in controls)
            {
                if(c is Wnd_BaseWnd)
                    ((Wnd_BaseWnd)c).ResumeAllLayout();
            }
        }

        public void ResumePaint()
        {
            ResumePaint(true);
        }

        public void ResumePaint(bool bRefresh)
        {
            if(m_suspendCount==0)
            {
                internal_resume_paint();
                if(bRefresh)
                    Refresh();    
            }
        }
        protected void internal_resume_paint()
        {
            ResumePaint(this);
            ControlCollection controls = Controls;
            foreach(Control c in controls)
            {
                if(c is Wnd_BaseWnd)
                    ((Wnd_BaseWnd)c).ResumePaint(false);
            }
        }

        public bool Suspended { get { return m_Suspended; } }
       
        public static void SuspendPaint(Control ctl)
        {
            SuspendPaint(ctl.Handle);
        }
        public static void ResumePaint(Control ctl)
        {
            ResumePaint(ctl.Handle);
        }

        public static void SuspendPaint(IntPtr handle)
        {
            try
            {
                Wnd_Win32NativeServices.SendMessage(handle, Wnd_Win32NativeServices.WM_SETREDRAW, 0, IntPtr.Zero);
            }
            catch 
            {
            }
        }
        public static void ResumePaint(IntPtr handle)
        {
            try
            {
                Wnd_Win32NativeServices.SendMessage(handle, Wnd_Win32NativeServices.WM_SETREDRAW, 1, IntPtr.Zero);
            }
            catch 
            {
            }
        }

        #endregion

        #region Layout

        // UI padding is any space that is allocated at the borders of the control,
        // for displaying/interacting with additional controls.
        // The padding must be specified per side of the control in all four sides,
        // (left, right, top, bottom). An empty padding of size 0 is given at all sides,
        // if default non-zero sizes are not specified.
        public virtual Padding GetUIPadding()
        {
            Padding padding = Padding.Empty;
            padding.Top +=  Margin.Top;
            padding.Bottom +=  Margin.Bottom;
            padding.Left +=  Margin.Left;
            padding.Right += Margin.Right;
            return padding;
        }

        // If no UI padding is specified, then each sub-element has access to all the space it has
        // available. This means that the space might be overlapping space that the parent has previously
        // alloated to some bordering UI for adding more functionality, e.g. horizontal or vertical scrollbars.

        // To prevent the layout to overlap with the  parent UI padding, we step through the hierarchy, and
        // add any padding along the way, until reaching the certain Wnd path that created the child Wnd.
        public virtual Padding AddUIPadding(Padding padding)
        {
            foreach (Wnd_BaseWnd wnd in m_wndList)
                padding = wnd.AddUIPadding(padding);
            return padding + GetUIPadding();

        }


        // When we add new child controls at run-time, we must take care to suspend layout for such controls
        // otherwise they will start to execute layout, which can take a considerable time.
        private void ChildControlAdded(object sender, ControlEventArgs e)
        {
            Control c = e.Control;
            if(c is Wnd_BaseWnd &&  m_Suspended)
               ((Wnd_BaseWnd)c).SuspendAllLayout();
        }

        private void LayoutChanged(object sender, LayoutEventArgs e)
        {
            Control c = e.AffectedControl;
        }

        #endregion

        public void AddWnd(Wnd_BaseWnd wnd, RectangleF rect)
        {
            ((Control)wnd).Visible = false;
            wnd.ID = m_id;
            m_wndList.Add(wnd);
            m_rectList.Add(rect);
            ((AssymetricGridLayout)LayoutEngine).setRelativeRectangles(m_rectList);
            Controls.Add((Control)wnd);
            ((Control)wnd).Visible = true;
        }

        public void RemoveWnd(Wnd_BaseWnd wnd)
        {
            int index = m_wndList.IndexOf(wnd);
            if (index != -1)
            {
                m_wndList.RemoveAt(index);
                m_rectList.RemoveAt(index);
                ((AssymetricGridLayout)LayoutEngine).setRelativeRectangles(m_rectList);
                Controls.Remove((Control)wnd);
                ((Control)wnd).Dispose();
            }
        }

        // This method is needed to help implement layout swap for contemporary workspace layout.
        // It introduces no verification, so if worng parameters are passed in, the application
        // could fail

        // It will preserve wnd rectangle at that same index.
        public void SwapWnd(Wnd_BaseWnd origWnd, Wnd_BaseWnd newWnd)
        {
            ((Control)newWnd).Visible = false;

            int i = m_wndList.IndexOf(origWnd);
            
            if(i!=-1)
            {
                m_wndList[i] = newWnd;
                
                int preserve_order = Controls.IndexOf((Control)origWnd);
                
                if(preserve_order!=-1)
                {
                    Controls.Remove((Control)origWnd);
                    Controls.Add((Control)newWnd);
                    Controls.SetChildIndex((Control)newWnd,preserve_order);

                    ((Control)origWnd).Dispose();
                }
            }
            ((Control)newWnd).Visible = true;
        }

        AssymetricGridLayout m_layoutEngine;
        public float SizeResolution
        {
            get { return m_layoutEngine.m_sizeResolution; }
            set { m_layoutEngine.m_sizeResolution = value; }
        }

// Docking of dockable elements

        public void AttachDockableElement(Control dockableElement, int dockType, int relativeDepth)
        {
        }
        public void DetachDockableElement(Control dockableElement)
        {
        }
        public void DetachAllDockableElements()
        {
        }

        public void RaiseMouseWheel(MouseEventArgs me)
        {
            OnMouseWheel(me);
        }
        public void RaiseMouseUp(MouseEventArgs me)
        {
            OnMouseUp(me);
        }

        public override System.Windows.Forms.Layout.LayoutEngine LayoutEngine
        {
            get
            {
                if (m_layoutEngine == null)
                {
                    m_layoutEngine = new AssymetricGridLayout();
                }
                return m_layoutEngine;
            }
        }

#if !WIN_EMBEDDED

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg > 0x828a && m.Msg < 0x82bc) ||( m.Msg == 0x040a ||m.Msg == 0x040b ||m.Msg == 0x040c || m.Msg == 0x0113 || m.Msg == 0x0020))
            {
                MessageEventArgs ea = new MessageEventArgs(m.Msg, m.WParam, m.LParam);
                EventHandler handler = WndMessage;
                if (handler != null)
                    handler(this, ea); 
                return;
            }
            base.WndProc(ref m);
        }
#endif

       protected override bool IsInputKey(Keys keyData)
       {

           switch (keyData & Keys.KeyCode)
           {
               case Keys.Up:
                   return true;
               case Keys.Down:
                   return true;
               case Keys.Right:
                   return true;
               case Keys.Left:
                   return true;
               default:
                   return base.IsInputKey(keyData);
           }
       }


     
       public void OnDragOver_Delegate(Object sender, System.Windows.Forms.DragEventArgs dea)
       {
           OnDragOver(dea);
       }
       public void OnDragDrop_Delegate(Object sender, System.Windows.Forms.DragEventArgs dea)
       {
           OnDragDrop(dea);
       }
       public void OnDragLeave_Delegate(Object sender, EventArgs ea)
       {
           OnDragLeave(ea);
       }       
    }



    public class AssymetricGridLayout : System.Windows.Forms.Layout.LayoutEngine
    {
        List<RectangleF> m_rectList;
        public void setRelativeRectangles(List<RectangleF> rectList)
        {
            m_rectList = rectList;
        }

        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            Control parent = container as Control;

            float h, w;

            h = parent.Size.Height;
            w = parent.Size.Width;

            int x, y;
            x = 0;
            y = 0;

            int additional_corr = 0;
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control c = parent.Controls[i];

               // if control is a part of chart frame, do not resize - resizing will be done as part of chart rendering in OnPaint()
                if (c is DevComponents.DotNetBar.ItemPanel || c is System.Windows.Forms.Button || c is WND_ImageBar)
                {
                    additional_corr++;
                    continue;
                }
                RectangleF rect = m_rectList[i-additional_corr];
                int left = (int)Math.Round((rect.X * w) / m_sizeResolution);
                int top = (int)Math.Round((rect.Y * h) / m_sizeResolution);
                if (Math.Abs(left - x) < 5)
                    left = x;
                if (Math.Abs(top - y) < 5)
                    top = y;
                int width = (int)Math.Round(((rect.Right - rect.X) * w) / m_sizeResolution);
                int height = (int)Math.Round(((rect.Bottom - rect.Y) * h) / m_sizeResolution);

                bool newRowBegun = false;
                if (Math.Abs(width + x - w) < 10)
                {
                    width = (int)w - x;
                    x = 0;
                    newRowBegun = true;
                }
                else
                    x += width;

                if (Math.Abs(height + y - h) < 10)
                {
                    height = (int)h - y;
                }

                c.Bounds = new Rectangle(left, top, width, height);

                if (newRowBegun)
                {
                    y += height;
                    newRowBegun = false;
                }

            }

            
            return false;
        }

        public float m_sizeResolution = 10000.0f;

        public AssymetricGridLayout()
        {
        }
    }

    public class MessageEventArgs : System.EventArgs
    {
        public int msg;
        public IntPtr wparam;
        public IntPtr lparam;
        public MessageEventArgs(int msg, IntPtr wparam, IntPtr lparam)
        {
            this.msg = msg;
            this.wparam = wparam;
            this.lparam = lparam;
        }
    }

    public class Wnd_BaseContentImpl : Wnd_BaseWndImpl
    {
        protected bool m_bPaintEmptyAreas = true;
        public Wnd_BaseContentImpl()
        {
            DoubleBuffered = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
             if (m_bPaintEmptyAreas)
            {
                Graphics g = e.Graphics;

                int nControl = this.Controls.Count;

                if (nControl > 0)
                {
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        g.ExcludeClip(this.Controls[i].Bounds);
                    }
                }

                g.FillRectangle(Brushes.Black, this.ClientRectangle);
            }

            base.OnPaint(e);
        }

    }
}
