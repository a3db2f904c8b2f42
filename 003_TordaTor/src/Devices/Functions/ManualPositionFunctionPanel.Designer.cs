using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;
using Pridero.Windows.Controls;
using Pridero.Common;
using Pridero.Common.Utils;
using Pridero.Windows.Forms.Win32;

namespace TordaTor.Devices.Functions
{
    partial class ManualPositionFunctionPanel
    {
        private IContainer components;
        private Timer CheckPositionTimer;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualPositionFunctionPanel));
            this.CheckPositionTimer = new System.Windows.Forms.Timer(this.components);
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
            // CheckPositionTimer
            // 
            this.CheckPositionTimer.Tick += new System.EventHandler(this.CheckPositionTimer_Tick);
            // 
            // ManualPositionFunctionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ManualPositionFunctionPanel";
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
