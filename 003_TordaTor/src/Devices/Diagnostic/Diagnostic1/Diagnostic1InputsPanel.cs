/*
 * Fills a two-column list with the state of each control unit input, read from the model of a
 * Diagnostic1Controller that the panel owns. LoadData gives the controller its function and loads.
 * RefreshData loads again and reuses the function that LoadData set. ExecutePush clears the list
 * and rebuilds every row from the model. Each row pairs a fixed label with a text chosen from a
 * presence flag and a value, so an input the unit does not report reads as not managed instead of
 * off.
 */
using System.Windows.Forms;
using TordaTor.Common;

namespace TordaTor.Devices.Diagnostic.Diagnostic1
{
    /// <summary>
    /// Diagnostic 1 view of the control unit's inputs: terminals, keys, limit switches, encoders,
    /// radio and serial channels. An input the unit does not report is shown as not managed.
    /// </summary>
    public partial class Diagnostic1InputsPanel : BasePanel, IDiagnosticDetailPanel
    {
        /// <summary>
        /// ExecutePush reads this controller's D1Model; the panel creates its own instance rather
        /// than sharing one.
        /// </summary>
        private Diagnostic1Controller controller;

        public Diagnostic1InputsPanel()
        {
            InitializeComponent();
            // The controller is created after InitializeComponent, so the list view already exists
            // when the controller receives this panel.
            this.controller = new Diagnostic1Controller(this);
        }

        #region IDiagnosticDetailPanel

        /// <summary>
        /// The panel serves as its own detail view for the host.
        /// </summary>
        public BasePanel GetPanel
        {
            get { return this; }
        }

        public BaseController GetController
        {
            get { return this.controller; }
        }

        /// <summary>
        /// Setting the function reads which inputs the unit reports and its fault list, so it
        /// comes before Load.
        /// </summary>
        public void LoadData(DiagnosticModuleController moduleController)
        {
            this.controller.Function = moduleController.Diagnostic1Function;
            this.controller.Load();
        }

        public void RefreshData()
        {
            // Loads again with the function set by LoadData; it does not set a function itself.
            this.controller.Load();
        }

        #endregion

        /// <summary>
        /// Clear comes first so a repeated push replaces the rows instead of appending to them.
        /// BeginUpdate and EndUpdate hold back repainting until every row is in. Rows appear in
        /// this fixed order, one per input, and the method always returns true.
        /// </summary>
        public override bool ExecutePush()
        {
            Diagnostic1Model model = this.controller.D1Model;

            this.lsvValues.BeginUpdate();
            this.lsvValues.Items.Clear();

            AddValue("Ingresso 1", model.IsIngresso1, model.Ingresso1);
            AddValue("Ingresso 2", model.IsIngresso2, model.Ingresso2);
            AddValue("Ingresso 3", model.IsIngresso3, model.Ingresso3);
            AddValue("Ingresso ALT", model.IsIngressoAlt, model.IngressoAlt);
            AddValue("Ingresso Loop 1", model.IsIngressoLoop1, model.IngressoLoop1);
            AddValue("Ingresso Loop 2", model.IsIngressoLoop2, model.IngressoLoop2);
            AddValue("Tasto 1", model.IsTasto1, model.Tasto1);
            AddValue("Tasto 2", model.IsTasto2, model.Tasto2);
            AddValue("Tasto 3", model.IsTasto3, model.Tasto3);
            AddValue("Tasto stato direzione", model.IsTastoStatoDirezione, model.TastoStatoDirezione);
            AddValue("Selettore motore", model.IsSelettoreMotore, model.TastoSelettoreMotore);
            AddValue("Sblocco motore 1", model.IsTastoIngressoSbloccoMot1, model.TastoIngressoSbloccoMot1);
            AddValue("Sblocco motore 2", model.IsTastoIngressoSbloccoMot2, model.TastoIngressoSbloccoMot2);
            AddValue("FCA motore 1", model.IsTastoFcaM1, model.TastoFcaM1);
            AddValue("FCC motore 1", model.IsTastoFccM1, model.TastoFccM1);
            AddValue("FCA motore 2", model.IsTastoFcaM2, model.TastoFcaM2);
            AddValue("FCC motore 2", model.IsTastoFccM2, model.TastoFccM2);
            AddValue("Extracorsa basso motore 1", model.IsExtraCorsaBassoM1, model.ExtraCorsaBassoM1);
            AddValue("Extracorsa alto motore 1", model.IsExtraCorsaAltoM1, model.ExtraCorsaAltoM1);
            AddValue("Extracorsa basso motore 2", model.IsExtraCorsaBassoM2, model.ExtraCorsaBassoM2);
            AddValue("Extracorsa alto motore 2", model.IsExtraCorsaAltoM2, model.ExtraCorsaAltoM2);
            AddValue("Encoder assoluto motore 1", model.IsEncoderAssolutoM1, model.EncoderAssolutoM1);
            AddValue("Encoder assoluto motore 2", model.IsEncoderAssolutoM2, model.EncoderAssolutoM2);
            AddValue("Ingresso encoder motore 1", model.IsEncoderIngressoM1, model.EncoderIngressoM1);
            AddValue("Ingresso encoder motore 2", model.IsEncoderIngressoM2, model.EncoderIngressoM2);
            AddValue("Radio canale 1", model.IsIngRadioCh1, model.IngRadioCh1);
            AddValue("Radio canale 2", model.IsIngRadioCh2, model.IngRadioCh2);
            AddValue("Radio canale 3", model.IsIngRadioCh3, model.IngRadioCh3);
            AddValue("Radio canale 4", model.IsIngRadioCh4, model.IngRadioCh4);
            // Serial mode 1 has four channel flags but only one row: if any flag is set, the
            // model's combined text is shown; if none is set, the row reads not managed.
            if (model.IsIngSerialeModo1Ch1 || model.IsIngSerialeModo1Ch2 || model.IsIngSerialeModo1Ch3 || model.IsIngSerialeModo1Ch4)
            {
                AddValue("Ingresso seriale modo 1", model.IngressoSerialeMod1ToString());
            }
            else
            {
                AddValue("Ingresso seriale modo 1", Diagnostic1Resources.not_managed);
            }
            // The serial mode 2 text comes straight from the model property, with no presence flag
            // checked here.
            AddValue("Ingresso seriale modo 2", model.IngressoSerialeMod2ToString);

            this.lsvValues.EndUpdate();
            return true;
        }

        /// <summary>
        /// Maps a presence flag and a state to a text. An absent input reads not managed whatever
        /// its value, so (false, true) still gives not managed; (true, true) gives enabled and
        /// (true, false) gives disabled.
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
        /// Adds one row, with the label in the first column and the text as the sub-item under the
        /// second column.
        /// </summary>
        private void AddValue(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            this.lsvValues.Items.Add(item);
        }
    }
}
