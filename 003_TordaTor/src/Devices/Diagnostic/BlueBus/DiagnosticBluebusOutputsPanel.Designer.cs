namespace TordaTor.Devices.Diagnostic.BlueBus
{
    partial class DiagnosticBluebusOutputsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticBluebusOutputsPanel));
            this.grpSlave = new System.Windows.Forms.GroupBox();
            this.pnlOthers = new System.Windows.Forms.TableLayoutPanel();
            this.devSlaveOutput = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.devSlaveInput = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.grpSemaphore = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.devSemaforo2 = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.devSemaforo1 = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.grpOthers = new System.Windows.Forms.GroupBox();
            this.pnlOthres = new System.Windows.Forms.TableLayoutPanel();
            this.devBuzzer = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.devLuceCortesia = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.devVentosa = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.devSerratura = new TordaTor.Devices.Diagnostic.BlueBus.DeviceStatusControl();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.grpSlave.SuspendLayout();
            this.pnlOthers.SuspendLayout();
            this.grpSemaphore.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpOthers.SuspendLayout();
            this.pnlOthres.SuspendLayout();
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
            this.MainPanel.Controls.Add(this.grpSemaphore);
            this.MainPanel.Controls.Add(this.grpSlave);
            this.MainPanel.Controls.Add(this.grpOthers);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // grpSlave
            // 
            this.grpSlave.Controls.Add(this.pnlOthers);
            resources.ApplyResources(this.grpSlave, "grpSlave");
            this.grpSlave.ForeColor = System.Drawing.Color.White;
            this.grpSlave.Name = "grpSlave";
            this.grpSlave.TabStop = false;
            // 
            // pnlOthers
            // 
            resources.ApplyResources(this.pnlOthers, "pnlOthers");
            this.pnlOthers.Controls.Add(this.devSlaveOutput, 0, 0);
            this.pnlOthers.Controls.Add(this.devSlaveInput, 1, 0);
            this.pnlOthers.Name = "pnlOthers";
            // 
            // devSlaveOutput
            // 
            resources.ApplyResources(this.devSlaveOutput, "devSlaveOutput");
            this.devSlaveOutput.BackColor = System.Drawing.Color.Black;
            this.devSlaveOutput.DeviceImage = null;
            this.devSlaveOutput.DeviceStatus = "Assente";
            this.devSlaveOutput.Name = "devSlaveOutput";
            // 
            // devSlaveInput
            // 
            resources.ApplyResources(this.devSlaveInput, "devSlaveInput");
            this.devSlaveInput.BackColor = System.Drawing.Color.Black;
            this.devSlaveInput.DeviceImage = null;
            this.devSlaveInput.DeviceStatus = "Assente";
            this.devSlaveInput.Name = "devSlaveInput";
            // 
            // grpSemaphore
            // 
            this.grpSemaphore.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.grpSemaphore, "grpSemaphore");
            this.grpSemaphore.ForeColor = System.Drawing.Color.White;
            this.grpSemaphore.Name = "grpSemaphore";
            this.grpSemaphore.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.devSemaforo2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.devSemaforo1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // devSemaforo2
            // 
            resources.ApplyResources(this.devSemaforo2, "devSemaforo2");
            this.devSemaforo2.BackColor = System.Drawing.Color.Black;
            this.devSemaforo2.DeviceImage = null;
            this.devSemaforo2.DeviceStatus = "Assente";
            this.devSemaforo2.Name = "devSemaforo2";
            // 
            // devSemaforo1
            // 
            resources.ApplyResources(this.devSemaforo1, "devSemaforo1");
            this.devSemaforo1.BackColor = System.Drawing.Color.Black;
            this.devSemaforo1.DeviceImage = null;
            this.devSemaforo1.DeviceStatus = "Assente";
            this.devSemaforo1.Name = "devSemaforo1";
            // 
            // grpOthers
            // 
            this.grpOthers.Controls.Add(this.pnlOthres);
            resources.ApplyResources(this.grpOthers, "grpOthers");
            this.grpOthers.ForeColor = System.Drawing.Color.White;
            this.grpOthers.Name = "grpOthers";
            this.grpOthers.TabStop = false;
            // 
            // pnlOthres
            // 
            resources.ApplyResources(this.pnlOthres, "pnlOthres");
            this.pnlOthres.Controls.Add(this.devBuzzer, 0, 0);
            this.pnlOthres.Controls.Add(this.devLuceCortesia, 1, 0);
            this.pnlOthres.Controls.Add(this.devVentosa, 2, 0);
            this.pnlOthres.Controls.Add(this.devSerratura, 3, 0);
            this.pnlOthres.Name = "pnlOthres";
            // 
            // devBuzzer
            // 
            resources.ApplyResources(this.devBuzzer, "devBuzzer");
            this.devBuzzer.BackColor = System.Drawing.Color.Black;
            this.devBuzzer.DeviceImage = null;
            this.devBuzzer.DeviceStatus = "Assente";
            this.devBuzzer.Name = "devBuzzer";
            // 
            // devLuceCortesia
            // 
            resources.ApplyResources(this.devLuceCortesia, "devLuceCortesia");
            this.devLuceCortesia.BackColor = System.Drawing.Color.Black;
            this.devLuceCortesia.DeviceImage = null;
            this.devLuceCortesia.DeviceStatus = "Assente";
            this.devLuceCortesia.Name = "devLuceCortesia";
            // 
            // devVentosa
            // 
            resources.ApplyResources(this.devVentosa, "devVentosa");
            this.devVentosa.BackColor = System.Drawing.Color.Black;
            this.devVentosa.DeviceImage = null;
            this.devVentosa.DeviceStatus = "Assente";
            this.devVentosa.Name = "devVentosa";
            // 
            // devSerratura
            // 
            resources.ApplyResources(this.devSerratura, "devSerratura");
            this.devSerratura.BackColor = System.Drawing.Color.Black;
            this.devSerratura.DeviceImage = null;
            this.devSerratura.DeviceStatus = "Assente";
            this.devSerratura.Name = "devSerratura";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticBluebusOutputsPanel";
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.grpSlave.ResumeLayout(false);
            this.pnlOthers.ResumeLayout(false);
            this.grpSemaphore.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.grpOthers.ResumeLayout(false);
            this.pnlOthres.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSlave;
        private System.Windows.Forms.TableLayoutPanel pnlOthers;
        private DeviceStatusControl devSlaveOutput;
        private System.Windows.Forms.GroupBox grpSemaphore;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox grpOthers;
        private System.Windows.Forms.TableLayoutPanel pnlOthres;
        private DeviceStatusControl devLuceCortesia;
        private DeviceStatusControl devBuzzer;
        private DeviceStatusControl devVentosa;
        private DeviceStatusControl devSerratura;
        private DeviceStatusControl devSlaveInput;
        private DeviceStatusControl devSemaforo2;
        private DeviceStatusControl devSemaforo1;
    }
}
