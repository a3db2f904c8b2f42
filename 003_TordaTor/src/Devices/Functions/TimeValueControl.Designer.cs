using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Functions
{
	partial class TimeValueControl
	{
		private IContainer components;
		private PrideroTimePicker tmpTime;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeValueControl));
			this.tmpTime = new PrideroTimePicker();
			this.SuspendLayout();
			// 
			// tmpTime
			// 
			resources.ApplyResources(this.tmpTime, "tmpTime");
			this.tmpTime.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.tmpTime.Name = "tmpTime";
			this.tmpTime.ValueChanged += new System.EventHandler(this.tmpTime_ValueChanged);
			// 
			// TimeValueControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tmpTime);
			this.Name = "TimeValueControl";
			this.Controls.SetChildIndex(this.tmpTime, 0);
			this.ResumeLayout(false);
		}
	}
}
