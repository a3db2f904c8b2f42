/*
 * Shows the GSM commands of one device node in a list and edits a single command in a detail view,
 * switching between the two by showing one panel pair and hiding the other. The panel creates a
 * GSMCommandsController and lets it drive the workflow: the controller raises
 * ChangeContextRequest, and the panel answers by swapping the views. ExecutePush, ExecutePull and
 * ExecuteValidate dispatch on the controller's CurrentContext. Push fills the controls from the
 * controller's SelectedNode or current command, Pull writes the detail controls back into that
 * command, and Validate checks the phone number. The nodeFilterEnabled flag is shared across
 * handlers so that combo box changes made by code do not trigger a node reload.
 */
namespace TordaTor.Devices.Display.GSMCommands {
  using System;
  using System.Windows.Forms;

  using Pridero.Common.Log;
  using Pridero.Systems.Protocols.DNP;
  using Pridero.Systems.Protocols.DNP.Profiles;
  using Pridero.Windows.Controls;

  using TordaTor.Devices.Functions;
  using Properties = TordaTor.Properties.Resources;

  public partial class GSMCommandsPanel : FunctionPanel {

    #region Private Members

    /// <summary>
    /// Created in the constructor and also stored in the inherited Controller. It holds the current
    /// context, the model and the selected node that every push, pull and validate step reads.
    /// </summary>
    private GSMCommandsController functionController;
    /// <summary>
    /// Set to false while code changes cmbNodeFilter. This stops cmbNodeFilter_SelectedValueChanged
    /// from clearing the search box and calling SelectNode during that change.
    /// </summary>
    private bool nodeFilterEnabled = true;
    /// <summary>
    /// Index (the list item Tag) of the last row the user selected, or -1. ExecuteListPush uses it
    /// to select that row again after rebuilding the list.
    /// </summary>
    private int selectedCommandIndex = -1;

    #endregion

    #region Constructors

    public GSMCommandsPanel(DeviceModuleController moduleController, DMPMenuFunction function)
      : base(function) {

      InitializeComponent();
      // The function label text comes from resources applied in InitializeComponent, so this line
      // must run after that call.
      TitleLbl.Text = lblFunction.Text;

      functionController = new GSMCommandsController(moduleController, this, function);
      this.Controller = functionController;

      // Only the New, Modify and Delete list buttons depend on the menu mode. For example, in
      // Installer mode with InstallerSet false, all three are hidden; any other mode hides them
      // too.
      switch (moduleController.CurrentDevice.MenuMode) {

        case MenuModeEnum.User:
          btnListNew.Visible = btnListModify.Visible =
          btnListDelete.Visible = function.UserSet;
          break;

        case MenuModeEnum.Installer:
          btnListNew.Visible = btnListModify.Visible =
          btnListDelete.Visible = function.InstallerSet;
          break;

        default:
          btnListNew.Visible = btnListModify.Visible =
          btnListDelete.Visible = false;
          break;
      }

      // This switch is made directly, before subscribing. ChangeContext does nothing if the
      // controller already reports ListView.
      this.ChangeContext(GSMCommandsController.ViewContext.ListView);
      functionController.ChangeContextRequest += new
        GSMCommandsController.ChangeContextHandler(
          functionController_ChangeContextRequest);
    }

    #endregion

    #region Private Methods

    void functionController_ChangeContextRequest(
      GSMCommandsController.ChangeContextEventArgs e) {

      this.ChangeContext(e.Context);
    }

    /// <summary>
    /// Swaps both the content panels and the footer button panels, so their visibility always
    /// matches. CurrentContext is updated only after the layout has been resumed. Asking for the
    /// context that is already current does nothing.
    /// </summary>
    private void ChangeContext(
      GSMCommandsController.ViewContext newContext) {

      if (functionController.CurrentContext != newContext) {
        this.SuspendLayout();

        switch (newContext) {

          case GSMCommandsController.ViewContext.ListView:
            this.pnlDetail.SendToBack();
            this.pnlDetail.Visible = false;
            this.pnlList.Visible = true;
            this.pnlList.BringToFront();

            this.pnlDetailButtons.SendToBack();
            this.pnlDetailButtons.Visible = false;
            this.pnlListButtons.Visible = true;
            this.pnlListButtons.BringToFront();

            break;

          case GSMCommandsController.ViewContext.DetailView:
            this.pnlList.SendToBack();
            this.pnlList.Visible = false;
            this.pnlDetail.Visible = true;
            this.pnlDetail.BringToFront();

            this.pnlListButtons.SendToBack();
            this.pnlListButtons.Visible = false;
            this.pnlDetailButtons.Visible = true;
            this.pnlDetailButtons.BringToFront();

            break;

          default:
            throw new NotSupportedException(
              "Context non definito"); /* impossibile */
        }

        this.ResumeLayout();
        functionController.CurrentContext = newContext;
      }
    }

