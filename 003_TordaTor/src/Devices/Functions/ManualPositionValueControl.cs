/*
 * Shows one motor position value and one encoder reading, each clamped to a range and converted
 * for display, and drives manual open and close commands while a button is held down. The
 * constructor derives the range from the function's data format and the controller, and InitRange
 * turns it into text box bounds. The Value setter and SetEncoderValue both go through Push, which
 * clamps and converts. OnParentChanged finds the enclosing ManualPositionFunctionPanel that the
 * button handlers send commands through, and enabledTimer pairs each press with one release.
 */
using System.Windows.Forms;
using Pridero.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using System;

namespace TordaTor.Devices.Functions
{
  public class ManualPositionValueControl : ValueControl
  {
    private RangeValues range;
    private bool isPercentage;
    private bool isMultiply;
    private bool isDivide;
    private long encoderValue;
    private ManualPositionFunctionPanel panel;
    private bool enabledTimer;
    private bool initialized;
    private System.ComponentModel.IContainer components = null;
    private Pridero.Windows.Controls.NumericTextBox txtValue;
    private Pridero.Windows.Controls.NumericTextBox txtEncoderValue;
    private Pridero.Windows.Controls.NumericTextBox numericTextBox1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel pnlValue;
    private System.Windows.Forms.Panel pnlEncoderValue;
    private System.Windows.Forms.Label lblValue;
    private System.Windows.Forms.Label lblEncoderValore;
    private Pridero.Windows.Controls.PrideroButton btnClose;
    private Pridero.Windows.Controls.PrideroButton btnOpen;
    private string encoderOldValue = "";

    public ManualPositionValueControl() {
      InitializeComponent();
    }

    /// <summary>
    /// Data format 10 is the percentage case, with Min and Max taken from the controller's
    /// per-motor closure and aperture depths at valueIndex. Any other format keeps the function's
    /// range and divides by the encoder scale. MaxLength follows the digits of MaxValue, so
    /// MaxValue 100 gives "100" and a length of 3.
    /// </summary>
    public ManualPositionValueControl(int valueIndex, DMPMenuFunction function, FunctionController controller)
      : base(valueIndex, function) {
      InitializeComponent();
      this.txtValue.AllowDecimal = this.decimalDigits > 0;
      isPercentage = function.Info.DataFormat.Value == 10;
      RangeValues rangeValue = function.Info.RangeValues;
      bool multiplicationFactor;
      bool divideFactor;
      switch (function.Info.DataFormat.Value) {
        case 10:
          rangeValue.Min = controller.MaxClosureDepth[valueIndex];
          rangeValue.Max = controller.MaxApertureDepth[valueIndex];
          multiplicationFactor = false;
          divideFactor = false;
          break;
        default:
          rangeValue.Scale = controller.EncoderScale;
          multiplicationFactor = false;
          divideFactor = true;
          break;
      }
      InitRange(multiplicationFactor, divideFactor, rangeValue);
      this.txtValue.MaxLength = this.txtValue.MaxValue.ToString().Length;
    }

    private void Initialize() {
      this.Enabled = true;
      initialized = true;
    }

	  /// <summary>
	  /// Walks up from this control through at most 10 levels and keeps the first
	  /// ManualPositionFunctionPanel it meets. panel is cleared first, so reparenting into a tree
	  /// without such a panel leaves it null. The self-parent check ends the walk if a parent
	  /// points to itself.
	  /// </summary>
	  protected override void OnParentChanged(EventArgs e) {
      base.OnParentChanged(e);
      Control pnl = this;
      panel = null;
      int maxIndex = 0;
      do {
        maxIndex++;
        if (pnl is ManualPositionFunctionPanel) {
          panel = pnl as ManualPositionFunctionPanel;
          break;
        }
        else if (pnl == pnl.Parent)
          break;
        pnl = pnl.Parent;
      } while (pnl != null && maxIndex < 10);
    }

    /// <summary>
    /// Bounds follow the chosen factor. With divide, Min 0, Max 2000 and Scale 10 give bounds of
    /// Min/Scale and Max/Scale. Neither flag uses the raw range.
    /// </summary>
    protected void InitRange(bool multiply, bool divide, RangeValues range) {
      this.isMultiply = multiply;
      this.isDivide = divide;
      this.range = range;
      if (isMultiply) {
        this.txtValue.MinValue = (double)(range.Min * range.Scale);
        this.txtValue.MaxValue = (double)(range.Max * range.Scale);
      }
      else if (divide) {
        this.txtValue.MinValue = (double)(range.Min / range.Scale);
        this.txtValue.MaxValue = (double)(range.Max / range.Scale);
      }
      else {
        this.txtValue.MinValue = (double)range.Min;
        this.txtValue.MaxValue = (double)range.Max;
      }
    }

