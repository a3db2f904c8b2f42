/*
 * Edits a function's value as text in a single text box, converting between the box's text and the
 * function's byte array through DMPValuesConvert. The constructor caps input length at the
 * function's size and leaves the control disabled. The first assignment to Value enables it. Each
 * text change, typed or assigned, is reported through OnValueChanged, and focusing the box asks
 * the main controller for the on-screen keyboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Common;
using static Pridero.Windows.Controls.InputKeyboard;

namespace TordaTor.Devices.Functions
{
    public class TextValueControl : ValueControl
    {
        private bool initialized;
        private IContainer components = null;
        private BaseTextBox txtValue;

        public TextValueControl(int valueIndex, DMPMenuFunction function) : base(valueIndex, function)
        {
            InitializeComponent();

            // The box accepts at most Info.Size characters, cast from the info's size value to
            // int.
            txtValue.MaxLength = (int)function.Info.Size;
            this.Enabled = false;
        }

        private void Initialize()
        {
            this.Enabled = true;

            initialized = true;
        }

        public override byte[] Value
        {
            get
            {
                switch (function.Info.DataFormat.Value)
                {
                    case 7: // String
                        return DMPValuesConvert.ToByteArray(function, txtValue.Text);
                    // Reading and writing share the same format check, so both throw for any
                    // format other than 7.
                    default:
                        throw new NotSupportedException("Tipo valore non supportato");
                }
            }

            set
            {
                // Only the first assignment enables the control; later assignments just replace
                // the text.
                if (!initialized)
                {
                    Initialize();
                }

                switch (function.Info.DataFormat.Value)
                {
                    case 7: // String
                        // Assigning Text raises TextChanged, so loading a value also fires
                        // OnValueChanged through txtValue_TextChanged.
                        this.txtValue.Text = DMPValuesConvert.ToString(function, value);
                        break;
                    default:
                        throw new NotSupportedException("Tipo valore non supportato");
                }
            }
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        private void txtValue_GotFocus(object sender, EventArgs e)
        {
            // Each time the box gains focus, the keyboard is requested again.
            ApplicationData.GetInstance().MainController.ShowInputKeyboard(InputTypeEnum.Default);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextValueControl));
            this.txtValue = new TordaTor.Common.BaseTextBox();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.AccessibleDescription = null;
            this.txtValue.AccessibleName = null;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BackColor = System.Drawing.Color.DimGray;
            this.txtValue.BackgroundImage = null;
            this.txtValue.ForeColor = System.Drawing.Color.White;
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.GotFocus += new System.EventHandler(this.txtValue_GotFocus);
            // 
            // TextValueControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtValue);
            this.Font = null;
            this.Name = "TextValueControl";
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
