/*
 * Shows customers in a read-only grid and hands add, edit, copy, delete and home actions to an
 * InstallationsModuleController. LoadData must run first: it stores the controller, fills the
 * list, rebinds the grid and gives the controller the same binding source. Every filter goes
 * through FilterList, which gets a fresh table from the controller and swaps it into the binding
 * source. The letter buttons, search and reset differ only in the name range and text filters they
 * pass. Selection changes recompute which of delete and copy are enabled.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Pridero.Windows;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using TordaTor.Common;

#endregion

namespace TordaTor.Installations
{
    public class CustomerListPanel : BasePanel
    {
        #region Fields (1)

        /// <summary>
        /// Set only by LoadData, and every handler calls through it, so any click before LoadData
        /// throws a NullReferenceException.
        /// </summary>
        private InstallationsModuleController moduleController;

        #endregion Fields

        #region Constructors (1)

        public CustomerListPanel()
        {
            InitializeComponent();
            // No data is bound yet, so no row is selected here and delete and copy both start
            // disabled.
            ConfigureButtons();
        }

        #endregion Constructors

        #region Public Methods (1)

        public void LoadData(InstallationsModuleController installationsModuleController)
        {
            moduleController = installationsModuleController;

            // "0" to "zzzzz" is the widest name range the panel uses, narrowed by whatever the two
            // search boxes hold.
            FilterList("0", "zzzzz", txtSrcName.Text, txtSrcCity.Text);
            // Mono's grid reads the columns of its source only when bound to one that has a list.
            DataGridView.DataSource = null;
            DataGridView.DataSource = customersBindingSource;
            // The controller holds this same BindingSource instance, so it sees the filter and
            // current row set here.
            moduleController.CustomersBindingSource = customersBindingSource;
        }

        #endregion Public Methods

        #region Event Handling (11)

        private void btnHome_Click(object sender, EventArgs e)
        {
            moduleController.ShowMain();
        }

        /// <summary>
        /// Shared by all nine letter buttons. The lower bound is the caption's first character and
        /// the upper bound is its last character plus one; a caption "A-C" gives "A" and "D".
        /// </summary>
        private void prideroButton3_Click(object sender, EventArgs e)
        {
            string alpha = ((PrideroButton)sender).Text;

            string fromAlpha = "" + alpha[0];
            string toAlpha = ((char)(((byte)alpha[alpha.Length - 1] + 1))) + "";

            // Null name and city make the range the only filter, even if the search boxes still
            // hold text.
            FilterList(fromAlpha, toAlpha, null, null);

            // Puts the current position on the first row of the new list.
            customersBindingSource.MoveFirst();
        }

        private void FilterList(string fromName, string toName, string name, string city)
        {
            // The controller builds the table for the name range and the optional name and city
            // filters; this method only binds the result.
            DataTable customers = moduleController.GetCustomersList(fromName, toName, name, city);
            // Mono's binding source puts its own Filter on the view it is given.
            customersBindingSource.Filter = customers.DefaultView.RowFilter;
            customersBindingSource.DataSource = customers;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FilterList("0", "zzzzz", txtSrcName.Text, txtSrcCity.Text);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            FilterList("0", "zzzzz", null, null);
            // The boxes are cleared after filtering, but the filter call passes null, so the order
            // doesn't change the result.
            txtSrcCity.Text = txtSrcName.Text = "";
        }

        private void ConfigureButtons()
        {
            // Delete works on any number of selected rows, while copy needs exactly one.
            int selected = DataGridView.SelectedRows.Count;
            btnDelete.Enabled = (selected >= 1);
            btnCopy.Enabled = (selected == 1);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            InsertRow();
        }

        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditRow();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            CopyRow();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteRow();
        }

        private void customersBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            ConfigureButtons();
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ConfigureButtons();
        }

        #endregion Event Handling

        #region Non-Public Methods (5)

        public void InsertRow()
        {
            moduleController.InsertInstallation();
        }

        private void EditRow()
        {
            moduleController.EditInstallation();
        }

        private void CopyRow()
        {
            moduleController.CopyInstallation();
        }

        private void DeleteRow()
        {
            // Nothing is deleted unless the question dialog returns OK.
            if (GetApplicationData.MainController.MainForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, "confirm_delete") != DialogResult.OK) return;

            foreach (DataGridViewRow row in DataGridView.SelectedRows)
            {
                // Each selected grid row is bound to a DataRowView, and its underlying DataRow
                // goes to the controller one at a time.
                DataRow r = ((DataRowView)row.DataBoundItem).Row;
                moduleController.DeleteInstallation(r);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerListPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCopy = new Pridero.Windows.Controls.PrideroButton();
            this.btnHome = new Pridero.Windows.Controls.PrideroButton();
            this.btnAdd = new Pridero.Windows.Controls.PrideroButton();
            this.btnDelete = new Pridero.Windows.Controls.PrideroButton();
            this.FilterPanel = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSrcCity = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSrcName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.prideroButton9 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton8 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton7 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton6 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton5 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton4 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton3 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton2 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton1 = new Pridero.Windows.Controls.PrideroButton();
            this.btnReset = new Pridero.Windows.Controls.PrideroButton();
            this.btnSearch = new Pridero.Windows.Controls.PrideroButton();
            this.CustomerList = new System.Windows.Forms.GroupBox();
            this.DataGridView = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Country = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.CustomerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.tableLayoutPanel1);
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
            this.MainPanel.Controls.Add(this.CustomerList);
            this.MainPanel.Controls.Add(this.FilterPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnCopy, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnHome, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.Black;
            this.btnCopy.BorderColor = System.Drawing.Color.Black;
            this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCopy.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.ExtraData = null;
            this.btnCopy.Focusable = true;
            this.btnCopy.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCopy.ForeColor = System.Drawing.Color.Gray;
            this.btnCopy.GlassEffect = true;
            this.btnCopy.ImageIndex = 0;
            this.btnCopy.ImageList = null;
            this.btnCopy.IsDefault = false;
            this.btnCopy.IsTabButton = false;
            this.btnCopy.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.RoundFactor = 0;
            this.btnCopy.ShadowColor = System.Drawing.Color.Black;
            this.btnCopy.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnCopy.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCopy.TextColor = System.Drawing.Color.White;
            this.btnCopy.ToggleButton = false;
            this.btnCopy.UseStyle = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Black;
            this.btnHome.BorderColor = System.Drawing.Color.Black;
            this.btnHome.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHome.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.ExtraData = null;
            this.btnHome.Focusable = true;
            this.btnHome.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnHome.ForeColor = System.Drawing.Color.Gray;
            this.btnHome.GlassEffect = true;
            this.btnHome.ImageIndex = 0;
            this.btnHome.ImageList = null;
            this.btnHome.IsDefault = false;
            this.btnHome.IsTabButton = false;
            this.btnHome.KeyCode = System.Windows.Forms.Keys.None;
            this.btnHome.Name = "btnHome";
            this.btnHome.RoundFactor = 0;
            this.btnHome.ShadowColor = System.Drawing.Color.Black;
            this.btnHome.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnHome.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnHome.TextColor = System.Drawing.Color.White;
            this.btnHome.ToggleButton = false;
            this.btnHome.UseStyle = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Black;
            this.btnAdd.BorderColor = System.Drawing.Color.Black;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ExtraData = null;
            this.btnAdd.Focusable = true;
            this.btnAdd.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAdd.ForeColor = System.Drawing.Color.Gray;
            this.btnAdd.GlassEffect = true;
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.ImageList = null;
            this.btnAdd.IsDefault = false;
            this.btnAdd.IsTabButton = false;
            this.btnAdd.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RoundFactor = 0;
            this.btnAdd.ShadowColor = System.Drawing.Color.Black;
            this.btnAdd.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnAdd.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.ToggleButton = false;
            this.btnAdd.UseStyle = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Black;
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ExtraData = null;
            this.btnDelete.Focusable = true;
            this.btnDelete.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnDelete.ForeColor = System.Drawing.Color.Gray;
            this.btnDelete.GlassEffect = true;
            this.btnDelete.ImageIndex = 0;
            this.btnDelete.ImageList = null;
            this.btnDelete.IsDefault = false;
            this.btnDelete.IsTabButton = false;
            this.btnDelete.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RoundFactor = 0;
            this.btnDelete.ShadowColor = System.Drawing.Color.Black;
            this.btnDelete.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnDelete.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.ToggleButton = false;
            this.btnDelete.UseStyle = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.tableLayoutPanel3);
            this.FilterPanel.Controls.Add(this.tableLayoutPanel2);
            this.FilterPanel.Controls.Add(this.btnReset);
            this.FilterPanel.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.FilterPanel, "FilterPanel");
            this.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.FilterPanel.Name = "FilterPanel";
            this.FilterPanel.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtSrcCity);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtSrcCity
            // 
            resources.ApplyResources(this.txtSrcCity, "txtSrcCity");
            this.txtSrcCity.Name = "txtSrcCity";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtSrcName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtSrcName
            // 
            resources.ApplyResources(this.txtSrcName, "txtSrcName");
            this.txtSrcName.Name = "txtSrcName";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.prideroButton9, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.prideroButton1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // prideroButton9
            // 
            this.prideroButton9.BackColor = System.Drawing.Color.Black;
            this.prideroButton9.BorderColor = System.Drawing.Color.Black;
            this.prideroButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton9.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton9.ExtraData = null;
            this.prideroButton9.Focusable = true;
            this.prideroButton9.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton9, "prideroButton9");
            this.prideroButton9.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton9.GlassEffect = true;
            this.prideroButton9.ImageIndex = 0;
            this.prideroButton9.ImageList = null;
            this.prideroButton9.IsDefault = false;
            this.prideroButton9.IsTabButton = false;
            this.prideroButton9.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton9.Name = "prideroButton9";
            this.prideroButton9.RoundFactor = 0;
            this.prideroButton9.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton9.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton9.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton9.TextColor = System.Drawing.Color.White;
            this.prideroButton9.ToggleButton = false;
            this.prideroButton9.UseStyle = true;
            this.prideroButton9.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton8
            // 
            this.prideroButton8.BackColor = System.Drawing.Color.Black;
            this.prideroButton8.BorderColor = System.Drawing.Color.Black;
            this.prideroButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton8.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton8.ExtraData = null;
            this.prideroButton8.Focusable = true;
            this.prideroButton8.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton8, "prideroButton8");
            this.prideroButton8.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton8.GlassEffect = true;
            this.prideroButton8.ImageIndex = 0;
            this.prideroButton8.ImageList = null;
            this.prideroButton8.IsDefault = false;
            this.prideroButton8.IsTabButton = false;
            this.prideroButton8.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton8.Name = "prideroButton8";
            this.prideroButton8.RoundFactor = 0;
            this.prideroButton8.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton8.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton8.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton8.TextColor = System.Drawing.Color.White;
            this.prideroButton8.ToggleButton = false;
            this.prideroButton8.UseStyle = true;
            this.prideroButton8.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton7
            // 
            this.prideroButton7.BackColor = System.Drawing.Color.Black;
            this.prideroButton7.BorderColor = System.Drawing.Color.Black;
            this.prideroButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton7.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton7.ExtraData = null;
            this.prideroButton7.Focusable = true;
            this.prideroButton7.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton7, "prideroButton7");
            this.prideroButton7.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton7.GlassEffect = true;
            this.prideroButton7.ImageIndex = 0;
            this.prideroButton7.ImageList = null;
            this.prideroButton7.IsDefault = false;
            this.prideroButton7.IsTabButton = false;
            this.prideroButton7.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton7.Name = "prideroButton7";
            this.prideroButton7.RoundFactor = 0;
            this.prideroButton7.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton7.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton7.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton7.TextColor = System.Drawing.Color.White;
            this.prideroButton7.ToggleButton = false;
            this.prideroButton7.UseStyle = true;
            this.prideroButton7.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton6
            // 
            this.prideroButton6.BackColor = System.Drawing.Color.Black;
            this.prideroButton6.BorderColor = System.Drawing.Color.Black;
            this.prideroButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton6.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton6.ExtraData = null;
            this.prideroButton6.Focusable = true;
            this.prideroButton6.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton6, "prideroButton6");
            this.prideroButton6.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton6.GlassEffect = true;
            this.prideroButton6.ImageIndex = 0;
            this.prideroButton6.ImageList = null;
            this.prideroButton6.IsDefault = false;
            this.prideroButton6.IsTabButton = false;
            this.prideroButton6.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton6.Name = "prideroButton6";
            this.prideroButton6.RoundFactor = 0;
            this.prideroButton6.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton6.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton6.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton6.TextColor = System.Drawing.Color.White;
            this.prideroButton6.ToggleButton = false;
            this.prideroButton6.UseStyle = true;
            this.prideroButton6.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton5
            // 
            this.prideroButton5.BackColor = System.Drawing.Color.Black;
            this.prideroButton5.BorderColor = System.Drawing.Color.Black;
            this.prideroButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton5.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton5.ExtraData = null;
            this.prideroButton5.Focusable = true;
            this.prideroButton5.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton5, "prideroButton5");
            this.prideroButton5.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton5.GlassEffect = true;
            this.prideroButton5.ImageIndex = 0;
            this.prideroButton5.ImageList = null;
            this.prideroButton5.IsDefault = false;
            this.prideroButton5.IsTabButton = false;
            this.prideroButton5.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton5.Name = "prideroButton5";
            this.prideroButton5.RoundFactor = 0;
            this.prideroButton5.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton5.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton5.TextColor = System.Drawing.Color.White;
            this.prideroButton5.ToggleButton = false;
            this.prideroButton5.UseStyle = true;
            this.prideroButton5.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton4
            // 
            this.prideroButton4.BackColor = System.Drawing.Color.Black;
            this.prideroButton4.BorderColor = System.Drawing.Color.Black;
            this.prideroButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton4.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton4.ExtraData = null;
            this.prideroButton4.Focusable = true;
            this.prideroButton4.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton4, "prideroButton4");
            this.prideroButton4.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton4.GlassEffect = true;
            this.prideroButton4.ImageIndex = 0;
            this.prideroButton4.ImageList = null;
            this.prideroButton4.IsDefault = false;
            this.prideroButton4.IsTabButton = false;
            this.prideroButton4.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton4.Name = "prideroButton4";
            this.prideroButton4.RoundFactor = 0;
            this.prideroButton4.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton4.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton4.TextColor = System.Drawing.Color.White;
            this.prideroButton4.ToggleButton = false;
            this.prideroButton4.UseStyle = true;
            this.prideroButton4.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton3
            // 
            this.prideroButton3.BackColor = System.Drawing.Color.Black;
            this.prideroButton3.BorderColor = System.Drawing.Color.Black;
            this.prideroButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton3.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton3.ExtraData = null;
            this.prideroButton3.Focusable = true;
            this.prideroButton3.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton3, "prideroButton3");
            this.prideroButton3.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton3.GlassEffect = true;
            this.prideroButton3.ImageIndex = 0;
            this.prideroButton3.ImageList = null;
            this.prideroButton3.IsDefault = false;
            this.prideroButton3.IsTabButton = false;
            this.prideroButton3.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton3.Name = "prideroButton3";
            this.prideroButton3.RoundFactor = 0;
            this.prideroButton3.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton3.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton3.TextColor = System.Drawing.Color.White;
            this.prideroButton3.ToggleButton = false;
            this.prideroButton3.UseStyle = true;
            this.prideroButton3.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton2
            // 
            this.prideroButton2.BackColor = System.Drawing.Color.Black;
            this.prideroButton2.BorderColor = System.Drawing.Color.Black;
            this.prideroButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton2.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton2.ExtraData = null;
            this.prideroButton2.Focusable = true;
            this.prideroButton2.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton2, "prideroButton2");
            this.prideroButton2.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton2.GlassEffect = true;
            this.prideroButton2.ImageIndex = 0;
            this.prideroButton2.ImageList = null;
            this.prideroButton2.IsDefault = false;
            this.prideroButton2.IsTabButton = false;
            this.prideroButton2.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton2.Name = "prideroButton2";
            this.prideroButton2.RoundFactor = 0;
            this.prideroButton2.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton2.TextColor = System.Drawing.Color.White;
            this.prideroButton2.ToggleButton = false;
            this.prideroButton2.UseStyle = true;
            this.prideroButton2.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // prideroButton1
            // 
            this.prideroButton1.BackColor = System.Drawing.Color.Black;
            this.prideroButton1.BorderColor = System.Drawing.Color.Black;
            this.prideroButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton1.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton1.ExtraData = null;
            this.prideroButton1.Focusable = true;
            this.prideroButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.prideroButton1, "prideroButton1");
            this.prideroButton1.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton1.GlassEffect = true;
            this.prideroButton1.ImageIndex = 0;
            this.prideroButton1.ImageList = null;
            this.prideroButton1.IsDefault = false;
            this.prideroButton1.IsTabButton = false;
            this.prideroButton1.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton1.Name = "prideroButton1";
            this.prideroButton1.RoundFactor = 0;
            this.prideroButton1.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton1.TextColor = System.Drawing.Color.White;
            this.prideroButton1.ToggleButton = false;
            this.prideroButton1.UseStyle = true;
            this.prideroButton1.Click += new System.EventHandler(this.prideroButton3_Click);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.BackColor = System.Drawing.Color.Black;
            this.btnReset.BorderColor = System.Drawing.Color.Black;
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReset.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnReset.ExtraData = null;
            this.btnReset.Focusable = true;
            this.btnReset.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReset.ForeColor = System.Drawing.Color.Gray;
            this.btnReset.GlassEffect = true;
            this.btnReset.ImageIndex = 0;
            this.btnReset.ImageList = null;
            this.btnReset.IsDefault = false;
            this.btnReset.IsTabButton = false;
            this.btnReset.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReset.Name = "btnReset";
            this.btnReset.RoundFactor = 0;
            this.btnReset.ShadowColor = System.Drawing.Color.Black;
            this.btnReset.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnReset.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReset.TextColor = System.Drawing.Color.White;
            this.btnReset.ToggleButton = false;
            this.btnReset.UseStyle = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.Black;
            this.btnSearch.BorderColor = System.Drawing.Color.Black;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSearch.ExtraData = null;
            this.btnSearch.Focusable = true;
            this.btnSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSearch.ForeColor = System.Drawing.Color.Gray;
            this.btnSearch.GlassEffect = true;
            this.btnSearch.ImageIndex = 0;
            this.btnSearch.ImageList = null;
            this.btnSearch.IsDefault = false;
            this.btnSearch.IsTabButton = false;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RoundFactor = 0;
            this.btnSearch.ShadowColor = System.Drawing.Color.Black;
            this.btnSearch.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseStyle = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // CustomerList
            // 
            this.CustomerList.Controls.Add(this.DataGridView);
            resources.ApplyResources(this.CustomerList, "CustomerList");
            this.CustomerList.ForeColor = System.Drawing.Color.White;
            this.CustomerList.Name = "CustomerList";
            this.CustomerList.TabStop = false;
            // 
            // DataGridView
            // 
            this.DataGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView.AutoGenerateColumns = false;
            this.DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView.BackgroundColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DataGridView, "DataGridView");
            this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Description,
            this.Address,
            this.City,
            this.Country,
            this.State});
            this.DataGridView.DataSource = this.customersBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView.Name = "DataGridView";
            this.DataGridView.ReadOnly = true;
            this.DataGridView.RowHeadersVisible = false;
            this.DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
            this.DataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            resources.ApplyResources(this.Id, "Id");
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Name";
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Address.DataPropertyName = "Address";
            this.Address.FillWeight = 30F;
            resources.ApplyResources(this.Address, "Address");
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // City
            // 
            this.City.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.City.DataPropertyName = "City";
            this.City.FillWeight = 10F;
            resources.ApplyResources(this.City, "City");
            this.City.Name = "City";
            this.City.ReadOnly = true;
            // 
            // Country
            // 
            this.Country.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Country.DataPropertyName = "Country";
            this.Country.FillWeight = 10F;
            resources.ApplyResources(this.Country, "Country");
            this.Country.Name = "Country";
            this.Country.ReadOnly = true;
            // 
            // State
            // 
            this.State.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.State.DataPropertyName = "State";
            this.State.FillWeight = 10F;
            resources.ApplyResources(this.State, "State");
            this.State.Name = "State";
            this.State.ReadOnly = true;
            // 
            // customersBindingSource
            // 
            this.customersBindingSource.DataMember = "Customers";
            this.customersBindingSource.CurrentChanged += new System.EventHandler(this.customersBindingSource_CurrentChanged);
            // 
            // CustomerListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomerListPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.CustomerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Non-Public Methods


        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PrideroButton btnHome;
        private PrideroButton btnAdd;
        private PrideroButton btnDelete;
        private GroupBox CustomerList;
        private GroupBox FilterPanel;
        private PrideroButton btnCopy;
        private PrideroButton btnSearch;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Address;
        private DataGridViewTextBoxColumn City;
        private DataGridViewTextBoxColumn Country;
        private DataGridViewTextBoxColumn State;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox txtSrcCity;
        private Label label6;
        private TextBox txtSrcName;
        private Label label5;
        private PrideroButton btnReset;
        /// <summary>
        /// Public, unlike the other controls, so the grid can be reached from outside the panel.
        /// </summary>
        public DataGridView DataGridView;
        private PrideroButton prideroButton9;
        private PrideroButton prideroButton8;
        private PrideroButton prideroButton7;
        private PrideroButton prideroButton6;
        private PrideroButton prideroButton5;
        private PrideroButton prideroButton4;
        private PrideroButton prideroButton3;
        private PrideroButton prideroButton2;
        private PrideroButton prideroButton1;
        /// <summary>
        /// Its DataSource and Filter are replaced on every FilterList call.
        /// </summary>
        private BindingSource customersBindingSource;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel1;
        private Panel panel2;
    }
}