    #endregion

    #region Implementazione Membri Astratti

    public override bool ExecutePush() {

      switch (functionController.CurrentContext) {

        case GSMCommandsController.ViewContext.ListView:
          return ExecuteListPush();

        case GSMCommandsController.ViewContext.DetailView:
          return ExecuteDetailPush();

        default:
          throw new NotSupportedException(
            "Context non definito"); /* impossibile */
      }
    }

    /// <summary>
    /// Rebuilds every row from the controller's SelectedNode. If there is no node, the list and the
    /// description stay empty. Each row's Tag holds the command Index, which Modify, Delete and
    /// DoubleClick later pass to the controller.
    /// </summary>
    private bool ExecuteListPush() {
      this.lsvGSMCommands.SuspendLayout();
      this.lsvGSMCommands.Items.Clear();
      txtNodeDescription.Text = "";

      GSMCommandNodeInfo nodeInfo = functionController.SelectedNode;
      if (nodeInfo != null) {
        txtNodeDescription.Text = nodeInfo.DeviceNodeDescription;

        ListViewItem item;
        foreach (DisplayGSMCommand dispComm in nodeInfo.Commands) {
          item = new ListViewItem();
          // The first column shows the on or off resource string rather than a boolean.
          if (dispComm.Enabled) {
            item.Text = Properties.SCHEDULEDCOMMANDS_on;
          }
          else {
            item.Text = Properties.SCHEDULEDCOMMANDS_off;
          }

          item.SubItems.Add(dispComm.PhoneNumber);
          item.SubItems.Add(dispComm.Address.ToString());
          item.SubItems.Add(dispComm.Description);

          item.Tag = dispComm.Index;

          // Restores the selection that the user made before this refresh, matched by command
          // Index and not by row position.
          if (dispComm.Index == selectedCommandIndex) {
            item.Selected = true;
          }

          this.lsvGSMCommands.Items.Add(item);
        }
      }

      this.lsvGSMCommands.ResumeLayout();

      // Modify and Delete are enabled whenever rows exist, even if none is selected. Their
      // handlers check the selection themselves.
      this.btnListModify.Enabled = this.btnListDelete.Enabled =
        lsvGSMCommands.Items.Count > 0;

      return true;
    }

    /// <summary>
    /// Reads the model's current command into the controls. Any exception is logged and the method
    /// returns false.
    /// </summary>
    private bool ExecuteDetailPush() {

      try {
        DisplayGSMCommand currentDispComm =
          functionController.Model.GetCurrentCommand();

        chkEnabled.Checked = currentDispComm.Enabled;
        txtPhoneNumber.Text = currentDispComm.PhoneNumber;
        txtAddress.UIntValue = (uint)currentDispComm.Address;

        // The address can be changed only when the selected node is the broadcast address. For any
        // specific node, the address field and its arrows are disabled.
        if (functionController.SelectedNode.NodeAddress ==
            DNPAddress.BROADCAST) {
          this.txtAddress.Enabled = this.btnAddressDown.Enabled =
            this.btnAddressUp.Enabled = true;
        }
        else {
          this.txtAddress.Enabled = this.btnAddressDown.Enabled =
            this.btnAddressUp.Enabled = false;
        }
      }
      catch (Exception ex) {
        CommonLogger.Error(ex,
          "TordaTor.Devices.Display.GSMCommands.GSMCommandsPanel",
          "ExecuteDetailPush",
          "Errore nella visualizzazione del dettaglio del comando GSM");
        return false;
      }

      return true;
    }

