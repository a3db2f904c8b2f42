namespace TordaTor.Devices.Display.GSMCommands {
  partial class GSMCommandsPanel {
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false 
    /// in caso contrario.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Codice generato da Progettazione componenti

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TordaTor.Devices.Display.GSMCommands.GSMCommandsPanel));
      this.pnlList = new System.Windows.Forms.Panel();
      this.txtPhoneSearch = new System.Windows.Forms.TextBox();
      this.btnPhoneSearch = new Pridero.Windows.Controls.PrideroButton();
      this.lblPhoneSearch = new System.Windows.Forms.Label();
      this.lsvGSMCommands = new System.Windows.Forms.ListView();
      this.colEnabled = new System.Windows.Forms.ColumnHeader();
      this.colPhoneNumber = new System.Windows.Forms.ColumnHeader();
      this.colAddress = new System.Windows.Forms.ColumnHeader();
      this.colDevicesNode = new System.Windows.Forms.ColumnHeader();
      this.txtNodeDescription = new System.Windows.Forms.Label();
      this.lblNodeDescription = new System.Windows.Forms.Label();
      this.cmbNodeFilter = new Pridero.Windows.Controls.PrideroComboBox();
      this.lblNodeFilter = new System.Windows.Forms.Label();
      this.pnlDetail = new System.Windows.Forms.Panel();
      this.chkEnabled = new Pridero.Windows.Controls.PrideroCheckbox();
      this.txtPhoneNumber = new System.Windows.Forms.TextBox();
      this.btnAddressUp = new Pridero.Windows.Controls.PrideroButton();      
      this.btnAddressDown = new Pridero.Windows.Controls.PrideroButton();
      this.txtAddress = new Pridero.Windows.Controls.NumericTextBox();
      this.lblAddress = new System.Windows.Forms.Label();
      this.lblPhoneNumber = new System.Windows.Forms.Label();
      this.pnlListButtons = new System.Windows.Forms.TableLayoutPanel();
      this.btnListDelete = new Pridero.Windows.Controls.PrideroButton();
      this.btnListCancel = new Pridero.Windows.Controls.PrideroButton();
      this.btnListModify = new Pridero.Windows.Controls.PrideroButton();
      this.btnListNew = new Pridero.Windows.Controls.PrideroButton();
      this.pnlDetailButtons = new System.Windows.Forms.TableLayoutPanel();
      this.btnDetailSave = new Pridero.Windows.Controls.PrideroButton();
      this.btnDetailCancel = new Pridero.Windows.Controls.PrideroButton();
      this.FooterPanel.SuspendLayout();
      this.MainPanel.SuspendLayout();
      this.Header.SuspendLayout();
      this.pnlList.SuspendLayout();
      this.pnlDetail.SuspendLayout();
      this.pnlListButtons.SuspendLayout();
      this.pnlDetailButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblFunction
      // 
      resources.ApplyResources(this.lblFunction, "lblFunction");
      // 
      // FooterPanel
      // 
      this.FooterPanel.Controls.Add(this.pnlListButtons);
      this.FooterPanel.Controls.Add(this.pnlDetailButtons);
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
      this.MainPanel.Controls.Add(this.pnlList);
      this.MainPanel.Controls.Add(this.pnlDetail);
      resources.ApplyResources(this.MainPanel, "MainPanel");
      // 
      // Header
      // 
      resources.ApplyResources(this.Header, "Header");
      // 
      // pnlList
      // 
      this.pnlList.Controls.Add(this.txtPhoneSearch);
      this.pnlList.Controls.Add(this.btnPhoneSearch);
      this.pnlList.Controls.Add(this.lblPhoneSearch);
      this.pnlList.Controls.Add(this.lsvGSMCommands);
      this.pnlList.Controls.Add(this.txtNodeDescription);
      this.pnlList.Controls.Add(this.lblNodeDescription);
      this.pnlList.Controls.Add(this.cmbNodeFilter);
      this.pnlList.Controls.Add(this.lblNodeFilter);
      resources.ApplyResources(this.pnlList, "pnlList");
      this.pnlList.Name = "pnlList";
      // 
      // txtPhoneSearch
      // 
      resources.ApplyResources(this.txtPhoneSearch, "txtPhoneSearch");
      this.txtPhoneSearch.BackColor = System.Drawing.Color.DimGray;
      this.txtPhoneSearch.ForeColor = System.Drawing.Color.White;
      this.txtPhoneSearch.Name = "txtPhoneSearch";
      // 
      // btnPhoneSearch
      // 
      resources.ApplyResources(this.btnPhoneSearch, "btnPhoneSearch");
      this.btnPhoneSearch.BackColor = System.Drawing.Color.Black;
      this.btnPhoneSearch.BorderColor = System.Drawing.Color.Black;
      this.btnPhoneSearch.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnPhoneSearch.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnPhoneSearch.ExtraData = null;
      this.btnPhoneSearch.Focusable = true;
      this.btnPhoneSearch.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnPhoneSearch.ForeColor = System.Drawing.Color.Gray;
      this.btnPhoneSearch.GlassEffect = true;
      this.btnPhoneSearch.ImageIndex = 0;
      this.btnPhoneSearch.ImageList = null;
      this.btnPhoneSearch.IsDefault = false;
      this.btnPhoneSearch.IsTabButton = false;
      this.btnPhoneSearch.KeyCode = System.Windows.Forms.Keys.None;
      this.btnPhoneSearch.Name = "btnPhoneSearch";
      this.btnPhoneSearch.RoundFactor = 0;
      this.btnPhoneSearch.ShadowColor = System.Drawing.Color.Black;
      this.btnPhoneSearch.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnPhoneSearch.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnPhoneSearch.TextColor = System.Drawing.Color.White;
      this.btnPhoneSearch.ToggleButton = false;
      this.btnPhoneSearch.UseDisabledImage = false;
      this.btnPhoneSearch.UseStyle = true;
      this.btnPhoneSearch.Click += new System.EventHandler(this.btnPhoneSearch_Click);
      // 
      // lblPhoneSearch
      // 
      resources.ApplyResources(this.lblPhoneSearch, "lblPhoneSearch");
      this.lblPhoneSearch.ForeColor = System.Drawing.Color.White;
      this.lblPhoneSearch.Name = "lblPhoneSearch";
      // 
      // lsvGSMCommands
      // 
      resources.ApplyResources(this.lsvGSMCommands, "lsvGSMCommands");
      this.lsvGSMCommands.BackColor = System.Drawing.Color.Black;
      this.lsvGSMCommands.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lsvGSMCommands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEnabled,
            this.colPhoneNumber,
            this.colAddress,
            this.colDevicesNode});
      this.lsvGSMCommands.ForeColor = System.Drawing.Color.White;
      this.lsvGSMCommands.FullRowSelect = true;
      this.lsvGSMCommands.MultiSelect = false;
      this.lsvGSMCommands.Name = "lsvGSMCommands";
      this.lsvGSMCommands.UseCompatibleStateImageBehavior = false;
      this.lsvGSMCommands.View = System.Windows.Forms.View.Details;
      this.lsvGSMCommands.DoubleClick += new System.EventHandler(this.lsvGSMCommands_DoubleClick);
      this.lsvGSMCommands.SelectedIndexChanged += new System.EventHandler(this.lsvGSMCommands_SelectedIndexChanged);
      // 
      // colEnabled
      // 
      resources.ApplyResources(this.colEnabled, "colEnabled");
      // 
      // colPhoneNumber
      // 
      resources.ApplyResources(this.colPhoneNumber, "colPhoneNumber");
      // 
      // colAddress
      // 
      resources.ApplyResources(this.colAddress, "colAddress");
      // 
      // colDevicesNode
      // 
      resources.ApplyResources(this.colDevicesNode, "colDevicesNode");
      // 
      // txtNodeDescription
      // 
      resources.ApplyResources(this.txtNodeDescription, "txtNodeDescription");
      this.txtNodeDescription.BackColor = System.Drawing.Color.DimGray;
      this.txtNodeDescription.ForeColor = System.Drawing.Color.White;
      this.txtNodeDescription.Name = "txtNodeDescription";
      // 
      // lblNodeDescription
      // 
      resources.ApplyResources(this.lblNodeDescription, "lblNodeDescription");
      this.lblNodeDescription.ForeColor = System.Drawing.Color.White;
      this.lblNodeDescription.Name = "lblNodeDescription";
      // 
      // cmbNodeFilter
      // 
      this.cmbNodeFilter.BackColor = System.Drawing.Color.DimGray;
      this.cmbNodeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbNodeFilter, "cmbNodeFilter");
      this.cmbNodeFilter.ForeColor = System.Drawing.Color.White;
      this.cmbNodeFilter.FormattingEnabled = true;
      this.cmbNodeFilter.Name = "cmbNodeFilter";
      this.cmbNodeFilter.SelectedValueChanged += new System.EventHandler(this.cmbNodeFilter_SelectedValueChanged);
      // 
      // lblNodeFilter
      // 
      resources.ApplyResources(this.lblNodeFilter, "lblNodeFilter");
      this.lblNodeFilter.ForeColor = System.Drawing.Color.White;
      this.lblNodeFilter.Name = "lblNodeFilter";
      // 
      // pnlDetail
      // 
      this.pnlDetail.Controls.Add(this.chkEnabled);
      this.pnlDetail.Controls.Add(this.txtPhoneNumber);
      this.pnlDetail.Controls.Add(this.btnAddressUp);
      this.pnlDetail.Controls.Add(this.btnAddressDown);
      this.pnlDetail.Controls.Add(this.txtAddress);
      this.pnlDetail.Controls.Add(this.lblAddress);
      this.pnlDetail.Controls.Add(this.lblPhoneNumber);
      resources.ApplyResources(this.pnlDetail, "pnlDetail");
      this.pnlDetail.Name = "pnlDetail";
      // 
      // chkEnabled
      // 
      this.chkEnabled.Checked = false;
      this.chkEnabled.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkEnabled.CheckedImage")));
      this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkEnabled.DisabledCheckImage = ((System.Drawing.Image)(resources.GetObject("chkEnabled.DisabledCheckImage")));
      resources.ApplyResources(this.chkEnabled, "chkEnabled");
      this.chkEnabled.ForeColor = System.Drawing.Color.White;
      this.chkEnabled.Name = "chkEnabled";
      this.chkEnabled.ReadOnly = false;
      this.chkEnabled.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkEnabled.UncheckedImage")));
      this.chkEnabled.UseVisualStyleBackColor = true;
      // 
      // txtPhoneNumber
      // 
      resources.ApplyResources(this.txtPhoneNumber, "txtPhoneNumber");
      this.txtPhoneNumber.BackColor = System.Drawing.Color.DimGray;
      this.txtPhoneNumber.ForeColor = System.Drawing.Color.White;
      this.txtPhoneNumber.Name = "txtPhoneNumber";
      // 
      // btnAddressUp
      // 
      this.btnAddressUp.BackColor = System.Drawing.Color.Black;
      this.btnAddressUp.BorderColor = System.Drawing.Color.Black;
      this.btnAddressUp.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnAddressUp.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnAddressUp.ExtraData = null;
      this.btnAddressUp.Focusable = true;
      this.btnAddressUp.FocusedBorderColor = System.Drawing.Color.Orange;
      resources.ApplyResources(this.btnAddressUp, "btnAddressUp");
      this.btnAddressUp.ForeColor = System.Drawing.Color.Gray;
      this.btnAddressUp.GlassEffect = true;
      this.btnAddressUp.ImageIndex = 0;
      this.btnAddressUp.ImageList = null;
      this.btnAddressUp.IsDefault = false;
      this.btnAddressUp.IsTabButton = false;
      this.btnAddressUp.KeyCode = System.Windows.Forms.Keys.None;
      this.btnAddressUp.Name = "btnAddressUp";
      this.btnAddressUp.RoundFactor = 0;
      this.btnAddressUp.ShadowColor = System.Drawing.Color.Black;
      this.btnAddressUp.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Top;
      this.btnAddressUp.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnAddressUp.TextColor = System.Drawing.Color.White;
      this.btnAddressUp.ToggleButton = false;
      this.btnAddressUp.UseDisabledImage = false;
      this.btnAddressUp.UseStyle = true;
      this.btnAddressUp.Click += new System.EventHandler(this.btnAddressUp_Click);
      // 
      // btnAddressDown
      // 
      this.btnAddressDown.BackColor = System.Drawing.Color.Black;
      this.btnAddressDown.BorderColor = System.Drawing.Color.Black;
      this.btnAddressDown.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnAddressDown.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnAddressDown.ExtraData = null;
      this.btnAddressDown.Focusable = true;
      this.btnAddressDown.FocusedBorderColor = System.Drawing.Color.Orange;
      resources.ApplyResources(this.btnAddressDown, "btnAddressDown");
      this.btnAddressDown.ForeColor = System.Drawing.Color.Gray;
      this.btnAddressDown.GlassEffect = true;
      this.btnAddressDown.ImageIndex = 0;
      this.btnAddressDown.ImageList = null;
      this.btnAddressDown.IsDefault = false;
      this.btnAddressDown.IsTabButton = false;
      this.btnAddressDown.KeyCode = System.Windows.Forms.Keys.None;
      this.btnAddressDown.Name = "btnAddressDown";
      this.btnAddressDown.RoundFactor = 0;
      this.btnAddressDown.ShadowColor = System.Drawing.Color.Black;
      this.btnAddressDown.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Bottom;
      this.btnAddressDown.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnAddressDown.TextColor = System.Drawing.Color.White;
      this.btnAddressDown.ToggleButton = false;
      this.btnAddressDown.UseDisabledImage = false;
      this.btnAddressDown.UseStyle = true;
      this.btnAddressDown.Click += new System.EventHandler(this.btnAddressDown_Click);
      // 
      // txtAddress
      // 
      this.txtAddress.AllowDecimal = false;
      this.txtAddress.AllowSpace = false;
      this.txtAddress.BackColor = System.Drawing.Color.DimGray;
      this.txtAddress.DoubleValue = 0;
      resources.ApplyResources(this.txtAddress, "txtAddress");
      this.txtAddress.ForeColor = System.Drawing.Color.White;
      this.txtAddress.IntValue = 0;
      this.txtAddress.LongValue = ((long)(0));
      this.txtAddress.MaxValue = 64;
      this.txtAddress.MinValue = 0;
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.UIntValue = ((uint)(0u));
      this.txtAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddress_Validating);
      // 
      // lblAddress
      // 
      resources.ApplyResources(this.lblAddress, "lblAddress");
      this.lblAddress.ForeColor = System.Drawing.Color.White;
      this.lblAddress.Name = "lblAddress";
      // 
      // lblPhoneNumber
      // 
      resources.ApplyResources(this.lblPhoneNumber, "lblPhoneNumber");
      this.lblPhoneNumber.ForeColor = System.Drawing.Color.White;
      this.lblPhoneNumber.Name = "lblPhoneNumber";
      // 
      // pnlListButtons
      // 
      resources.ApplyResources(this.pnlListButtons, "pnlListButtons");
      this.pnlListButtons.Controls.Add(this.btnListDelete, 3, 0);
      this.pnlListButtons.Controls.Add(this.btnListCancel, 0, 0);
      this.pnlListButtons.Controls.Add(this.btnListModify, 2, 0);
      this.pnlListButtons.Controls.Add(this.btnListNew, 1, 0);
      this.pnlListButtons.Name = "pnlListButtons";
      // 
      // btnListDelete
      // 
      resources.ApplyResources(this.btnListDelete, "btnListDelete");
      this.btnListDelete.BackColor = System.Drawing.Color.Black;
      this.btnListDelete.BorderColor = System.Drawing.Color.Black;
      this.btnListDelete.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnListDelete.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnListDelete.ExtraData = null;
      this.btnListDelete.Focusable = true;
      this.btnListDelete.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnListDelete.ForeColor = System.Drawing.Color.Gray;
      this.btnListDelete.GlassEffect = true;
      this.btnListDelete.ImageIndex = 0;
      this.btnListDelete.ImageList = null;
      this.btnListDelete.IsDefault = false;
      this.btnListDelete.IsTabButton = false;
      this.btnListDelete.KeyCode = System.Windows.Forms.Keys.None;
      this.btnListDelete.Name = "btnListDelete";
      this.btnListDelete.RoundFactor = 0;
      this.btnListDelete.ShadowColor = System.Drawing.Color.Black;
      this.btnListDelete.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnListDelete.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnListDelete.TextColor = System.Drawing.Color.White;
      this.btnListDelete.ToggleButton = false;
      this.btnListDelete.UseDisabledImage = false;
      this.btnListDelete.UseStyle = true;
      this.btnListDelete.Click += new System.EventHandler(this.btnListDelete_Click);
      // 
      // btnListCancel
      // 
      resources.ApplyResources(this.btnListCancel, "btnListCancel");
      this.btnListCancel.BackColor = System.Drawing.Color.Black;
      this.btnListCancel.BorderColor = System.Drawing.Color.Black;
      this.btnListCancel.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnListCancel.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnListCancel.ExtraData = null;
      this.btnListCancel.Focusable = true;
      this.btnListCancel.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnListCancel.ForeColor = System.Drawing.Color.Gray;
      this.btnListCancel.GlassEffect = true;
      this.btnListCancel.ImageIndex = 0;
      this.btnListCancel.ImageList = null;
      this.btnListCancel.IsDefault = false;
      this.btnListCancel.IsTabButton = false;
      this.btnListCancel.KeyCode = System.Windows.Forms.Keys.None;
      this.btnListCancel.Name = "btnListCancel";
      this.btnListCancel.RoundFactor = 0;
      this.btnListCancel.ShadowColor = System.Drawing.Color.Black;
      this.btnListCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnListCancel.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnListCancel.TextColor = System.Drawing.Color.White;
      this.btnListCancel.ToggleButton = false;
      this.btnListCancel.UseDisabledImage = false;
      this.btnListCancel.UseStyle = true;
      this.btnListCancel.Click += new System.EventHandler(this.btnListCancel_Click);
      // 
      // btnListModify
      // 
      resources.ApplyResources(this.btnListModify, "btnListModify");
      this.btnListModify.BackColor = System.Drawing.Color.Black;
      this.btnListModify.BorderColor = System.Drawing.Color.Black;
      this.btnListModify.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnListModify.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnListModify.ExtraData = null;
      this.btnListModify.Focusable = true;
      this.btnListModify.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnListModify.ForeColor = System.Drawing.Color.Gray;
      this.btnListModify.GlassEffect = true;
      this.btnListModify.ImageIndex = 0;
      this.btnListModify.ImageList = null;
      this.btnListModify.IsDefault = false;
      this.btnListModify.IsTabButton = false;
      this.btnListModify.KeyCode = System.Windows.Forms.Keys.None;
      this.btnListModify.Name = "btnListModify";
      this.btnListModify.RoundFactor = 0;
      this.btnListModify.ShadowColor = System.Drawing.Color.Black;
      this.btnListModify.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnListModify.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnListModify.TextColor = System.Drawing.Color.White;
      this.btnListModify.ToggleButton = false;
      this.btnListModify.UseDisabledImage = false;
      this.btnListModify.UseStyle = true;
      this.btnListModify.Click += new System.EventHandler(this.btnListModify_Click);
      // 
      // btnListNew
      // 
      resources.ApplyResources(this.btnListNew, "btnListNew");
      this.btnListNew.BackColor = System.Drawing.Color.Black;
      this.btnListNew.BorderColor = System.Drawing.Color.Black;
      this.btnListNew.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnListNew.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnListNew.ExtraData = null;
      this.btnListNew.Focusable = true;
      this.btnListNew.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnListNew.ForeColor = System.Drawing.Color.Gray;
      this.btnListNew.GlassEffect = true;
      this.btnListNew.ImageIndex = 0;
      this.btnListNew.ImageList = null;
      this.btnListNew.IsDefault = false;
      this.btnListNew.IsTabButton = false;
      this.btnListNew.KeyCode = System.Windows.Forms.Keys.None;
      this.btnListNew.Name = "btnListNew";
      this.btnListNew.RoundFactor = 0;
      this.btnListNew.ShadowColor = System.Drawing.Color.Black;
      this.btnListNew.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnListNew.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnListNew.TextColor = System.Drawing.Color.White;
      this.btnListNew.ToggleButton = false;
      this.btnListNew.UseDisabledImage = false;
      this.btnListNew.UseStyle = true;
      this.btnListNew.Click += new System.EventHandler(this.btnListNew_Click);
      // 
      // pnlDetailButtons
      // 
      resources.ApplyResources(this.pnlDetailButtons, "pnlDetailButtons");
      this.pnlDetailButtons.Controls.Add(this.btnDetailSave, 3, 0);
      this.pnlDetailButtons.Controls.Add(this.btnDetailCancel, 0, 0);
      this.pnlDetailButtons.Name = "pnlDetailButtons";
      // 
      // btnDetailSave
      // 
      resources.ApplyResources(this.btnDetailSave, "btnDetailSave");
      this.btnDetailSave.BackColor = System.Drawing.Color.Black;
      this.btnDetailSave.BorderColor = System.Drawing.Color.Black;
      this.btnDetailSave.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnDetailSave.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnDetailSave.ExtraData = null;
      this.btnDetailSave.Focusable = true;
      this.btnDetailSave.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnDetailSave.ForeColor = System.Drawing.Color.Gray;
      this.btnDetailSave.GlassEffect = true;
      this.btnDetailSave.ImageIndex = 0;
      this.btnDetailSave.ImageList = null;
      this.btnDetailSave.IsDefault = false;
      this.btnDetailSave.IsTabButton = false;
      this.btnDetailSave.KeyCode = System.Windows.Forms.Keys.None;
      this.btnDetailSave.Name = "btnDetailSave";
      this.btnDetailSave.RoundFactor = 0;
      this.btnDetailSave.ShadowColor = System.Drawing.Color.Black;
      this.btnDetailSave.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnDetailSave.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnDetailSave.TextColor = System.Drawing.Color.White;
      this.btnDetailSave.ToggleButton = false;
      this.btnDetailSave.UseDisabledImage = false;
      this.btnDetailSave.UseStyle = true;
      this.btnDetailSave.Click += new System.EventHandler(this.btnDetailSave_Click);
      // 
      // btnDetailCancel
      // 
      resources.ApplyResources(this.btnDetailCancel, "btnDetailCancel");
      this.btnDetailCancel.BackColor = System.Drawing.Color.Black;
      this.btnDetailCancel.BorderColor = System.Drawing.Color.Black;
      this.btnDetailCancel.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnDetailCancel.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnDetailCancel.ExtraData = null;
      this.btnDetailCancel.Focusable = true;
      this.btnDetailCancel.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnDetailCancel.ForeColor = System.Drawing.Color.Gray;
      this.btnDetailCancel.GlassEffect = true;
      this.btnDetailCancel.ImageIndex = 0;
      this.btnDetailCancel.ImageList = null;
      this.btnDetailCancel.IsDefault = false;
      this.btnDetailCancel.IsTabButton = false;
      this.btnDetailCancel.KeyCode = System.Windows.Forms.Keys.None;
      this.btnDetailCancel.Name = "btnDetailCancel";
      this.btnDetailCancel.RoundFactor = 0;
      this.btnDetailCancel.ShadowColor = System.Drawing.Color.Black;
      this.btnDetailCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
      this.btnDetailCancel.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnDetailCancel.TextColor = System.Drawing.Color.White;
      this.btnDetailCancel.ToggleButton = false;
      this.btnDetailCancel.UseDisabledImage = false;
      this.btnDetailCancel.UseStyle = true;
      this.btnDetailCancel.Click += new System.EventHandler(this.btnDetailCancel_Click);
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "GSMCommandsPanel";
      this.FooterPanel.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      this.Header.ResumeLayout(false);
      this.pnlList.ResumeLayout(false);
      this.pnlList.PerformLayout();
      this.pnlDetail.ResumeLayout(false);
      this.pnlDetail.PerformLayout();
      this.pnlListButtons.ResumeLayout(false);
      this.pnlDetailButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
    private System.Windows.Forms.Panel pnlList;
    private System.Windows.Forms.Panel pnlDetail;
    private System.Windows.Forms.Label txtNodeDescription;
    private System.Windows.Forms.Label lblNodeDescription;
    private Pridero.Windows.Controls.PrideroComboBox cmbNodeFilter;
    private System.Windows.Forms.Label lblNodeFilter;
    private System.Windows.Forms.ListView lsvGSMCommands;
    private System.Windows.Forms.ColumnHeader colEnabled;
    private System.Windows.Forms.ColumnHeader colPhoneNumber;
    private System.Windows.Forms.ColumnHeader colAddress;
    private System.Windows.Forms.TableLayoutPanel pnlDetailButtons;
    private Pridero.Windows.Controls.PrideroButton btnDetailSave;
    private Pridero.Windows.Controls.PrideroButton btnDetailCancel;
    private System.Windows.Forms.TableLayoutPanel pnlListButtons;
    private Pridero.Windows.Controls.PrideroButton btnListDelete;
    private Pridero.Windows.Controls.PrideroButton btnListCancel;
    private Pridero.Windows.Controls.PrideroButton btnListModify;
    private Pridero.Windows.Controls.PrideroButton btnListNew;
    private Pridero.Windows.Controls.PrideroCheckbox chkEnabled;
    private System.Windows.Forms.TextBox txtPhoneNumber;
    private Pridero.Windows.Controls.PrideroButton btnAddressUp;
    private Pridero.Windows.Controls.PrideroButton btnAddressDown;
    private Pridero.Windows.Controls.NumericTextBox txtAddress;
    private System.Windows.Forms.Label lblAddress;
    private System.Windows.Forms.Label lblPhoneNumber;
    private System.Windows.Forms.ColumnHeader colDevicesNode;
    private System.Windows.Forms.Label lblPhoneSearch;
    private Pridero.Windows.Controls.PrideroButton btnPhoneSearch;
    private System.Windows.Forms.TextBox txtPhoneSearch;
  }
}
