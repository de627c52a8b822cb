/*
 * Base user control for model-driven views: it keeps a WNDM_MSModelBaseContainer and a main
 * container control, and exposes the model's layout size and index. Init stores a new model and
 * rebuilds the UI through the init_ui hook only when the model differs from the current one; an
 * equal model goes to InvalidateChilds instead. Subclasses override these empty hooks and
 * UserLayoutRequest, while ClearAll tears down nested controls of the same type.
 */
namespace Talredex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;

    using WNDM;

    /// <summary>
    /// Base class for common functionality for all model supported controls
    /// </summary>
    public class WND_MSBaseCtl : WND_BaseUserControl
    {
        #region Properties

        protected virtual WNDM_MSModelBaseContainer Model
        {
            get { return m_pModel; }
            set { m_pModel = value; }
        }

        /// <summary>
        /// Rows and columns read the model directly, so a model must have been set through Init
        /// first.
        /// </summary>
        public virtual int LayoutRows
        {
            get {
                return m_pModel.Rows;
            }
        }

        public virtual int LayoutColumns
        {
            get {
                return m_pModel.Columns;
            }
        }

        public virtual Control MainContainer
        {
            get { return m_pMainContainer; }
            set { m_pMainContainer = value; }
        }

        /// <summary>
        /// Returns -1 while no model is set, e.g. before Init or after ClearAll.
        /// </summary>
        public virtual int Index
        {
            get {
                if ( m_pModel != null ) return m_pModel.Index;
                else return -1;

            }
        }

        #endregion Properties

        #region Public methods
        public delegate void MouseButtonDownHandler(object sender, MouseEventArgs args);
        public event MouseButtonDownHandler MouseButtonDown;

        // Constructor
        public WND_MSBaseCtl()
        {
            InitializeComponent();

            // Clearing the Selectable style keeps the control itself from receiving focus.
            SetStyle(ControlStyles.Selectable, false);
        }

        public virtual void Init( WNDM_MSModelBaseContainer pModel )
        {
            // The first Init always builds the UI; later calls rebuild only when IsEqual reports a
            // different model.
            if( m_pModel == null || (m_pModel != null && m_pModel.IsEqual( pModel ) == false)) {
                m_pModel = pModel;
                init_ui( );
            }
            else InvalidateChilds( pModel );
        }

        public virtual void InvalidateChilds( WNDM_MSModelBaseContainer pNewModel )
        { }

        // Called from user request level solving methods
        // Sucessful layout requests should call ClearAll
        // before updating configuration settins
        public virtual void ClearAll()
        {
            // Nested WND_MSBaseCtl children are cleared depth-first and then removed; other child
            // controls stay in place.
            for( int i = 0; i < Controls.Count; i++ )
            {
                if( Controls[ i ] is WND_MSBaseCtl )
                {
                    WND_MSBaseCtl pCtl = (WND_MSBaseCtl)Controls[ i ];
                    pCtl.ClearAll( );
                    Controls.Remove( Controls[ i ] );
                    // Removal shifts the following controls down one index, so i steps back to
                    // avoid skipping one.
                    i--;
                }
            }

            // The model is dropped last, so Index reports -1 afterwards.
            m_pModel = null;
        }

        public virtual void UserLayoutRequest( int nRows, int nColumns, bool bTile )
        { }
        #endregion

        #region Protected methods

        protected virtual void init_ui()
        { }

        protected void RaiseMouseButtonDown(object sender, MouseEventArgs e)
        {
            // The event is raised only when a handler is attached.
            if (MouseButtonDown != null)
            {
                MouseButtonDown(sender, e);
            }
        }
        #endregion Protected methods

        #region Private methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WND_MSBaseCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(224)))));
            this.Name = "WND_MSBaseCtl";
            this.ResumeLayout(false);
        }
        #endregion Private methods

        #region Protected members

        protected Control m_pMainContainer;
        protected WNDM_MSModelBaseContainer m_pModel;

        #endregion Protected members

        #region Private members
        private System.ComponentModel.IContainer components;
        #endregion Private members
    }
}
