using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
    /// <summary> A pridero time picker. </summary>
    public class PrideroTimePicker : DateTimePicker
    {
        private System.ComponentModel.IContainer components;

        private bool hasValue;

        /// <summary> Releases the unmanaged resources used by the System.Windows.Forms.Control
        /// and optionally releases the managed resources. </summary>
        ///
        /// <param name="disposing"> true to release both managed and unmanaged resources; false
        /// to release only unmanaged resources. </param>

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        /// <summary> Constructor for the timepicker. </summary>
        public PrideroTimePicker()
        {
            InitializeComponent();
            // A single space, not an empty string, so the blank custom format shows nothing until
            // HasValue switches to Time.
            CustomFormat = " ";
            Format = DateTimePickerFormat.Custom;
            ShowUpDown = true;

        }


        /// <summary> Gets or sets a value indicating whether <see cref="PrideroTimePicker" /> has value.</summary>
        [DefaultValue(false)]
        public bool HasValue
        {
            get { return hasValue; }
            set
            {
                hasValue = value;
                if (value == true)
                {
                    // Switching Format is the only thing that reveals or hides the time; Value
                    // itself is left unchanged.
                    Format = DateTimePickerFormat.Time;
                }
                else
                {
                    Format = DateTimePickerFormat.Custom;
                }
            }
        }

        /// <summary> Gets or sets the value in seconds. </summary>
        ///
        /// <value> The seconds value. </value>
        public long SecondsValue
        {
            get
            {
                // Only the time of day counts; the date part is ignored, so 13:05:09 gives 9 + 300
                // + 46800 = 47109.
                return Value.Second + Value.Minute * 60 + Value.Hour * 3600;
            }
            set
            {
                var time = value;
                int second = (int)(time % 60);
                time = time / 60;
                int minute = (int)(time % 60);
                time = time / 60;
                // Values of 86400 or more give an hour above 23, which the DateTime constructor
                // rejects with an exception.
                int hour = (int)(time);

                // The date is today's, so the same seconds map to a different Value on another
                // day.
                DateTime now = DateTime.Now;
                Value = new DateTime(now.Year, now.Month, now.Day, hour, minute, second);
            }
        }
    }
}