    public override bool ExecutePull() {

      switch (functionController.CurrentContext) {

        // The list view has no editable fields to read back.
        case GSMCommandsController.ViewContext.ListView:
          return true;

        case GSMCommandsController.ViewContext.DetailView:
          return ExecuteDetailPull();

        default:
          throw new NotSupportedException(
            "Context non definito"); /* impossibile */
      }
    }

    /// <summary>
    /// Writes the controls into the same command object that ExecuteDetailPush read. The address is
    /// narrowed to a byte, and the up, down and validating handlers keep it within 0 to 63.
    /// </summary>
    private bool ExecuteDetailPull() {

      try {
        DisplayGSMCommand currentDispComm =
          functionController.Model.GetCurrentCommand();

        currentDispComm.Enabled = chkEnabled.Checked;
        currentDispComm.PhoneNumber = txtPhoneNumber.Text;
        currentDispComm.Address = (byte)txtAddress.UIntValue;
      }
      catch (Exception ex) {
        CommonLogger.Error(ex,
          "TordaTor.Devices.Display.GSMCommands.GSMCommandsPanel",
          "ExecuteDetailPull",
          "Errore nel recupero del dettaglio del comando GSM");
        return false;
      }

      return true;
    }

    public override bool ExecuteValidate() {

      switch (functionController.CurrentContext) {

        case GSMCommandsController.ViewContext.ListView:
          return true;

        case GSMCommandsController.ViewContext.DetailView:
          return ExecuteDetailValidate();

        default:
          throw new NotSupportedException(
            "Context non definito"); /* impossibile */
      }
    }

    /// <summary>
    /// The empty check comes first, so ExistsPhoneNumber is called only with a non-empty number. A
    /// duplicate number is not rejected outright: answering Yes accepts it, and answering No
    /// refocuses the field and fails validation.
    /// </summary>
    private bool ExecuteDetailValidate() {

      try {
        if (String.IsNullOrEmpty(txtPhoneNumber.Text)) {
          GetApplicationData.MainController.ShowMessage(
            Pridero.Windows.Forms.MessageTypeEnum.Information,
            MessageBoxButtons.OK, Properties.VAL_phonenumber_required);

          txtPhoneNumber.Focus();
          return false;
        }

        if (functionController.Model.ExistsPhoneNumber(txtPhoneNumber.Text) &&
            DialogResult.No == GetApplicationData.MainController.ShowMessage(
              Pridero.Windows.Forms.MessageTypeEnum.Information,
              MessageBoxButtons.YesNo, Properties.VAL_phonenumber_exists)) {

          txtPhoneNumber.Focus();
          return false;
        }
      }
      catch (Exception ex) {
        CommonLogger.Error(ex,
          "TordaTor.Devices.Display.GSMCommands.GSMCommandsPanel",
          "ExecuteDetailValidate",
          "Errore nella validazione del dettaglio del comando GSM");
        return false;
      }

      return true;
    }

    #endregion

    #region Command Handler

    /// <summary>
    /// Returns to the list without reading back the detail fields.
    /// </summary>
    private void btnDetailCancel_Click(object sender, EventArgs e) {
      this.ChangeContext(GSMCommandsController.ViewContext.ListView);
    }

    private void btnListCancel_Click(object sender, EventArgs e) {
      this.Controller.Close();
    }

    private void btnListNew_Click(object sender, EventArgs e) {
      functionController.NewCommand();
    }

    private void btnDetailSave_Click(object sender, EventArgs e) {
      this.Controller.Save();
    }

    /// <summary>
    /// Uses the first selected row, which is enough because MultiSelect is off.
    /// </summary>
    private void btnListModify_Click(object sender, EventArgs e) {
      if (lsvGSMCommands.SelectedItems.Count > 0) {
        functionController.EditCommand((int)lsvGSMCommands.SelectedItems[0].Tag);
      }
    }

    /// <summary>
    /// Clearing the selection leaves selectedCommandIndex unchanged, so the next list refresh can
    /// still reselect that command.
    /// </summary>
    private void lsvGSMCommands_SelectedIndexChanged(object sender, EventArgs e) {
      this.btnListModify.Enabled = this.btnListDelete.Enabled =
        lsvGSMCommands.Items.Count > 0;

      if (lsvGSMCommands.SelectedItems.Count > 0) {
        this.selectedCommandIndex =
          (int)lsvGSMCommands.SelectedItems[0].Tag;
      }
    }

