namespace TordaTor.Devices.Diagnostic.Diagnostic2
{
    partial class Diagnostic2Panel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lsvValues = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleLbl
            // 
            this.TitleLbl.Text = "Diagnostica 2";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.lsvValues);
            // 
            // lsvValues
            // 
            this.lsvValues.BackColor = System.Drawing.Color.Black;
            this.lsvValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue});
            this.lsvValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvValues.ForeColor = System.Drawing.Color.White;
            this.lsvValues.FullRowSelect = true;
            this.lsvValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvValues.MultiSelect = false;
            this.lsvValues.Name = "lsvValues";
            this.lsvValues.TabIndex = 0;
            this.lsvValues.UseCompatibleStateImageBehavior = false;
            this.lsvValues.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Parametro";
            this.colName.Width = 260;
            // 
            // colValue
            // 
            this.colValue.Text = "Valore";
            this.colValue.Width = 380;
            // 
            // Diagnostic2Panel
            // 
            this.Name = "Diagnostic2Panel";
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lsvValues;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
    }
}
