using Pridero.Common;
using Pridero.Common.Log;
using Pridero.Common.Utils;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTor.Devices.Functions
{
    partial class FunctionPanel
    {
        private IContainer components;
        public Label lblFunction;
        private ToolTip toolTip;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionPanel));
            this.lblFunction = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleLbl
            // 
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            this.Header.Controls.Add(this.lblFunction);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Controls.SetChildIndex(this.TitleLbl, 0);
            this.Header.Controls.SetChildIndex(this.Separator, 0);
            this.Header.Controls.SetChildIndex(this.lblFunction, 0);
            // 
            // lblFunction
            // 
            this.lblFunction.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblFunction, "lblFunction");
            this.lblFunction.ForeColor = System.Drawing.Color.White;
            this.lblFunction.Name = "lblFunction";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 250;
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "FunctionPanel";
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
