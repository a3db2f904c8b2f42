/*
 * Fills a two-column list with the control unit's output and state readings, taken from the model
 * of a Diagnostic1Controller that the panel owns. LoadData gives the controller its function and
 * loads, RefreshData loads again with that function, and ExecutePush clears and rebuilds all rows.
 * Boolean readings go through a presence-flag helper, enumerated readings map to resource texts,
 * and the fault list adds one row per entry. The number of rows therefore changes with the faults
 * reported.
 */
using System.Windows.Forms;
using TordaTor.Common;

namespace TordaTor.Devices.Diagnostic.Diagnostic1
{
    /// <summary>
    /// Diagnostic 1 view of the control unit's outputs and state: terminals, stop input type,
    /// supply, memory errors, manoeuvre limiter and the fault list.
    /// </summary>
    public partial class Diagnostic1OutputsPanel : BasePanel, IDiagnosticDetailPanel
    {
        /// <summary>
        /// This controller is separate from the inputs panel's controller, even though both are of
        /// the same type; ExecutePush reads its D1Model.
        /// </summary>
        private Diagnostic1Controller controller;

        public Diagnostic1OutputsPanel()
        {
            InitializeComponent();
            // The controller is created after InitializeComponent and receives this panel.
            this.controller = new Diagnostic1Controller(this);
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

        public void LoadData(DiagnosticModuleController moduleController)
        {
            // The function comes from the module controller and must be set before Load.
            // RefreshData later relies on the function set here.
            this.controller.Function = moduleController.Diagnostic1Function;
            this.controller.Load();
        }

        public void RefreshData()
        {
            this.controller.Load();
        }

        #endregion

        /// <summary>
        /// Clearing first makes each push replace the previous rows. BeginUpdate and EndUpdate
        /// defer repainting until the last row is added, and the method returns true in every case.
        /// </summary>
        public override bool ExecutePush()
        {
            Diagnostic1Model model = this.controller.D1Model;

            this.lsvValues.BeginUpdate();
            this.lsvValues.Items.Clear();

            AddValue("Uscita motore 1", model.IsStatoMorsettiUscitaMot1, model.StatoMorsettiUscitaMot1);
            AddValue("Uscita motore 2", model.IsStatoMorsettiUscitaMot2, model.StatoMorsettiUscitaMot2);
            AddValue("Uscita 1", model.IsStatoMorsettiOut1, model.StatoMorsettiOut1);
            AddValue("Uscita 2", model.IsStatoMorsettiOut2, model.StatoMorsettiOut2);
            AddValue("Uscita 3", model.IsStatoMorsettiOut3, model.StatoMorsettiOut3);
            AddValue("Uscita ventola", model.IsStatoMorsettiUscitaVentola, model.StatoMorsettiUscitaVentola);
            // The ALT state is shown as the model's text, with no presence flag checked.
            AddValue("Stato ALT", model.StatoAltCorrenteToString);

            // A three-way choice: if the flag is off, the row reads not managed; hz50 gives the 50
            // Hz text; any other frequency value falls through to the 60 Hz text.
            if (!model.IsDatiGenFreqRete)
            {
                AddValue("Frequenza di rete", Diagnostic1Resources.not_managed);
            }
            else if (model.DatiGenFreqRete == Diagnostic1Model.FrequenzaReteEnum.hz50)
            {
                AddValue("Frequenza di rete", Diagnostic1Resources.DatiGenFreqRete50);
            }
            else
            {
                AddValue("Frequenza di rete", Diagnostic1Resources.DatiGenFreqRete60);
            }
            // Follows the same pattern: Rete gives the mains text, and any other supply value
            // gives the battery text.
            if (!model.IsDatiGenAlimentazione)
            {
                AddValue("Alimentazione", Diagnostic1Resources.not_managed);
            }
            else if (model.DatiGenAlimentazione == Diagnostic1Model.Alimentazione.Rete)
            {
                AddValue("Alimentazione", Diagnostic1Resources.DatiGenAlimentazioneRete);
            }
            else
            {
                AddValue("Alimentazione", Diagnostic1Resources.DatiGenAlimentazioneBatteria);
            }
            AddValue("Stand-by", model.IsDatiGenStandByOn, model.DatiGenStandByOn);
            AddValue("Riscaldamento motore", model.IsDatiGenRiscaldamentoMotore, model.DatiGenRiscaldamentoMotore);
            AddValue("Centrale in termica", model.IsDatiGenCentraleInTermica, model.DatiGenCentraleInTermica);
            AddValue("Recupero foto", model.IsAttivazioneCmdFoto, model.AttivazioneCmdFoto);
            AddValue("Allarme sovraccarico lampeggiante", model.IsAllarme1SovraccaricoLampeggiante, model.Allarme1SovraccaricoLampeggiante);

            // For each memory error, a true value is shown with the enabled text and a false value
            // with the disabled text.
            AddValue("Errore memoria mappatura motore 1", model.IsMemoriaErroreMappM1, model.MemoriaErroreMappM1);
            AddValue("Errore memoria mappatura motore 2", model.IsMemoriaErroreMappM2, model.MemoriaErroreMappM2);
            AddValue("Errore memoria regolazioni", model.IsMemoriaErroreRegolazioni, model.MemoriaErroreRegolazioni);
            AddValue("Errore memoria funzioni", model.IsMemoriaErroreFunzioni, model.MemoriaErroreFunzioni);
            AddValue("Errore memoria ALT", model.IsMemoriaErroreAlt, model.MemoriaErroreAlt);
            AddValue("Errore memoria BlueBUS", model.IsMemoriaErroreBlueBus, model.MemoriaErroreBlueBus);
            AddValue("Errore memoria quote", model.IsMemoriaErroreQuote, model.MemoriaErroreQuote);

            // When the flag is off, the row reads not managed and the resources are not looked up.
            if (model.IsStatoLimitatoreManovra)
            {
                // The key is built from the state's name, e.g. "StatoLimitatoreManovra_Soglia1".
                AddValue("Limitatore di manovra", Diagnostic1Resources.ResourceManager.GetString("StatoLimitatoreManovra_" + model.StatoLimitatoreManovra.ToString()));
            }
            else
            {
                AddValue("Limitatore di manovra", Diagnostic1Resources.not_managed);
            }

            // A null list is skipped and an empty list adds nothing. Otherwise each entry becomes
            // its own row labelled Anomalia, placed after all the fixed rows.
            if (model.AnomaliesToString != null)
            {
                foreach (string anomaly in model.AnomaliesToString)
                {
                    AddValue("Anomalia", anomaly);
                }
            }

            this.lsvValues.EndUpdate();
            return true;
        }

        /// <summary>
        /// An absent reading gives not managed whatever its value; a present one gives enabled for
        /// true and disabled for false, so (true, false) reads disabled.
        /// </summary>
        private void AddValue(string name, bool isPresent, bool value)
        {
            if (!isPresent)
            {
                AddValue(name, Diagnostic1Resources.not_managed);
            }
            else if (value)
            {
                AddValue(name, Diagnostic1Resources.enabled);
            }
            else
            {
                AddValue(name, Diagnostic1Resources.disabled);
            }
        }

        /// <summary>
        /// Adds one row, with the label in the first column and the text as the sub-item shown
        /// under the second column.
        /// </summary>
        private void AddValue(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            this.lsvValues.Items.Add(item);
        }
    }
}
