using System;
using System.ComponentModel;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Display
{
	partial class DisplayLogEventsPanel
	{
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayLogEventsPanel));
			this.lsvLoggedEvents = new System.Windows.Forms.ListView();
			this.colEvtDevice = new System.Windows.Forms.ColumnHeader();
			this.colEvtTime = new System.Windows.Forms.ColumnHeader();
			this.colEvtType = new System.Windows.Forms.ColumnHeader();
			this.lblDeviceFilter = new System.Windows.Forms.Label();
			this.cmbDeviceFilter = new Pridero.Windows.Controls.PrideroComboBox();
			this.btnReload = new Pridero.Windows.Controls.PrideroButton();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.MainPanel.SuspendLayout();
			this.Header.SuspendLayout();
			this.SuspendLayout();
			// 
			// FooterPanel
			// 
			resources.ApplyResources(this.FooterPanel, "FooterPanel");
			// 
			// Separator
			// 
			resources.ApplyResources(this.Separator, "Separator");
			// 
			// TitleLbl
			// 
			resources.ApplyResources(this.TitleLbl, "TitleLbl");
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.btnReload);
			this.MainPanel.Controls.Add(this.cmbDeviceFilter);
			this.MainPanel.Controls.Add(this.lblDeviceFilter);
			this.MainPanel.Controls.Add(this.lsvLoggedEvents);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// lsvLoggedEvents
			// 
			resources.ApplyResources(this.lsvLoggedEvents, "lsvLoggedEvents");
			this.lsvLoggedEvents.BackColor = System.Drawing.Color.Black;
			this.lsvLoggedEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lsvLoggedEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEvtDevice,
            this.colEvtTime,
            this.colEvtType});
			this.lsvLoggedEvents.ForeColor = System.Drawing.Color.White;
			this.lsvLoggedEvents.FullRowSelect = true;
			this.lsvLoggedEvents.MultiSelect = false;
			this.lsvLoggedEvents.Name = "lsvLoggedEvents";
			this.lsvLoggedEvents.UseCompatibleStateImageBehavior = false;
			this.lsvLoggedEvents.View = System.Windows.Forms.View.Details;
			// 
			// colEvtDevice
			// 
			resources.ApplyResources(this.colEvtDevice, "colEvtDevice");
			// 
			// colEvtTime
			// 
			resources.ApplyResources(this.colEvtTime, "colEvtTime");
			// 
			// colEvtType
			// 
			resources.ApplyResources(this.colEvtType, "colEvtType");
			// 
			// lblDeviceFilter
			// 
			resources.ApplyResources(this.lblDeviceFilter, "lblDeviceFilter");
			this.lblDeviceFilter.ForeColor = System.Drawing.Color.White;
			this.lblDeviceFilter.Name = "lblDeviceFilter";
			// 
			// cmbDeviceFilter
			// 
			this.cmbDeviceFilter.BackColor = System.Drawing.Color.DimGray;
			this.cmbDeviceFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbDeviceFilter, "cmbDeviceFilter");
			this.cmbDeviceFilter.ForeColor = System.Drawing.Color.White;
			this.cmbDeviceFilter.FormattingEnabled = true;
			this.cmbDeviceFilter.Name = "cmbDeviceFilter";
			// 
			// btnReload
			// 
			this.btnReload.BackColor = System.Drawing.Color.Black;
			this.btnReload.BorderColor = System.Drawing.Color.Black;
			this.btnReload.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnReload.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.btnReload.ExtraData = null;
			this.btnReload.Focusable = true;
			this.btnReload.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnReload, "btnReload");
			this.btnReload.ForeColor = System.Drawing.Color.Gray;
			this.btnReload.GlassEffect = true;
			this.btnReload.ImageIndex = 0;
			this.btnReload.ImageList = null;
			this.btnReload.IsDefault = false;
			this.btnReload.IsTabButton = false;
			this.btnReload.KeyCode = System.Windows.Forms.Keys.None;
			this.btnReload.Name = "btnReload";
			this.btnReload.RoundFactor = 0;
			this.btnReload.ShadowColor = System.Drawing.Color.Black;
			this.btnReload.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
			this.btnReload.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnReload.TextColor = System.Drawing.Color.White;
			this.btnReload.ToggleButton = false;
			this.btnReload.UseDisabledImage = false;
			this.btnReload.UseStyle = true;
			this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "txt";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// DisplayLogEventsPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "DisplayLogEventsPanel";
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.Header.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
