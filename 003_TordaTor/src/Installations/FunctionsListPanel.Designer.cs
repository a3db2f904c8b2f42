namespace TordaTor.Installations
{
    partial class FunctionsListPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FunctionsMenu = new Pridero.Windows.Controls.PrideroMenuControl();
            this.btnScrollBack = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollUp = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollDown = new Pridero.Windows.Controls.PrideroButton();
            this.btnOk = new Pridero.Windows.Controls.PrideroButton();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.btnOk);
            this.FooterPanel.Controls.Add(this.btnScrollDown);
            this.FooterPanel.Controls.Add(this.btnScrollUp);
            this.FooterPanel.Controls.Add(this.btnScrollBack);
            // 
            // Header
            // 
            this.Header.Visible = false;
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.FunctionsMenu);
            // 
            // FunctionsMenu
            // 
            this.FunctionsMenu.BackButton = this.btnScrollBack;
            this.FunctionsMenu.BackColor = System.Drawing.Color.Black;
            this.FunctionsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FunctionsMenu.DownButton = this.btnScrollDown;
            this.FunctionsMenu.ForeColor = System.Drawing.Color.White;
            this.FunctionsMenu.GlassEffect = true;
            this.FunctionsMenu.HeaderHeight = 16;
            this.FunctionsMenu.Name = "FunctionsMenu";
            this.FunctionsMenu.NavigateAfterClick = true;
            this.FunctionsMenu.OKButton = this.btnOk;
            this.FunctionsMenu.SelectedItemColor = System.Drawing.Color.DimGray;
            this.FunctionsMenu.SelectedItemFadeFill = true;
            this.FunctionsMenu.SelectedItemTextColor = System.Drawing.Color.White;
            this.FunctionsMenu.SelectionShapeType = Pridero.Windows.Controls.SelectionShapeTypeEnum.TripleArrow;
            this.FunctionsMenu.ShowHeader = true;
            this.FunctionsMenu.TextAlignment = System.Drawing.StringAlignment.Near;
            this.FunctionsMenu.UpButton = this.btnScrollUp;
            this.FunctionsMenu.UseStyle = false;
            this.FunctionsMenu.ClickIcon += new Pridero.Windows.Controls.PrideroMenuControl.ClickIconEventHandler(this.FunctionsMenu_ClickIcon);
            this.FunctionsMenu.ClickItem += new Pridero.Windows.Controls.PrideroMenuBaseControl.ClickItemHandler(this.FunctionsMenu_ClickItem);
            // 
            // btnScrollBack
            // 
            this.btnScrollBack.BackColor = System.Drawing.Color.Black;
            this.btnScrollBack.BorderColor = System.Drawing.Color.Black;
            this.btnScrollBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScrollBack.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollBack.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollBack.GlassEffect = true;
            this.btnScrollBack.Name = "btnScrollBack";
            this.btnScrollBack.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Back;
            this.btnScrollBack.Size = new System.Drawing.Size(60, 40);
            this.btnScrollBack.TextColor = System.Drawing.Color.White;
            this.btnScrollBack.UseStyle = true;
            this.btnScrollBack.Click += new System.EventHandler(this.btnScrollBack_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.BackColor = System.Drawing.Color.Black;
            this.btnScrollUp.BorderColor = System.Drawing.Color.Black;
            this.btnScrollUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScrollUp.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollUp.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollUp.GlassEffect = true;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowUp;
            this.btnScrollUp.Size = new System.Drawing.Size(60, 40);
            this.btnScrollUp.TextColor = System.Drawing.Color.White;
            this.btnScrollUp.UseStyle = true;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.BackColor = System.Drawing.Color.Black;
            this.btnScrollDown.BorderColor = System.Drawing.Color.Black;
            this.btnScrollDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScrollDown.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollDown.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollDown.GlassEffect = true;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowDown;
            this.btnScrollDown.Size = new System.Drawing.Size(60, 40);
            this.btnScrollDown.TextColor = System.Drawing.Color.White;
            this.btnScrollDown.UseStyle = true;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Black;
            this.btnOk.BorderColor = System.Drawing.Color.Black;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOk.ForeColor = System.Drawing.Color.Gray;
            this.btnOk.GlassEffect = true;
            this.btnOk.Name = "btnOk";
            this.btnOk.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnOk.Size = new System.Drawing.Size(80, 40);
            this.btnOk.Text = "OK";
            this.btnOk.TextColor = System.Drawing.Color.White;
            this.btnOk.UseStyle = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FunctionsListPanel
            // 
            this.Name = "FunctionsListPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Pridero.Windows.Controls.PrideroMenuControl FunctionsMenu;
        private Pridero.Windows.Controls.PrideroButton btnScrollBack;
        private Pridero.Windows.Controls.PrideroButton btnScrollUp;
        private Pridero.Windows.Controls.PrideroButton btnScrollDown;
        private Pridero.Windows.Controls.PrideroButton btnOk;
    }
}
