/*
 * Fills a two-column list with the control unit's numeric readings, taken from the model of a
 * Diagnostic2Controller that the panel owns. LoadData gives the controller the module controller
 * and the function, then loads. RefreshData loads again with what LoadData set, and ExecutePush
 * clears the list and rebuilds every row. Each value is formatted with its unit first and replaced
 * by the not-managed text when its presence flag is off. The controller converts motor positions
 * to percentages.
 */
using System.Windows.Forms;
using TordaTor.Common;
using TordaTor.Devices.Diagnostic.Diagnostic1;

namespace TordaTor.Devices.Diagnostic.Diagnostic2
{
    /// <summary>
    /// Diagnostic 2 view of the control unit: work and pause times, currents, voltages, torque,
    /// speed, temperature, motor positions and the manoeuvre limiter. A reading the unit does not
    /// report is shown as not managed.
    /// </summary>
    public partial class Diagnostic2Panel : BasePanel, IDiagnosticDetailPanel
    {
        /// <summary>
        /// Holds the module controller and function that LoadData passes in; ExecutePush reads its
        /// D2Model.
        /// </summary>
        private Diagnostic2Controller controller;

        public Diagnostic2Panel()
        {
            InitializeComponent();
            this.controller = new Diagnostic2Controller(this);
        }

        #region IDiagnosticDetailPanel

        public BasePanel GetPanel
        {
            get { return this; }
        }

        public BaseController GetController
        {
            get { return this.controller; }
        }

        /// <summary>
        /// The module controller comes first: it gives the encoder depths that the positions are
        /// shown against.
        /// </summary>
        public void LoadData(DiagnosticModuleController moduleController)
        {
            this.controller.ModuleController = moduleController;
            // The function is taken from the module controller's Diagnostic2 function and set
            // before Load.
            this.controller.Function = moduleController.Diagnostic2Function;
            this.controller.Load();
        }

        public void RefreshData()
        {
            // Reuses the module controller and function that LoadData set.
            this.controller.Load();
        }

        #endregion

        /// <summary>
        /// Clearing before adding makes each push replace all rows, with repainting held back until
        /// EndUpdate. The method always returns true.
        /// </summary>
        public override bool ExecutePush()
        {
            Diagnostic2Model model = this.controller.D2Model;

            this.lsvValues.BeginUpdate();
            this.lsvValues.Items.Clear();

            AddValue("Tempo lavoro", model.IsTempoLavoro, model.TempoLavoro + " s");
            AddValue("Tempo pausa", model.IsTempoPausa, model.TempoPausa + " s");
            AddValue("Luce di cortesia", model.IsLuceCortesia, model.LuceCortesia + " s");
            // The "0.0" format keeps one decimal in the current culture, so 12.34 becomes "12.3
            // %".
            AddValue("Corrente media BUS", model.IsCorrenteMediaBus, model.CorrenteMediaBus.ToString("0.0") + " %");
            AddValue("Tensione servizi", model.IsTensioneServizi, model.TensioneServizi + " V");
            AddValue("Coppia motore 1", model.IsCoppiaApplicataMotore1, model.CoppiaApplicataMotore1.ToString("0.0") + " %");
            AddValue("Coppia motore 2", model.IsCoppiaApplicataMotore2, model.CoppiaApplicataMotore2.ToString("0.0") + " %");
            AddValue("Tensione motore 1", model.IsTensioneApplicataMotore1, model.TensioneApplicataMotore1.ToString("0.0") + " %");
            AddValue("Tensione motore 2", model.IsTensioneApplicataMotore2, model.TensioneApplicataMotore2.ToString("0.0") + " %");
            AddValue("Velocità motore 1", model.IsVelocitaMotore1, model.VelocitaMotore1.ToString("0.0") + " %");
            AddValue("Velocità motore 2", model.IsVelocitaMotore2, model.VelocitaMotore2.ToString("0.0") + " %");
            AddValue("Temperatura", model.IsTemperatura, model.Temperatura + " °C");
            // Positions are shown between the closure (0 %) and aperture (100 %) depths.
            if (model.IsPosizioneMotore1)
            {
                // Index 0 tells the controller to compute motor 1's percentage; motor 2 below
                // passes 1.
                AddValue("Posizione motore 1", this.controller.GetPositionPercentage(0, model.PosizioneMotore1).ToString("0.0") + " %");
            }
            else
            {
                AddValue("Posizione motore 1", Diagnostic1Resources.not_managed);
            }
            if (model.IsPosizioneMotore2)
            {
                AddValue("Posizione motore 2", this.controller.GetPositionPercentage(1, model.PosizioneMotore2).ToString("0.0") + " %");
            }
            else
            {
                AddValue("Posizione motore 2", Diagnostic1Resources.not_managed);
            }
            // Both models name the limiter states alike, so the Diagnostic 1 texts serve here.
            AddValue("Limitatore di manovra", model.IsStatoLimitatoreManovra,
                Diagnostic1Resources.ResourceManager.GetString("StatoLimitatoreManovra_" + model.StatoLimitatoreManovra.ToString()));

            this.lsvValues.EndUpdate();
            return true;
        }

        /// <summary>
        /// The caller builds the value text before this check, so formatting and the resource
        /// lookup run even for an absent reading and only the shown text changes. For example,
        /// (false, "30 s") shows not managed.
        /// </summary>
        private void AddValue(string name, bool isPresent, string value)
        {
            AddValue(name, isPresent ? value : Diagnostic1Resources.not_managed);
        }

        /// <summary>
        /// Adds one row, with the label first and the text as the second-column sub-item.
        /// </summary>
        private void AddValue(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            this.lsvValues.Items.Add(item);
        }
    }
}