    public override byte[] Value {
      get {
        return base.Value;
      }
      // The first assignment enables the control through Initialize. Any exception from Push is
      // swallowed, which leaves functionValue unchanged.
      set {
        if (!initialized)
          Initialize();
        base.Value = value;
        try {
          this.functionValue = this.Push(txtValue, this.functionValue);
        }
        catch {}
      }
    }

    /// <summary>
    /// Clamps to the range and returns that raw value, not the converted one. Percentage wins over
    /// the scale flags: with Min 200, Max 1200 and value 700, the result is (500/1000)*100 = 50. A
    /// value of 1500 clamps to 1200, which shows 100. With divide, 1500 and Scale 10 show 150.
    /// </summary>
    private long Push(Pridero.Windows.Controls.NumericTextBox txt, long value) {
      if (value > range.Max)
        value = range.Max;
      else if (value < range.Min)
        value = range.Min;
      double convertedValue = value;
      if (this.isPercentage) {
        convertedValue = Math.Round((double)(value-range.Min) / (double)(range.Max-range.Min) * 100, this.decimalDigits);
      }
      else if (this.isMultiply) {
         convertedValue *= range.Scale;
      }
      else if (this.isDivide) {
         convertedValue /= range.Scale;
      }
      txt.DoubleValue = Math.Round(convertedValue, decimalDigits);
      return value;
    }

    /// <summary>
    /// Serialises the stored raw encoder value using the function's format and the base signedValue
    /// flag.
    /// </summary>
    public byte[] GetEncoderValue() {
      return Pridero.Systems.Protocols.DNP.DMPValuesConvert.ToByteArray(this.function, this.encoderValue, this.signedValue);
    }

    public void SetEncoderValue(long value) {
      this.encoderValue = Push(txtEncoderValue, value);
    }

    /// <summary>
    /// Raises OnValueChanged only when the text differs from the last text seen. encoderOldValue
    /// starts empty, so the first non-empty text fires it.
    /// </summary>
    private void txtEncoderValue_TextChanged(object sender, EventArgs e) {
      if (!this.encoderOldValue.Equals(this.txtEncoderValue.Text))
        this.OnValueChanged();
      this.encoderOldValue = this.txtEncoderValue.Text;
    }

    #region Events
    /// <summary>
    /// Index 0 maps to motor 1 and index 1 to motor 2. Any other index only logs a warning, yet the
    /// flag is still set. panel must already have been found by OnParentChanged.
    /// </summary>
    private void btnOpen_MouseDown(object sender, MouseEventArgs e) {
      switch (this.valueIndex) {
        case 0 : this.panel.StartSendCommand(ManualCommandsEnum.M1_OPEN); break;
        case 1 : this.panel.StartSendCommand(ManualCommandsEnum.M2_OPEN); break;
        default : Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName, "btnOpen_MouseDown", "Sono gestiti solo blocchi di al massimo 2 motori"); break;
      }
      this.enabledTimer = true;
    }

