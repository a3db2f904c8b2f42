/*
 * Shows a device menu function that runs as a start/stop operation and reports its progress. The
 * constructor creates an ExecuteFunctionController bound to this panel. It shows the execute
 * button only when the device's menu mode grants the function's user or installer permission.
 * Pressing that button starts or stops the run through the controller, depending on its status.
 * While a run is Executing, a 500 ms timer reloads the controller and repaints the panel, and
 * ExecutePush maps the current status onto the label and button texts.
 */
using System;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
  public class ExecuteFunctionPanel : FunctionPanel
  {
    private ExecuteFunctionController controller;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel FooterButtonPanel;
    private Pridero.Windows.Controls.PrideroButton btnExecute;
    private Pridero.Windows.Controls.PrideroButton btnCancel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Pridero.Windows.Controls.PrideroButton btnRefresh;
    private System.Windows.Forms.Label lblExecute;
    private System.Windows.Forms.Timer StatusTimer;

    public ExecuteFunctionPanel()
    {
      InitializeComponent();
    }

    public ExecuteFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
      : base(function)
    {
      this.InitializeComponent();
      // The controller is kept in a typed field for status and start/stop calls, and is also
      // handed to the base class through Controller.
      controller = new ExecuteFunctionController(moduleController, this, function);
      this.Controller = controller;
      // Menu modes other than User and Engineer hide the button, so only those two modes can ever
      // run the function.
      switch (moduleController.CurrentDevice.MenuMode)
      {
        case MenuModeEnum.User:
          btnExecute.Visible = function.UserSet;
          break;
        case MenuModeEnum.Engineer:
          btnExecute.Visible = function.InstallerSet;
          break;
        default:
          btnExecute.Visible = false;
          break;
      }
      if (!btnExecute.Visible)
        lblExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatus_MissingPermission;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      StatusTimer.Enabled = false;
      controller.Close();
    }

    private void StatusTimer_Tick(object sender, EventArgs e)
    {
      // The timer stays off while Load runs and is turned back on only while the status is still
      // Executing, so polling stops by itself once the run is Stopped or Completed.
      StatusTimer.Enabled = false;
      controller.Load();
      this.Refresh();
      if (controller.ExecuteStatus == ExecuteFunctionController.ExecuteStatusEnum.Executing)
        StatusTimer.Enabled = true;
      System.Windows.Forms.Application.DoEvents();
    }

    /// <summary>
    /// Always returns true; when the execute button is hidden, the label keeps the
    /// missing-permission text set in the constructor.
    /// </summary>
    public override bool ExecutePush()
    {
      if (this.btnExecute.Visible)
      {
        switch (controller.ExecuteStatus)
        {
          case ExecuteFunctionController.ExecuteStatusEnum.Stopped:
            lblExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatus_Stopped;
            btnExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatusButton_Stopped;
            break;
          case ExecuteFunctionController.ExecuteStatusEnum.Executing:
            lblExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatus_Executing;
            btnExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatusButton_Executing;
            break;
          case ExecuteFunctionController.ExecuteStatusEnum.Completed:
            lblExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatus_Completed;
            // Completed reuses the Stopped button text, because pressing the button from Completed
            // starts a new run just as from Stopped.
            btnExecute.Text = global::TordaTor.Properties.Resources.ExecuteStatusButton_Stopped;
            break;
        }
      }
      return true;
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
      switch (controller.ExecuteStatus)
      {
        // The timer is enabled before the start or stop call, so the first status poll comes 500
        // ms after the press.
        case ExecuteFunctionController.ExecuteStatusEnum.Completed:
          StatusTimer.Enabled = true;
          controller.StartSeach();
          break;
        case ExecuteFunctionController.ExecuteStatusEnum.Executing:
          StatusTimer.Enabled = false;
          controller.StopSeach();
          break;
        case ExecuteFunctionController.ExecuteStatusEnum.Stopped:
          StatusTimer.Enabled = true;
          controller.StartSeach();
          break;
      }
    }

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecuteFunctionPanel));
      this.FooterButtonPanel = new System.Windows.Forms.TableLayoutPanel();
      this.btnExecute = new Pridero.Windows.Controls.PrideroButton();
      this.btnCancel = new Pridero.Windows.Controls.PrideroButton();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.btnRefresh = new Pridero.Windows.Controls.PrideroButton();
      this.lblExecute = new System.Windows.Forms.Label();
      this.StatusTimer = new System.Windows.Forms.Timer(this.components);
      this.FooterPanel.SuspendLayout();
      this.MainPanel.SuspendLayout();
      this.Header.SuspendLayout();
      this.FooterButtonPanel.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // FooterPanel
      // 
      this.FooterPanel.Controls.Add(this.FooterButtonPanel);
      // 
      // Separator
      // 
      resources.ApplyResources(this.Separator, "Separator");
      // 
      // MainPanel
      // 
      this.MainPanel.Controls.Add(this.lblExecute);
      // 
      // FooterButtonPanel
      // 
      resources.ApplyResources(this.FooterButtonPanel, "FooterButtonPanel");
      this.FooterButtonPanel.Controls.Add(this.btnExecute, 3, 0);
      this.FooterButtonPanel.Controls.Add(this.btnCancel, 0, 0);
      this.FooterButtonPanel.Name = "FooterButtonPanel";
      // 
      // btnExecute
      // 
      this.btnExecute.BackColor = System.Drawing.Color.Black;
      this.btnExecute.BorderColor = System.Drawing.Color.Black;
      this.btnExecute.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnExecute.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
      resources.ApplyResources(this.btnExecute, "btnExecute");
      this.btnExecute.ExtraData = null;
      this.btnExecute.Focusable = true;
      this.btnExecute.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnExecute.ForeColor = System.Drawing.Color.Gray;
      this.btnExecute.GlassEffect = true;
      this.btnExecute.ImageIndex = 0;
      this.btnExecute.ImageList = null;
      this.btnExecute.IsDefault = false;
      this.btnExecute.IsTabButton = false;
      this.btnExecute.KeyCode = System.Windows.Forms.Keys.None;
      this.btnExecute.Name = "btnExecute";
      this.btnExecute.RoundFactor = 0;
      this.btnExecute.ShadowColor = System.Drawing.Color.Black;
      this.btnExecute.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
      this.btnExecute.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnExecute.TextColor = System.Drawing.Color.White;
      this.btnExecute.ToggleButton = false;
      this.btnExecute.UseStyle = true;
      this.btnExecute.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.Black;
      this.btnCancel.BorderColor = System.Drawing.Color.Black;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.ExtraData = null;
      this.btnCancel.Focusable = true;
      this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnCancel.ForeColor = System.Drawing.Color.Gray;
      this.btnCancel.GlassEffect = true;
      this.btnCancel.ImageIndex = 0;
      this.btnCancel.ImageList = null;
      this.btnCancel.IsDefault = false;
      this.btnCancel.IsTabButton = false;
      this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RoundFactor = 0;
      this.btnCancel.ShadowColor = System.Drawing.Color.Black;
      this.btnCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
      this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnCancel.TextColor = System.Drawing.Color.White;
      this.btnCancel.ToggleButton = false;
      this.btnCancel.UseStyle = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 3, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // btnRefresh
      // 
      this.btnRefresh.BackColor = System.Drawing.Color.Black;
      this.btnRefresh.BorderColor = System.Drawing.Color.Black;
      this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnRefresh.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
      resources.ApplyResources(this.btnRefresh, "btnRefresh");
      this.btnRefresh.ExtraData = null;
      this.btnRefresh.Focusable = true;
      this.btnRefresh.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnRefresh.ForeColor = System.Drawing.Color.Gray;
      this.btnRefresh.GlassEffect = true;
      this.btnRefresh.ImageIndex = 0;
      this.btnRefresh.ImageList = null;
      this.btnRefresh.IsDefault = false;
      this.btnRefresh.IsTabButton = false;
      this.btnRefresh.KeyCode = System.Windows.Forms.Keys.None;
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.RoundFactor = 0;
      this.btnRefresh.ShadowColor = System.Drawing.Color.Black;
      this.btnRefresh.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
      this.btnRefresh.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnRefresh.TextColor = System.Drawing.Color.White;
      this.btnRefresh.ToggleButton = false;
      this.btnRefresh.UseStyle = true;
      // 
      // lblExecute
      // 
      resources.ApplyResources(this.lblExecute, "lblExecute");
      this.lblExecute.ForeColor = System.Drawing.Color.White;
      this.lblExecute.Name = "lblExecute";
      // 
      // StatusTimer
      // 
      this.StatusTimer.Interval = 500;
      this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
      // 
      // ExecuteFunctionPanel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Name = "ExecuteFunctionPanel";
      this.FooterPanel.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      this.Header.ResumeLayout(false);
      this.FooterButtonPanel.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

  }
}
