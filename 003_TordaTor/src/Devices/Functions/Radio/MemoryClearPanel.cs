/*
 * Lets the user pick one of three memory clear options with radio buttons and keeps them in step
 * with a MemoryClearController. InitController creates that controller and also keeps a typed
 * reference to it beside the base helper. The constructor then calls Load. ExecutePush copies the
 * controller's three flags onto the buttons, and ExecutePull copies the buttons' states back.
 */
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions.Radio
{
    /// <summary>
    /// Panel for Clear Keys and Codes
    /// </summary>
    public partial class MemoryClearPanel : BaseClearFunctionPanel
    {
        protected MemoryClearController clearController;

        public MemoryClearPanel()
        {
            InitializeComponent();
        }

        public MemoryClearPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(moduleController, function)
        {
            InitializeComponent();
            // Load runs last, after both this panel's and the base panel's controls have been
            // created.
            this.helper.Load();
        }

        /// <summary>
        /// This runs from the base constructor; clearController has no initializer, so the value
        /// stored here survives into this class's constructor body.
        /// </summary>
        protected override BaseClearFunctionController InitController(DeviceModuleController moduleController, DMPMenuFunction function)
        {
            this.clearController = new MemoryClearController(moduleController, this, function);
            return this.clearController;
        }

        public override bool ExecutePush()
        {
            // All three buttons sit in MainPanel, so checking one unchecks the others; if several
            // flags are true, the last one assigned wins.
            rbCodes.Checked = this.clearController.FormatCodes;
            rbCodesKeys.Checked = this.clearController.FormatCodesKeys;            
            rbAll.Checked = this.clearController.FormatAll;  
            return true;
        }

        public override bool ExecutePull()
        {            
            this.clearController.FormatCodes = rbCodes.Checked;
            this.clearController.FormatCodesKeys = rbCodesKeys.Checked;
            this.clearController.FormatAll = rbAll.Checked;
            return true;
        }        
    }
}
