using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Consolle
{
    /// <summary>
    /// Pagina di gestione delle consolle
    /// </summary>
    public partial class ConsollePanel : BasePanel
    {
        /// <summary>
        /// Controller della pagina
        /// </summary>
        private ConsolleModuleController controller;

        /// <summary>
        /// Costruttore
        /// </summary>
        public ConsollePanel()
        {
            InitializeComponent();
            // The controller needs the panel built by InitializeComponent before it can be
            // created.
            controller = new ConsolleModuleController(this);

            consolleMenu.Renderer = new Pridero.Windows.Controls.PrideroToolStripRenderer();

            // The group panel's controller is linked here, before LoadData passes this controller
            // back to the group panel.
            controller.CurrentGroupConstroller = consolleDeviceGroupPanel1.Controller;
        }

        /// <summary>
        /// Caricamento delle informazioni
        /// </summary>
        public void LoadData()
        {
            controller.Load();
            consolleDeviceGroupPanel1.LoadData(controller);
            // The last file is loaded after the group panel has been filled, so the layout it
            // restores goes onto existing groups.
            controller.LoadLastFile();
        }

        /// <summary>
        /// Carica i dati nella finestra
        /// </summary>
        public override bool ExecutePush()
        {
            base.ExecutePush();
            lblName.Text = controller.Consolle.Name;

            bringToFrontOnEvent.Checked = controller.Consolle.BringToFrontOnEvent;
            // This option is always read from and written to the first profile, not the current
            // one.
            autoLoadConsolle.Checked = GetApplicationData.Settings.Profiles[0].AutoLoadConsolleFile;
            return true;
        }

        /// <summary>
        /// Salvataggio delle informazioni
        /// </summary>
        public override bool ExecutePull()
        {
            base.ExecutePull();
            controller.Consolle.Name = lblName.Text;
            controller.Consolle.BringToFrontOnEvent = bringToFrontOnEvent.Checked;
            return true;
        }

        /// <summary>
        /// Torna alla pagina precedente
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Timer per aggiornamento consolle
        /// </summary>
        private void ConsolleTimer_Tick(object sender, EventArgs e)
        {
            consolleDeviceGroupPanel1.TimerTick();
        }

        /// <summary>
        /// Caricamento della consolle da file
        /// </summary>
        private void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opzioni del menu filtro
        /// </summary>
        private void consolleMenu_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Evente cliccando sul bottone file
        /// </summary>
        private void btnFilter_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle menubounds = consolleMenu.Bounds;

            Point location = new Point();
            // The menu is placed at the right edge of the form, with its bottom against the bottom
            // of MainPanel. Math.Abs stops a negative X when the menu is wider than the form.
            location.X = Convert.ToInt32(Math.Abs(this.ParentForm.ClientRectangle.Width - menubounds.Width));
            location.Y = this.MainPanel.Height - menubounds.Height;
            consolleMenu.Show(this.MainPanel, location, ToolStripDropDownDirection.Default);
        }

        /// <summary>
        /// Evento salvataggio della consolle
        /// </summary>
        private void saveToFile_Click(object sender, EventArgs e)
        {
               
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                controller.SaveToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Evento caricamento della consolle
        /// </summary>
        private void loadFromFile_Click(object sender, EventArgs e)
        {
               
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                controller.LoadFromFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Evento per il cambio dell'opzione mostra consollo in primo piano
        /// </summary>
        private void bringToFrontOnEvent_CheckStateChanged(object sender, EventArgs e)
        {
            // The change is saved at once, not only on ExecutePull, so a closed panel keeps the
            // option.
            controller.Consolle.BringToFrontOnEvent = bringToFrontOnEvent.Checked;
        }

        /// <summary>
        /// Evento per il cambio dell'opzione caricamento automatico della consolle
        /// </summary>
        private void autoLoadConsolle_CheckStateChanged(object sender, EventArgs e)
        {
            GetApplicationData.Settings.Profiles[0].AutoLoadConsolleFile = autoLoadConsolle.Checked;
        }

    }
}
