/*
 * User control that gives panels a shared layout, placed and sized from resources: a dim gray
 * header with a title label and a horizontal separator line, a main area and a footer. Derived
 * panels override the push, pull and validate hooks, each of which returns true here, and call
 * Close to tear the panel down.
 */
namespace TordaTor.Common
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Pridero.Windows.Controls;
    using Pridero.Common.Log;
    public class BasePanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel FooterPanel;
        public Pridero.Windows.Controls.Shape Separator;
        public System.Windows.Forms.Label TitleLbl;
        public System.Windows.Forms.Panel MainPanel;
        public System.Windows.Forms.Panel Header;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePanel));
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.Header = new System.Windows.Forms.Panel();
            this.Separator = new Pridero.Windows.Controls.Shape();
            this.TitleLbl = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            this.FooterPanel.Name = "FooterPanel";
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.DimGray;
            this.Header.Controls.Add(this.Separator);
            this.Header.Controls.Add(this.TitleLbl);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Name = "Header";
            // 
            // Separator
            // 
            this.Separator.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Separator, "Separator");
            this.Separator.FillColor = System.Drawing.Color.Black;
            this.Separator.ForeColor = System.Drawing.Color.DimGray;
            this.Separator.LineWidth = 1;
            this.Separator.Name = "Separator";
            this.Separator.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.HorizontalLine;
            this.Separator.TextColor = System.Drawing.Color.Empty;
            // 
            // TitleLbl
            // 
            this.TitleLbl.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            this.TitleLbl.ForeColor = System.Drawing.Color.White;
            this.TitleLbl.Name = "TitleLbl";
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            // 
            // BasePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.FooterPanel);
            this.Name = "BasePanel";
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public BasePanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Disposes the child controls first, then hides and disposes the panel itself; any
        /// exception is logged, not rethrown, so the caller gets no failure signal.
        /// </summary>
        public void Close()
        {
            try
            {
                foreach( Control ctrl in this.Controls)
                    ctrl.Dispose();

                this.Hide();
                this.Dispose(true);
                base.Dispose();
            }
            catch ( Exception ex)
            {
                CommonLogger.Error(ex, "TordaTor.Common.BasePanel","Close",
                    "Errore nella chiusura del pannello");
            
            }
        }
    
        /// <summary>
        /// Calls ApplicationData.GetInstance on every read; nothing is cached here.
        /// </summary>
        protected ApplicationData GetApplicationData
        {
            get { return ApplicationData.GetInstance(); }
        }

        /// <summary>
        /// Default hook does no work and returns true.
        /// </summary>
        public virtual bool ExecutePush()
        {
            return true;
        }

        public virtual bool ExecutePull()
        {
            return true;
        }

        public virtual bool ExecuteValidate()
        {
            return true;
        }
    }
}
