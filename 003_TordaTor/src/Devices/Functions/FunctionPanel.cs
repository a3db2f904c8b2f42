/*
 * Builds the editing panel for one menu function: the header shows the function description, plus
 * its measure unit when there is one, and LoadValueControls fills the body with the value controls
 * the factory makes for that function. ExecutePush copies each value from the controller into its
 * control by ValueIndex, and ExecutePull writes edited values back. A controller must be set,
 * through the Controller property or by a subclass, before LoadData, ExecutePush or ExecutePull
 * run, since they call it without a null check.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Pridero.Common;
using Pridero.Common.Log;
using Pridero.Common.Utils;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Functions
{
    public partial class FunctionPanel : BasePanel
    {
        #region Protected Fields

        protected ValueControl[] valueControls = new ValueControl[0];
        protected FunctionController controller;

        #endregion Protected Fields

        #region Constructors

        public FunctionPanel() : this(null)
        { }

        public FunctionPanel(DMPMenuFunction function)
        {
            InitializeComponent();

            try
            {
                // The DPI is read from a Graphics on a throwaway 1x1 bitmap and divided by the 96
                // DPI baseline, so 120 DPI gives 1.25 and 96 DPI gives 1.
                Bitmap dummyBmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(dummyBmp);
                float dpiY = g.DpiY / 96;
                g.Dispose();
                g = null;
                // Only on a scaled display is the header resized to fit both labels plus one
                // pixel; any failure in this block is swallowed and the designer height stays.
                if (dpiY != 1)
                {
                    this.Header.Height = this.lblFunction.Height + this.TitleLbl.Height + 1;
                }
            }
            catch
            { }

            if (function != null)
            {
                this.lblFunction.Text = function.Description;

                // A description "D" with unit "U" ends up as "D  (U)"; an empty or null unit
                // leaves the description alone.
                string unitMisura = DMPStringUtils.GetMeasureUnitString(function.Profile, function.Info.DataFormat);

                if (!string.IsNullOrEmpty(unitMisura))
                {
                    this.lblFunction.Text += "  (" + unitMisura + ")";
                }
            }
        }

        #endregion Constructors

        #region Protected Methods

        protected void LoadValueControls(FunctionController controller, DMPMenuFunction function)
        {
            bool showValueIndex = false;

            valueControls = ValueControlsFactory.GetValueControls(controller, function);

            // Index labels are only shown when the function has more than one value, so a single
            // value is shown without one.
            showValueIndex = (valueControls != null && valueControls.Length > 1);

            // Clears tooltips left by any earlier load before new ones are set.
            toolTip.RemoveAll();

            // Controls are added last to first so that, with Top docking, they appear top to
            // bottom in array order.
            for (int i = valueControls.Length - 1; i >= 0; --i)
            {
                ValueControl vc = valueControls[i];
                vc.Dock = DockStyle.Top;
                vc.ShowIndex = showValueIndex;
                // OnValueChanged does nothing here; subclasses override it to react to edits.
                vc.ValueChanged += OnValueChanged;
                this.MainPanel.Controls.Add(vc);
                if (!string.IsNullOrEmpty(vc.ToolTipText))
                {
                    toolTip.SetToolTip(vc.ToolTipControl, vc.ToolTipText);
                }
            }

            // User mode allows editing when the function is UserSet, SuperUser mode when it
            // is InstallerSet, and any other mode leaves the values read-only.
            switch (controller.ModuleController.CurrentDevice.MenuMode)
            {
                case MenuModeEnum.UserMode:
                    {
                        this.MainPanel.Enabled = function.UserSet;
                        break;
                    }
                case MenuModeEnum.SuperUser:
                    {
                        this.MainPanel.Enabled = function.InstallerSet;
                        break;
                    }
                default:
                    {
                        this.MainPanel.Enabled = false;
                        break;
                    }
            }
        }

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Must be set before LoadData, ExecutePush or ExecutePull are called.
        /// </summary>
        public FunctionController Controller { get { return controller; } set { controller = value; } }

        public void LoadData()
        {
            controller.Load();
        }

        /// <summary>
        /// Always returns true; each control gets the controller's value at its own ValueIndex.
        /// </summary>
        public override bool ExecutePush()
        {
            foreach (ValueControl value in valueControls)
            {
                value.Value = controller.GetValue(value.ValueIndex);
            }
            return true;
        }

        /// <summary>
        /// Controls before the first unvalidated one have already been written to the controller
        /// when false comes back; the ones after it are not written.
        /// </summary>
        public override bool ExecutePull()
        {
            foreach (ValueControl value in valueControls)
            {
                // aggiunto per inibire pulsanti su campo con errore
                if (value.IsValidated)
                {
                    controller.SetValue(value.ValueIndex, value.Value);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Empty hook raised by every value control loaded in LoadValueControls.
        /// </summary>
        protected virtual void OnValueChanged(object sender, EventArgs evt)
        {
        }
        #endregion
    }
}