    private void lsvGSMCommands_DoubleClick(object sender, EventArgs e) {
      if (lsvGSMCommands.SelectedItems.Count > 0) {
        functionController.EditCommand((int)lsvGSMCommands.SelectedItems[0].Tag);
      }
    }

    /// <summary>
    /// Deletes only when a row is selected and the user confirms with OK. Cancel does nothing.
    /// </summary>
    private void btnListDelete_Click(object sender, EventArgs e) {

      if (lsvGSMCommands.SelectedItems.Count > 0 &&
          DialogResult.OK == GetApplicationData.MainController.ShowMessage(
            Pridero.Windows.Forms.MessageTypeEnum.Information,
            MessageBoxButtons.OKCancel,
            Properties.DELETE_selected_row)) {

        functionController.DeleteCommand(
          (int)lsvGSMCommands.SelectedItems[0].Tag);
      }
    }

    /// <summary>
    /// A user change of node clears the phone search text, so the node filter and the phone search
    /// are never both active.
    /// </summary>
    private void cmbNodeFilter_SelectedValueChanged(object sender, EventArgs e) {
      if (this.nodeFilterEnabled) {
        this.txtPhoneSearch.Text = string.Empty;
        functionController.SelectNode((byte)this.cmbNodeFilter.SelectedValue);
      }
    }

    /// <summary>
    /// Binds the combo box to the model's CommandNodes and preselects the broadcast node. The guard
    /// is off during this so that binding does not call SelectNode. If an error is logged, the
    /// guard is still turned back on afterwards.
    /// </summary>
    public void LoadNodeFilter() {
      this.nodeFilterEnabled = false;

      try {
        this.cmbNodeFilter.SuspendLayout();
        this.cmbNodeFilter.ValueMember = "NodeAddress";
        this.cmbNodeFilter.DataSource = functionController.Model.CommandNodes;
        this.cmbNodeFilter.DisplayMember = "NodeDescription";
        this.cmbNodeFilter.ResumeLayout();

        this.cmbNodeFilter.SelectedValue = DNPAddress.BROADCAST;
      }
      catch (Exception ex) {
        CommonLogger.Error(ex,
          "TordaTor.Devices.Display.GSMCommands.GSMCommandsPanel",
          "LoadNodeFilter",
          "Errore nel caricamento lista nodi presenti nei comandi GSM");
      }

      this.nodeFilterEnabled = true;
    }

    /// <summary>
    /// Stops at 63: pressing up when the value is 63 leaves it at 63.
    /// </summary>
    private void btnAddressUp_Click(object sender, EventArgs e) {
      if (this.txtAddress.UIntValue < 63) {
        this.txtAddress.UIntValue = this.txtAddress.UIntValue + 1;
      }
    }

    /// <summary>
    /// The check before subtracting keeps the unsigned value from wrapping below zero, so pressing
    /// down when the value is 0 leaves it at 0.
    /// </summary>
    private void btnAddressDown_Click(object sender, EventArgs e) {
      if (this.txtAddress.UIntValue > 0) {
        this.txtAddress.UIntValue = this.txtAddress.UIntValue - 1;
      }
    }

    /// <summary>
    /// Clamps a typed value to 63, for example 64 becomes 63. This keeps the later byte cast within
    /// the range the arrow buttons also use.
    /// </summary>
    private void txtAddress_Validating(object sender,
      System.ComponentModel.CancelEventArgs e) {

      if (this.txtAddress.UIntValue > 63) {
        this.txtAddress.UIntValue = 63;
      }
      else if (this.txtAddress.UIntValue < 0) {
        this.txtAddress.UIntValue = 0;
      }
    }

    /// <summary>
    /// An empty search box does nothing. While the controller selects by phone number, the node
    /// combo selection is cleared with the guard off, so no node reload fires. The finally block
    /// turns the guard back on even if the search throws.
    /// </summary>
    private void btnPhoneSearch_Click(object sender, EventArgs e) {
      if (!String.IsNullOrEmpty(this.txtPhoneSearch.Text)) {
        this.nodeFilterEnabled = false;

        try {
          functionController.SelectPhoneNumber(this.txtPhoneSearch.Text);
          this.cmbNodeFilter.SelectedIndex = -1;
        }
        finally {
          this.nodeFilterEnabled = true;
        }
      }
    }

    #endregion
  }
}