    private void btnClose_MouseDown(object sender, MouseEventArgs e) {
      switch (this.valueIndex) {
        case 0 : this.panel.StartSendCommand(ManualCommandsEnum.M1_CLOSE); break;
        case 1 : this.panel.StartSendCommand(ManualCommandsEnum.M2_CLOSE); break;
        default : Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName, "btnClose_MouseDown", "Sono gestiti solo blocchi di al massimo 2 motori"); break;
      }
      this.enabledTimer = true;
    }

    /// <summary>
    /// Sends the release only while a press is pending, then clears the flag. A second MouseUp or a
    /// MouseLeave after release therefore sends nothing, and indexes above 1 never send one.
    /// </summary>
    private void OnMouseUp(object sender, MouseEventArgs e) {
      if (this.enabledTimer) {
        switch (this.valueIndex) {
          case 0 : this.panel.StopSendCommand(ManualCommandsEnum.M1_RELEASE); break;
          case 1 : this.panel.StopSendCommand(ManualCommandsEnum.M2_RELEASE); break;
        }
      }
      this.enabledTimer = false;
    }

    private void OnMouseLeave(object sender, EventArgs e) {
      if (this.enabledTimer) {
        switch (this.valueIndex) {
          case 0 : this.panel.StopSendCommand(ManualCommandsEnum.M1_RELEASE); break;
          case 1 : this.panel.StopSendCommand(ManualCommandsEnum.M2_RELEASE); break;
        }
      }
      this.enabledTimer = false;
    }

    private void OnMouseMove(object sender, MouseEventArgs e) {
      if (this.enabledTimer) {
        switch (this.valueIndex) {
          case 0 : this.panel.StopSendCommand(ManualCommandsEnum.M1_RELEASE); break;
          case 1 : this.panel.StopSendCommand(ManualCommandsEnum.M2_RELEASE); break;
        }
      }
      this.enabledTimer = false;
    }
    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// The Open and Close buttons share the MouseUp and MouseLeave handlers, so either button
    /// releases the motor given by valueIndex. Both value boxes are read-only, and sizes and
    /// positions come from the resource file.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualPositionValueControl));
      this.txtValue = new Pridero.Windows.Controls.NumericTextBox();
      this.txtEncoderValue = new Pridero.Windows.Controls.NumericTextBox();
      this.numericTextBox1 = new Pridero.Windows.Controls.NumericTextBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.btnClose = new Pridero.Windows.Controls.PrideroButton();
      this.btnOpen = new Pridero.Windows.Controls.PrideroButton();
      this.pnlValue = new System.Windows.Forms.Panel();
      this.lblValue = new System.Windows.Forms.Label();
      this.pnlEncoderValue = new System.Windows.Forms.Panel();
      this.lblEncoderValore = new System.Windows.Forms.Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.pnlValue.SuspendLayout();
      this.pnlEncoderValue.SuspendLayout();
      this.SuspendLayout();
      // 
      // txtValue
      // 
      this.txtValue.AllowDecimal = false;
      this.txtValue.AllowSpace = false;
      resources.ApplyResources(this.txtValue, "txtValue");
      this.txtValue.BackColor = System.Drawing.Color.DimGray;
      this.txtValue.DoubleValue = 0D;
      this.txtValue.ForeColor = System.Drawing.Color.White;
      this.txtValue.IntValue = 0;
      this.txtValue.LongValue = ((long)(0));
      this.txtValue.MaxLength = 14;
      this.txtValue.MaxValue = 99999999999999D;
      this.txtValue.MinValue = 0D;
      this.txtValue.Name = "txtValue";
      this.txtValue.ReadOnly = true;
      this.txtValue.UIntValue = ((uint)(0u));
      // 
      // txtEncoderValue
      // 
      this.txtEncoderValue.AllowDecimal = false;
      this.txtEncoderValue.AllowSpace = false;
      resources.ApplyResources(this.txtEncoderValue, "txtEncoderValue");
      this.txtEncoderValue.BackColor = System.Drawing.Color.DimGray;
      this.txtEncoderValue.DoubleValue = 0D;
      this.txtEncoderValue.ForeColor = System.Drawing.Color.White;
      this.txtEncoderValue.IntValue = 0;
      this.txtEncoderValue.LongValue = ((long)(0));
      this.txtEncoderValue.MaxLength = 14;
      this.txtEncoderValue.MaxValue = 99999999999999D;
      this.txtEncoderValue.MinValue = 0D;
      this.txtEncoderValue.Name = "txtEncoderValue";
      this.txtEncoderValue.ReadOnly = true;
      this.txtEncoderValue.UIntValue = ((uint)(0u));
      this.txtEncoderValue.TextChanged += new System.EventHandler(this.txtEncoderValue_TextChanged);
      // 
      // numericTextBox1
      // 
      this.numericTextBox1.AllowDecimal = false;
      this.numericTextBox1.AllowSpace = false;
      resources.ApplyResources(this.numericTextBox1, "numericTextBox1");
      this.numericTextBox1.BackColor = System.Drawing.Color.DimGray;
      this.numericTextBox1.DoubleValue = 0D;
      this.numericTextBox1.ForeColor = System.Drawing.Color.White;
      this.numericTextBox1.IntValue = 0;
      this.numericTextBox1.LongValue = ((long)(0));
      this.numericTextBox1.MaxLength = 3;
      this.numericTextBox1.MaxValue = 100D;
      this.numericTextBox1.MinValue = 0D;
      this.numericTextBox1.Name = "numericTextBox1";
      this.numericTextBox1.UIntValue = ((uint)(0u));
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.btnClose, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.btnOpen, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.pnlValue, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.pnlEncoderValue, 1, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // btnClose
      // 
      this.btnClose.BackColor = System.Drawing.Color.Black;
      this.btnClose.BorderColor = System.Drawing.Color.Black;
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnClose.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.ExtraData = null;
      this.btnClose.Focusable = true;
      this.btnClose.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnClose.ForeColor = System.Drawing.Color.Gray;
      this.btnClose.GlassEffect = true;
      this.btnClose.ImageIndex = 0;
      this.btnClose.ImageList = null;
      this.btnClose.IsDefault = false;
      this.btnClose.IsTabButton = false;
      this.btnClose.KeyCode = System.Windows.Forms.Keys.None;
      this.btnClose.Name = "btnClose";
      this.btnClose.RoundFactor = 0;
      this.btnClose.ShadowColor = System.Drawing.Color.Black;
      this.btnClose.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
      this.btnClose.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnClose.TextColor = System.Drawing.Color.White;
      this.btnClose.ToggleButton = false;
      this.btnClose.UseDisabledImage = false;
      this.btnClose.UseStyle = true;
      this.btnClose.MouseLeave += new System.EventHandler(this.OnMouseLeave);
      this.btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
      this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
      // 
      // btnOpen
      // 
      this.btnOpen.BackColor = System.Drawing.Color.Black;
      this.btnOpen.BorderColor = System.Drawing.Color.Black;
      this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnOpen.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      resources.ApplyResources(this.btnOpen, "btnOpen");
      this.btnOpen.ExtraData = null;
      this.btnOpen.Focusable = true;
      this.btnOpen.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnOpen.ForeColor = System.Drawing.Color.Gray;
      this.btnOpen.GlassEffect = true;
      this.btnOpen.ImageIndex = 0;
      this.btnOpen.ImageList = null;
      this.btnOpen.IsDefault = false;
      this.btnOpen.IsTabButton = false;
      this.btnOpen.KeyCode = System.Windows.Forms.Keys.None;
      this.btnOpen.Name = "btnOpen";
      this.btnOpen.RoundFactor = 0;
      this.btnOpen.ShadowColor = System.Drawing.Color.Black;
      this.btnOpen.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
      this.btnOpen.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnOpen.TextColor = System.Drawing.Color.White;
      this.btnOpen.ToggleButton = false;
      this.btnOpen.UseDisabledImage = false;
      this.btnOpen.UseStyle = true;
      this.btnOpen.MouseLeave += new System.EventHandler(this.OnMouseLeave);
      this.btnOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOpen_MouseDown);
      this.btnOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
      // 
      // pnlValue
      // 
      this.pnlValue.Controls.Add(this.lblValue);
      this.pnlValue.Controls.Add(this.txtValue);
      resources.ApplyResources(this.pnlValue, "pnlValue");
      this.pnlValue.Name = "pnlValue";
      // 
      // lblValue
      // 
      resources.ApplyResources(this.lblValue, "lblValue");
      this.lblValue.BackColor = System.Drawing.Color.Black;
      this.lblValue.ForeColor = System.Drawing.Color.White;
      this.lblValue.Name = "lblValue";
      // 
      // pnlEncoderValue
      // 
      this.pnlEncoderValue.Controls.Add(this.lblEncoderValore);
      this.pnlEncoderValue.Controls.Add(this.txtEncoderValue);
      resources.ApplyResources(this.pnlEncoderValue, "pnlEncoderValue");
      this.pnlEncoderValue.Name = "pnlEncoderValue";
      // 
      // lblEncoderValore
      // 
      resources.ApplyResources(this.lblEncoderValore, "lblEncoderValore");
      this.lblEncoderValore.BackColor = System.Drawing.Color.Black;
      this.lblEncoderValore.ForeColor = System.Drawing.Color.White;
      this.lblEncoderValore.Name = "lblEncoderValore";
      // 
      // ManualPositionValueControl
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "ManualPositionValueControl";
      this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.pnlValue.ResumeLayout(false);
      this.pnlValue.PerformLayout();
      this.pnlEncoderValue.ResumeLayout(false);
      this.pnlEncoderValue.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
}
}
