namespace TordaTor.Devices.Functions.Radio
{
    partial class MemoryClearPanel
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryClearPanel));
            this.rbCodes = new System.Windows.Forms.RadioButton();
            this.rbCodesKeys = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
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
            this.MainPanel.Controls.Add(this.rbAll);
            this.MainPanel.Controls.Add(this.rbCodesKeys);
            this.MainPanel.Controls.Add(this.rbCodes);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // rbCodes
            // 
            resources.ApplyResources(this.rbCodes, "rbCodes");
            this.rbCodes.ForeColor = System.Drawing.Color.White;
            this.rbCodes.Name = "rbCodes";
            this.rbCodes.TabStop = true;
            this.rbCodes.UseVisualStyleBackColor = true;
            // 
            // rbCodesKeys
            // 
            resources.ApplyResources(this.rbCodesKeys, "rbCodesKeys");
            this.rbCodesKeys.ForeColor = System.Drawing.Color.White;
            this.rbCodesKeys.Name = "rbCodesKeys";
            this.rbCodesKeys.TabStop = true;
            this.rbCodesKeys.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.ForeColor = System.Drawing.Color.White;
            this.rbAll.Name = "rbAll";
            this.rbAll.TabStop = true;
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // MemoryClearPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MemoryClearPanel";
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbCodesKeys;
        private System.Windows.Forms.RadioButton rbCodes;
    }
}
