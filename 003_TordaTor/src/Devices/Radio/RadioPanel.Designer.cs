namespace TordaTor.Devices.Radio
{
	partial class RadioPanel
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioPanel));
			this.lblLastEvent = new System.Windows.Forms.Label();
			this.txtLastEvent = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.colSeparator = new Pridero.Windows.Controls.Shape();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.txtAddress = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.chkOnOff1 = new Pridero.Windows.Controls.PrideroCheckbox();
			this.btnOutput1 = new Pridero.Windows.Controls.PrideroButton();
			this.chkOnOff4 = new Pridero.Windows.Controls.PrideroCheckbox();
			this.chkOnOff2 = new Pridero.Windows.Controls.PrideroCheckbox();
			this.chkOnOff3 = new Pridero.Windows.Controls.PrideroCheckbox();
			this.btnOutput4 = new Pridero.Windows.Controls.PrideroButton();
			this.btnOutput3 = new Pridero.Windows.Controls.PrideroButton();
			this.btnOutput2 = new Pridero.Windows.Controls.PrideroButton();
			this.btnTimer1 = new Pridero.Windows.Controls.PrideroButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.OuputsPanel = new System.Windows.Forms.Panel();
			this.btnOnOff4 = new Pridero.Windows.Controls.PrideroButton();
			this.btnOnOff3 = new Pridero.Windows.Controls.PrideroButton();
			this.btnTimer2 = new Pridero.Windows.Controls.PrideroButton();
			this.label6 = new System.Windows.Forms.Label();
			this.shape4 = new Pridero.Windows.Controls.Shape();
			this.shape3 = new Pridero.Windows.Controls.Shape();
			this.label5 = new System.Windows.Forms.Label();
			this.btnOnOff2 = new Pridero.Windows.Controls.PrideroButton();
			this.shape2 = new Pridero.Windows.Controls.Shape();
			this.label4 = new System.Windows.Forms.Label();
			this.btnOnOff1 = new Pridero.Windows.Controls.PrideroButton();
			this.label3 = new System.Windows.Forms.Label();
			this.CommandsPanel = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblExtCmds = new System.Windows.Forms.Label();
			this.shape5 = new Pridero.Windows.Controls.Shape();
			this.MotorsPanel = new System.Windows.Forms.Panel();
			this.cbMode2 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.lblMotor2Status = new System.Windows.Forms.Label();
			this.lblMotor1Status = new System.Windows.Forms.Label();
			this.cbMode1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnMotor2Close = new Pridero.Windows.Controls.PrideroButton();
			this.btnMotor2Stop = new Pridero.Windows.Controls.PrideroButton();
			this.btnMotor2Open = new Pridero.Windows.Controls.PrideroButton();
			this.btnMotor1Close = new Pridero.Windows.Controls.PrideroButton();
			this.btnMotor1Stop = new Pridero.Windows.Controls.PrideroButton();
			this.btnMotor1Open = new Pridero.Windows.Controls.PrideroButton();
			this.label9 = new System.Windows.Forms.Label();
			this.lblTimer2 = new System.Windows.Forms.Label();
			this.lblTimer1 = new System.Windows.Forms.Label();
			this.shape6 = new Pridero.Windows.Controls.Shape();
			this.MainPanel.SuspendLayout();
			this.Header.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.OuputsPanel.SuspendLayout();
			this.CommandsPanel.SuspendLayout();
			this.panel2.SuspendLayout();
			this.MotorsPanel.SuspendLayout();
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
			this.MainPanel.Controls.Add(this.CommandsPanel);
			this.MainPanel.Controls.Add(this.txtAddress);
			this.MainPanel.Controls.Add(this.lblAddress);
			this.MainPanel.Controls.Add(this.pbIcon);
			this.MainPanel.Controls.Add(this.colSeparator);
			this.MainPanel.Controls.Add(this.lblLastEvent);
			this.MainPanel.Controls.Add(this.txtLastEvent);
			this.MainPanel.Controls.Add(this.lblName);
			this.MainPanel.Controls.Add(this.txtName);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			this.MainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MainPanel_Paint);
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// lblLastEvent
			// 
			resources.ApplyResources(this.lblLastEvent, "lblLastEvent");
			this.lblLastEvent.ForeColor = System.Drawing.Color.LightGray;
			this.lblLastEvent.Name = "lblLastEvent";
			// 
			// txtLastEvent
			// 
			resources.ApplyResources(this.txtLastEvent, "txtLastEvent");
			this.txtLastEvent.ForeColor = System.Drawing.Color.White;
			this.txtLastEvent.Name = "txtLastEvent";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.ForeColor = System.Drawing.Color.White;
			this.txtName.Name = "txtName";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.ForeColor = System.Drawing.Color.LightGray;
			this.lblName.Name = "lblName";
			// 
			// colSeparator
			// 
			resources.ApplyResources(this.colSeparator, "colSeparator");
			this.colSeparator.FillColor = System.Drawing.SystemColors.Control;
			this.colSeparator.ForeColor = System.Drawing.Color.DimGray;
			this.colSeparator.LineWidth = 1;
			this.colSeparator.Name = "colSeparator";
			this.colSeparator.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.VerticalLine;
			this.colSeparator.TextColor = System.Drawing.Color.Empty;
			// 
			// pbIcon
			// 
			resources.ApplyResources(this.pbIcon, "pbIcon");
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.TabStop = false;
			this.pbIcon.Click += new System.EventHandler(this.pbIcon_Click);
			// 
			// txtAddress
			// 
			resources.ApplyResources(this.txtAddress, "txtAddress");
			this.txtAddress.ForeColor = System.Drawing.Color.White;
			this.txtAddress.Name = "txtAddress";
			// 
			// lblAddress
			// 
			resources.ApplyResources(this.lblAddress, "lblAddress");
			this.lblAddress.ForeColor = System.Drawing.Color.LightGray;
			this.lblAddress.Name = "lblAddress";
			// 
			// chkOnOff1
			// 
			this.chkOnOff1.Checked = false;
			this.chkOnOff1.CheckedImage = global::TordaTor.Properties.Resources.on;
			this.chkOnOff1.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkOnOff1.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
			resources.ApplyResources(this.chkOnOff1, "chkOnOff1");
			this.chkOnOff1.ForeColor = System.Drawing.Color.White;
			this.chkOnOff1.Name = "chkOnOff1";
			this.chkOnOff1.ReadOnly = true;
			this.chkOnOff1.UncheckedImage = global::TordaTor.Properties.Resources.off;
			this.chkOnOff1.UseVisualStyleBackColor = true;
			// 
			// btnOutput1
			// 
			this.btnOutput1.BackColor = System.Drawing.Color.Black;
			this.btnOutput1.BorderColor = System.Drawing.Color.Black;
			this.btnOutput1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOutput1.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOutput1.ExtraData = null;
			this.btnOutput1.Focusable = true;
			this.btnOutput1.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOutput1, "btnOutput1");
			this.btnOutput1.ForeColor = System.Drawing.Color.Gray;
			this.btnOutput1.GlassEffect = true;
			this.btnOutput1.ImageIndex = 0;
			this.btnOutput1.ImageList = null;
			this.btnOutput1.IsDefault = false;
			this.btnOutput1.IsTabButton = false;
			this.btnOutput1.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOutput1.Name = "btnOutput1";
			this.btnOutput1.RoundFactor = 0;
			this.btnOutput1.ShadowColor = System.Drawing.Color.Black;
			this.btnOutput1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOutput1.Tag = "1";
			this.btnOutput1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOutput1.TextColor = System.Drawing.Color.White;
			this.btnOutput1.ToggleButton = false;
			this.btnOutput1.UseDisabledImage = false;
			this.btnOutput1.UseStyle = true;
			this.btnOutput1.Click += new System.EventHandler(this.btnOutput1_Click);
			this.btnOutput1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
			this.btnOutput1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
			// 
			// chkOnOff4
			// 
			this.chkOnOff4.Checked = false;
			this.chkOnOff4.CheckedImage = global::TordaTor.Properties.Resources.on;
			this.chkOnOff4.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkOnOff4.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
			resources.ApplyResources(this.chkOnOff4, "chkOnOff4");
			this.chkOnOff4.ForeColor = System.Drawing.Color.White;
			this.chkOnOff4.Name = "chkOnOff4";
			this.chkOnOff4.ReadOnly = true;
			this.chkOnOff4.UncheckedImage = global::TordaTor.Properties.Resources.off;
			this.chkOnOff4.UseVisualStyleBackColor = true;
			// 
			// chkOnOff2
			// 
			this.chkOnOff2.Checked = false;
			this.chkOnOff2.CheckedImage = global::TordaTor.Properties.Resources.on;
			this.chkOnOff2.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkOnOff2.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
			resources.ApplyResources(this.chkOnOff2, "chkOnOff2");
			this.chkOnOff2.ForeColor = System.Drawing.Color.White;
			this.chkOnOff2.Name = "chkOnOff2";
			this.chkOnOff2.ReadOnly = true;
			this.chkOnOff2.UncheckedImage = global::TordaTor.Properties.Resources.off;
			this.chkOnOff2.UseVisualStyleBackColor = true;
			// 
			// chkOnOff3
			// 
			this.chkOnOff3.Checked = false;
			this.chkOnOff3.CheckedImage = global::TordaTor.Properties.Resources.on;
			this.chkOnOff3.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkOnOff3.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
			resources.ApplyResources(this.chkOnOff3, "chkOnOff3");
			this.chkOnOff3.ForeColor = System.Drawing.Color.White;
			this.chkOnOff3.Name = "chkOnOff3";
			this.chkOnOff3.ReadOnly = true;
			this.chkOnOff3.UncheckedImage = global::TordaTor.Properties.Resources.off;
			this.chkOnOff3.UseVisualStyleBackColor = true;
			// 
			// btnOutput4
			// 
			this.btnOutput4.BackColor = System.Drawing.Color.Black;
			this.btnOutput4.BorderColor = System.Drawing.Color.Black;
			this.btnOutput4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOutput4.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOutput4.ExtraData = null;
			this.btnOutput4.Focusable = true;
			this.btnOutput4.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOutput4, "btnOutput4");
			this.btnOutput4.ForeColor = System.Drawing.Color.Gray;
			this.btnOutput4.GlassEffect = true;
			this.btnOutput4.ImageIndex = 0;
			this.btnOutput4.ImageList = null;
			this.btnOutput4.IsDefault = false;
			this.btnOutput4.IsTabButton = false;
			this.btnOutput4.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOutput4.Name = "btnOutput4";
			this.btnOutput4.RoundFactor = 0;
			this.btnOutput4.ShadowColor = System.Drawing.Color.Black;
			this.btnOutput4.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOutput4.Tag = "8";
			this.btnOutput4.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOutput4.TextColor = System.Drawing.Color.White;
			this.btnOutput4.ToggleButton = false;
			this.btnOutput4.UseDisabledImage = false;
			this.btnOutput4.UseStyle = true;
			this.btnOutput4.Click += new System.EventHandler(this.btnOutput1_Click);
			this.btnOutput4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
			this.btnOutput4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
			// 
			// btnOutput3
			// 
			this.btnOutput3.BackColor = System.Drawing.Color.Black;
			this.btnOutput3.BorderColor = System.Drawing.Color.Black;
			this.btnOutput3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOutput3.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOutput3.ExtraData = null;
			this.btnOutput3.Focusable = true;
			this.btnOutput3.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOutput3, "btnOutput3");
			this.btnOutput3.ForeColor = System.Drawing.Color.Gray;
			this.btnOutput3.GlassEffect = true;
			this.btnOutput3.ImageIndex = 0;
			this.btnOutput3.ImageList = null;
			this.btnOutput3.IsDefault = false;
			this.btnOutput3.IsTabButton = false;
			this.btnOutput3.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOutput3.Name = "btnOutput3";
			this.btnOutput3.RoundFactor = 0;
			this.btnOutput3.ShadowColor = System.Drawing.Color.Black;
			this.btnOutput3.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOutput3.Tag = "4";
			this.btnOutput3.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOutput3.TextColor = System.Drawing.Color.White;
			this.btnOutput3.ToggleButton = false;
			this.btnOutput3.UseDisabledImage = false;
			this.btnOutput3.UseStyle = true;
			this.btnOutput3.Click += new System.EventHandler(this.btnOutput1_Click);
			this.btnOutput3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
			this.btnOutput3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
			// 
			// btnOutput2
			// 
			this.btnOutput2.BackColor = System.Drawing.Color.Black;
			this.btnOutput2.BorderColor = System.Drawing.Color.Black;
			this.btnOutput2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOutput2.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOutput2.ExtraData = null;
			this.btnOutput2.Focusable = true;
			this.btnOutput2.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOutput2, "btnOutput2");
			this.btnOutput2.ForeColor = System.Drawing.Color.Gray;
			this.btnOutput2.GlassEffect = true;
			this.btnOutput2.ImageIndex = 0;
			this.btnOutput2.ImageList = null;
			this.btnOutput2.IsDefault = false;
			this.btnOutput2.IsTabButton = false;
			this.btnOutput2.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOutput2.Name = "btnOutput2";
			this.btnOutput2.RoundFactor = 0;
			this.btnOutput2.ShadowColor = System.Drawing.Color.Black;
			this.btnOutput2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOutput2.Tag = "2";
			this.btnOutput2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOutput2.TextColor = System.Drawing.Color.White;
			this.btnOutput2.ToggleButton = false;
			this.btnOutput2.UseDisabledImage = false;
			this.btnOutput2.UseStyle = true;
			this.btnOutput2.Click += new System.EventHandler(this.btnOutput1_Click);
			this.btnOutput2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
			this.btnOutput2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
			// 
			// btnTimer1
			// 
			this.btnTimer1.BackColor = System.Drawing.Color.Black;
			this.btnTimer1.BorderColor = System.Drawing.Color.Black;
			this.btnTimer1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnTimer1.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnTimer1.ExtraData = null;
			this.btnTimer1.Focusable = true;
			this.btnTimer1.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnTimer1, "btnTimer1");
			this.btnTimer1.ForeColor = System.Drawing.Color.Gray;
			this.btnTimer1.GlassEffect = true;
			this.btnTimer1.ImageIndex = 0;
			this.btnTimer1.ImageList = this.imageList;
			this.btnTimer1.IsDefault = false;
			this.btnTimer1.IsTabButton = false;
			this.btnTimer1.KeyCode = System.Windows.Forms.Keys.None;
			this.btnTimer1.Name = "btnTimer1";
			this.btnTimer1.RoundFactor = 0;
			this.btnTimer1.ShadowColor = System.Drawing.Color.Black;
			this.btnTimer1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnTimer1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnTimer1.TextColor = System.Drawing.Color.White;
			this.btnTimer1.ToggleButton = false;
			this.btnTimer1.UseDisabledImage = false;
			this.btnTimer1.UseStyle = true;
			this.btnTimer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTimer1_MouseDown);
			this.btnTimer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTimer1_MouseUp);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "clock.gif");
			this.imageList.Images.SetKeyName(1, "clock_on.gif");
			// 
			// OuputsPanel
			// 
			this.OuputsPanel.Controls.Add(this.btnOnOff4);
			this.OuputsPanel.Controls.Add(this.btnOnOff3);
			this.OuputsPanel.Controls.Add(this.btnTimer2);
			this.OuputsPanel.Controls.Add(this.label6);
			this.OuputsPanel.Controls.Add(this.shape4);
			this.OuputsPanel.Controls.Add(this.shape3);
			this.OuputsPanel.Controls.Add(this.label5);
			this.OuputsPanel.Controls.Add(this.btnOnOff2);
			this.OuputsPanel.Controls.Add(this.shape2);
			this.OuputsPanel.Controls.Add(this.label4);
			this.OuputsPanel.Controls.Add(this.btnOnOff1);
			this.OuputsPanel.Controls.Add(this.label3);
			this.OuputsPanel.Controls.Add(this.btnOutput2);
			this.OuputsPanel.Controls.Add(this.btnOutput1);
			this.OuputsPanel.Controls.Add(this.chkOnOff1);
			this.OuputsPanel.Controls.Add(this.btnOutput3);
			this.OuputsPanel.Controls.Add(this.btnTimer1);
			this.OuputsPanel.Controls.Add(this.chkOnOff3);
			this.OuputsPanel.Controls.Add(this.chkOnOff4);
			this.OuputsPanel.Controls.Add(this.chkOnOff2);
			this.OuputsPanel.Controls.Add(this.btnOutput4);
			resources.ApplyResources(this.OuputsPanel, "OuputsPanel");
			this.OuputsPanel.Name = "OuputsPanel";
			// 
			// btnOnOff4
			// 
			this.btnOnOff4.BackColor = System.Drawing.Color.Black;
			this.btnOnOff4.BorderColor = System.Drawing.Color.Black;
			this.btnOnOff4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOnOff4.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOnOff4.ExtraData = null;
			this.btnOnOff4.Focusable = true;
			this.btnOnOff4.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOnOff4, "btnOnOff4");
			this.btnOnOff4.ForeColor = System.Drawing.Color.Gray;
			this.btnOnOff4.GlassEffect = true;
			this.btnOnOff4.ImageIndex = 0;
			this.btnOnOff4.ImageList = null;
			this.btnOnOff4.IsDefault = false;
			this.btnOnOff4.IsTabButton = false;
			this.btnOnOff4.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOnOff4.Name = "btnOnOff4";
			this.btnOnOff4.RoundFactor = 0;
			this.btnOnOff4.ShadowColor = System.Drawing.Color.Black;
			this.btnOnOff4.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOnOff4.Tag = "1";
			this.btnOnOff4.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOnOff4.TextColor = System.Drawing.Color.White;
			this.btnOnOff4.ToggleButton = false;
			this.btnOnOff4.UseDisabledImage = false;
			this.btnOnOff4.UseStyle = true;
			this.btnOnOff4.Click += new System.EventHandler(this.btnOnOff4_Click);
			// 
			// btnOnOff3
			// 
			this.btnOnOff3.BackColor = System.Drawing.Color.Black;
			this.btnOnOff3.BorderColor = System.Drawing.Color.Black;
			this.btnOnOff3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOnOff3.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOnOff3.ExtraData = null;
			this.btnOnOff3.Focusable = true;
			this.btnOnOff3.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOnOff3, "btnOnOff3");
			this.btnOnOff3.ForeColor = System.Drawing.Color.Gray;
			this.btnOnOff3.GlassEffect = true;
			this.btnOnOff3.ImageIndex = 0;
			this.btnOnOff3.ImageList = null;
			this.btnOnOff3.IsDefault = false;
			this.btnOnOff3.IsTabButton = false;
			this.btnOnOff3.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOnOff3.Name = "btnOnOff3";
			this.btnOnOff3.RoundFactor = 0;
			this.btnOnOff3.ShadowColor = System.Drawing.Color.Black;
			this.btnOnOff3.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOnOff3.Tag = "1";
			this.btnOnOff3.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOnOff3.TextColor = System.Drawing.Color.White;
			this.btnOnOff3.ToggleButton = false;
			this.btnOnOff3.UseDisabledImage = false;
			this.btnOnOff3.UseStyle = true;
			this.btnOnOff3.Click += new System.EventHandler(this.btnOnOff3_Click);
			// 
			// btnTimer2
			// 
			this.btnTimer2.BackColor = System.Drawing.Color.Black;
			this.btnTimer2.BorderColor = System.Drawing.Color.Black;
			this.btnTimer2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnTimer2.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnTimer2.ExtraData = null;
			this.btnTimer2.Focusable = true;
			this.btnTimer2.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnTimer2, "btnTimer2");
			this.btnTimer2.ForeColor = System.Drawing.Color.Gray;
			this.btnTimer2.GlassEffect = true;
			this.btnTimer2.ImageIndex = 0;
			this.btnTimer2.ImageList = this.imageList;
			this.btnTimer2.IsDefault = false;
			this.btnTimer2.IsTabButton = false;
			this.btnTimer2.KeyCode = System.Windows.Forms.Keys.None;
			this.btnTimer2.Name = "btnTimer2";
			this.btnTimer2.RoundFactor = 0;
			this.btnTimer2.ShadowColor = System.Drawing.Color.Black;
			this.btnTimer2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnTimer2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnTimer2.TextColor = System.Drawing.Color.White;
			this.btnTimer2.ToggleButton = false;
			this.btnTimer2.UseDisabledImage = false;
			this.btnTimer2.UseStyle = true;
			this.btnTimer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTimer2_MouseDown);
			this.btnTimer2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTimer2_MouseUp);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Name = "label6";
			// 
			// shape4
			// 
			resources.ApplyResources(this.shape4, "shape4");
			this.shape4.FillColor = System.Drawing.SystemColors.Control;
			this.shape4.ForeColor = System.Drawing.Color.DimGray;
			this.shape4.LineWidth = 1;
			this.shape4.Name = "shape4";
			this.shape4.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.VerticalLine;
			this.shape4.TextColor = System.Drawing.Color.Empty;
			// 
			// shape3
			// 
			resources.ApplyResources(this.shape3, "shape3");
			this.shape3.FillColor = System.Drawing.SystemColors.Control;
			this.shape3.ForeColor = System.Drawing.Color.DimGray;
			this.shape3.LineWidth = 1;
			this.shape3.Name = "shape3";
			this.shape3.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.VerticalLine;
			this.shape3.TextColor = System.Drawing.Color.Empty;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Name = "label5";
			// 
			// btnOnOff2
			// 
			this.btnOnOff2.BackColor = System.Drawing.Color.Black;
			this.btnOnOff2.BorderColor = System.Drawing.Color.Black;
			this.btnOnOff2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOnOff2.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOnOff2.ExtraData = null;
			this.btnOnOff2.Focusable = true;
			this.btnOnOff2.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOnOff2, "btnOnOff2");
			this.btnOnOff2.ForeColor = System.Drawing.Color.Gray;
			this.btnOnOff2.GlassEffect = true;
			this.btnOnOff2.ImageIndex = 0;
			this.btnOnOff2.ImageList = null;
			this.btnOnOff2.IsDefault = false;
			this.btnOnOff2.IsTabButton = false;
			this.btnOnOff2.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOnOff2.Name = "btnOnOff2";
			this.btnOnOff2.RoundFactor = 0;
			this.btnOnOff2.ShadowColor = System.Drawing.Color.Black;
			this.btnOnOff2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOnOff2.Tag = "1";
			this.btnOnOff2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOnOff2.TextColor = System.Drawing.Color.White;
			this.btnOnOff2.ToggleButton = false;
			this.btnOnOff2.UseDisabledImage = false;
			this.btnOnOff2.UseStyle = true;
			this.btnOnOff2.Click += new System.EventHandler(this.btnOnOff2_Click);
			// 
			// shape2
			// 
			resources.ApplyResources(this.shape2, "shape2");
			this.shape2.FillColor = System.Drawing.SystemColors.Control;
			this.shape2.ForeColor = System.Drawing.Color.DimGray;
			this.shape2.LineWidth = 1;
			this.shape2.Name = "shape2";
			this.shape2.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.VerticalLine;
			this.shape2.TextColor = System.Drawing.Color.Empty;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Name = "label4";
			// 
			// btnOnOff1
			// 
			this.btnOnOff1.BackColor = System.Drawing.Color.Black;
			this.btnOnOff1.BorderColor = System.Drawing.Color.Black;
			this.btnOnOff1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOnOff1.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOnOff1.ExtraData = null;
			this.btnOnOff1.Focusable = true;
			this.btnOnOff1.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOnOff1, "btnOnOff1");
			this.btnOnOff1.ForeColor = System.Drawing.Color.Gray;
			this.btnOnOff1.GlassEffect = true;
			this.btnOnOff1.ImageIndex = 0;
			this.btnOnOff1.ImageList = null;
			this.btnOnOff1.IsDefault = false;
			this.btnOnOff1.IsTabButton = false;
			this.btnOnOff1.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOnOff1.Name = "btnOnOff1";
			this.btnOnOff1.RoundFactor = 0;
			this.btnOnOff1.ShadowColor = System.Drawing.Color.Black;
			this.btnOnOff1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOnOff1.Tag = "1";
			this.btnOnOff1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOnOff1.TextColor = System.Drawing.Color.White;
			this.btnOnOff1.ToggleButton = false;
			this.btnOnOff1.UseDisabledImage = false;
			this.btnOnOff1.UseStyle = true;
			this.btnOnOff1.Click += new System.EventHandler(this.btnOnOff1_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Name = "label3";
			// 
			// CommandsPanel
			// 
			this.CommandsPanel.Controls.Add(this.panel2);
			this.CommandsPanel.Controls.Add(this.OuputsPanel);
			this.CommandsPanel.Controls.Add(this.MotorsPanel);
			resources.ApplyResources(this.CommandsPanel, "CommandsPanel");
			this.CommandsPanel.Name = "CommandsPanel";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblExtCmds);
			this.panel2.Controls.Add(this.shape5);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// lblExtCmds
			// 
			resources.ApplyResources(this.lblExtCmds, "lblExtCmds");
			this.lblExtCmds.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblExtCmds.ForeColor = System.Drawing.Color.White;
			this.lblExtCmds.Name = "lblExtCmds";
			this.lblExtCmds.Click += new System.EventHandler(this.lblExtCmds_Click);
			// 
			// shape5
			// 
			resources.ApplyResources(this.shape5, "shape5");
			this.shape5.FillColor = System.Drawing.SystemColors.Control;
			this.shape5.ForeColor = System.Drawing.Color.DimGray;
			this.shape5.LineWidth = 1;
			this.shape5.Name = "shape5";
			this.shape5.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.HorizontalLine;
			this.shape5.TextColor = System.Drawing.Color.Empty;
			// 
			// MotorsPanel
			// 
			this.MotorsPanel.Controls.Add(this.cbMode2);
			this.MotorsPanel.Controls.Add(this.label10);
			this.MotorsPanel.Controls.Add(this.lblMotor2Status);
			this.MotorsPanel.Controls.Add(this.lblMotor1Status);
			this.MotorsPanel.Controls.Add(this.cbMode1);
			this.MotorsPanel.Controls.Add(this.label2);
			this.MotorsPanel.Controls.Add(this.label1);
			this.MotorsPanel.Controls.Add(this.btnMotor2Close);
			this.MotorsPanel.Controls.Add(this.btnMotor2Stop);
			this.MotorsPanel.Controls.Add(this.btnMotor2Open);
			this.MotorsPanel.Controls.Add(this.btnMotor1Close);
			this.MotorsPanel.Controls.Add(this.btnMotor1Stop);
			this.MotorsPanel.Controls.Add(this.btnMotor1Open);
			this.MotorsPanel.Controls.Add(this.label9);
			this.MotorsPanel.Controls.Add(this.lblTimer2);
			this.MotorsPanel.Controls.Add(this.lblTimer1);
			this.MotorsPanel.Controls.Add(this.shape6);
			resources.ApplyResources(this.MotorsPanel, "MotorsPanel");
			this.MotorsPanel.Name = "MotorsPanel";
			// 
			// cbMode2
			// 
			this.cbMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMode2, "cbMode2");
			this.cbMode2.FormattingEnabled = true;
			this.cbMode2.Items.AddRange(new object[] {
			resources.GetString("cbMode2.Items"),
			resources.GetString("cbMode2.Items1")});
			this.cbMode2.Name = "cbMode2";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.ForeColor = System.Drawing.Color.LightGray;
			this.label10.Name = "label10";
			// 
			// lblMotor2Status
			// 
			resources.ApplyResources(this.lblMotor2Status, "lblMotor2Status");
			this.lblMotor2Status.ForeColor = System.Drawing.Color.FromArgb(255, 192, 128);
			this.lblMotor2Status.Name = "lblMotor2Status";
			// 
			// lblMotor1Status
			// 
			resources.ApplyResources(this.lblMotor1Status, "lblMotor1Status");
			this.lblMotor1Status.ForeColor = System.Drawing.Color.FromArgb(255, 192, 128);
			this.lblMotor1Status.Name = "lblMotor1Status";
			// 
			// cbMode1
			// 
			this.cbMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMode1, "cbMode1");
			this.cbMode1.FormattingEnabled = true;
			this.cbMode1.Items.AddRange(new object[] {
			resources.GetString("cbMode1.Items"),
			resources.GetString("cbMode1.Items1")});
			this.cbMode1.Name = "cbMode1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.LightGray;
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// btnMotor2Close
			// 
			this.btnMotor2Close.BackColor = System.Drawing.Color.Black;
			this.btnMotor2Close.BorderColor = System.Drawing.Color.Black;
			this.btnMotor2Close.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMotor2Close.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnMotor2Close.ExtraData = null;
			this.btnMotor2Close.Focusable = true;
			this.btnMotor2Close.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnMotor2Close, "btnMotor2Close");
			this.btnMotor2Close.ForeColor = System.Drawing.Color.Gray;
			this.btnMotor2Close.GlassEffect = true;
			this.btnMotor2Close.ImageIndex = 0;
			this.btnMotor2Close.ImageList = null;
			this.btnMotor2Close.IsDefault = false;
			this.btnMotor2Close.IsTabButton = false;
			this.btnMotor2Close.KeyCode = System.Windows.Forms.Keys.None;
			this.btnMotor2Close.Name = "btnMotor2Close";
			this.btnMotor2Close.RoundFactor = 0;
			this.btnMotor2Close.ShadowColor = System.Drawing.Color.Black;
			this.btnMotor2Close.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowDown;
			this.btnMotor2Close.Tag = "1";
			this.btnMotor2Close.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnMotor2Close.TextColor = System.Drawing.Color.White;
			this.btnMotor2Close.ToggleButton = false;
			this.btnMotor2Close.UseDisabledImage = false;
			this.btnMotor2Close.UseStyle = true;
			this.btnMotor2Close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Close_MouseDown);
			this.btnMotor2Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Close_MouseUp);
			// 
			// btnMotor2Stop
			// 
			this.btnMotor2Stop.BackColor = System.Drawing.Color.Black;
			this.btnMotor2Stop.BorderColor = System.Drawing.Color.Black;
			this.btnMotor2Stop.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMotor2Stop.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnMotor2Stop.ExtraData = null;
			this.btnMotor2Stop.Focusable = true;
			this.btnMotor2Stop.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnMotor2Stop, "btnMotor2Stop");
			this.btnMotor2Stop.ForeColor = System.Drawing.Color.Gray;
			this.btnMotor2Stop.GlassEffect = true;
			this.btnMotor2Stop.ImageIndex = 0;
			this.btnMotor2Stop.ImageList = null;
			this.btnMotor2Stop.IsDefault = false;
			this.btnMotor2Stop.IsTabButton = false;
			this.btnMotor2Stop.KeyCode = System.Windows.Forms.Keys.None;
			this.btnMotor2Stop.Name = "btnMotor2Stop";
			this.btnMotor2Stop.RoundFactor = 0;
			this.btnMotor2Stop.ShadowColor = System.Drawing.Color.Black;
			this.btnMotor2Stop.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Stop;
			this.btnMotor2Stop.Tag = "1";
			this.btnMotor2Stop.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnMotor2Stop.TextColor = System.Drawing.Color.White;
			this.btnMotor2Stop.ToggleButton = false;
			this.btnMotor2Stop.UseDisabledImage = false;
			this.btnMotor2Stop.UseStyle = true;
			this.btnMotor2Stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Stop_MouseDown);
			this.btnMotor2Stop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Stop_MouseUp);
			// 
			// btnMotor2Open
			// 
			this.btnMotor2Open.BackColor = System.Drawing.Color.Black;
			this.btnMotor2Open.BorderColor = System.Drawing.Color.Black;
			this.btnMotor2Open.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMotor2Open.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnMotor2Open.ExtraData = null;
			this.btnMotor2Open.Focusable = true;
			this.btnMotor2Open.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnMotor2Open, "btnMotor2Open");
			this.btnMotor2Open.ForeColor = System.Drawing.Color.Gray;
			this.btnMotor2Open.GlassEffect = true;
			this.btnMotor2Open.ImageIndex = 0;
			this.btnMotor2Open.ImageList = null;
			this.btnMotor2Open.IsDefault = false;
			this.btnMotor2Open.IsTabButton = false;
			this.btnMotor2Open.KeyCode = System.Windows.Forms.Keys.None;
			this.btnMotor2Open.Name = "btnMotor2Open";
			this.btnMotor2Open.RoundFactor = 0;
			this.btnMotor2Open.ShadowColor = System.Drawing.Color.Black;
			this.btnMotor2Open.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowUp;
			this.btnMotor2Open.Tag = "1";
			this.btnMotor2Open.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnMotor2Open.TextColor = System.Drawing.Color.White;
			this.btnMotor2Open.ToggleButton = false;
			this.btnMotor2Open.UseDisabledImage = false;
			this.btnMotor2Open.UseStyle = true;
			this.btnMotor2Open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Open_MouseDown);
			this.btnMotor2Open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Open_MouseUp);
			// 
			// btnMotor1Close
			// 
			this.btnMotor1Close.BackColor = System.Drawing.Color.Black;
			this.btnMotor1Close.BorderColor = System.Drawing.Color.Black;
			this.btnMotor1Close.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMotor1Close.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnMotor1Close.ExtraData = null;
			this.btnMotor1Close.Focusable = true;
			this.btnMotor1Close.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnMotor1Close, "btnMotor1Close");
			this.btnMotor1Close.ForeColor = System.Drawing.Color.Gray;
			this.btnMotor1Close.GlassEffect = true;
			this.btnMotor1Close.ImageIndex = 0;
			this.btnMotor1Close.ImageList = null;
			this.btnMotor1Close.IsDefault = false;
			this.btnMotor1Close.IsTabButton = false;
			this.btnMotor1Close.KeyCode = System.Windows.Forms.Keys.None;
			this.btnMotor1Close.Name = "btnMotor1Close";
			this.btnMotor1Close.RoundFactor = 0;
			this.btnMotor1Close.ShadowColor = System.Drawing.Color.Black;
			this.btnMotor1Close.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowDown;
			this.btnMotor1Close.Tag = "1";
			this.btnMotor1Close.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnMotor1Close.TextColor = System.Drawing.Color.White;
			this.btnMotor1Close.ToggleButton = false;
			this.btnMotor1Close.UseDisabledImage = false;
			this.btnMotor1Close.UseStyle = true;
			this.btnMotor1Close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Close_MouseDown);
			this.btnMotor1Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Close_MouseUp);
			// 
			// btnMotor1Stop
			// 
			this.btnMotor1Stop.BackColor = System.Drawing.Color.Black;
			this.btnMotor1Stop.BorderColor = System.Drawing.Color.Black;
			this.btnMotor1Stop.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMotor1Stop.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnMotor1Stop.ExtraData = null;
			this.btnMotor1Stop.Focusable = true;
			this.btnMotor1Stop.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnMotor1Stop, "btnMotor1Stop");
			this.btnMotor1Stop.ForeColor = System.Drawing.Color.Gray;
			this.btnMotor1Stop.GlassEffect = true;
			this.btnMotor1Stop.ImageIndex = 0;
			this.btnMotor1Stop.ImageList = null;
			this.btnMotor1Stop.IsDefault = false;
			this.btnMotor1Stop.IsTabButton = false;
			this.btnMotor1Stop.KeyCode = System.Windows.Forms.Keys.None;
			this.btnMotor1Stop.Name = "btnMotor1Stop";
			this.btnMotor1Stop.RoundFactor = 0;
			this.btnMotor1Stop.ShadowColor = System.Drawing.Color.Black;
			this.btnMotor1Stop.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Stop;
			this.btnMotor1Stop.Tag = "1";
			this.btnMotor1Stop.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnMotor1Stop.TextColor = System.Drawing.Color.White;
			this.btnMotor1Stop.ToggleButton = false;
			this.btnMotor1Stop.UseDisabledImage = false;
			this.btnMotor1Stop.UseStyle = true;
			this.btnMotor1Stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Stop_MouseDown);
			this.btnMotor1Stop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Stop_MouseUp);
			// 
			// btnMotor1Open
			// 
			this.btnMotor1Open.BackColor = System.Drawing.Color.Black;
			this.btnMotor1Open.BorderColor = System.Drawing.Color.Black;
			this.btnMotor1Open.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMotor1Open.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnMotor1Open.ExtraData = null;
			this.btnMotor1Open.Focusable = true;
			this.btnMotor1Open.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnMotor1Open, "btnMotor1Open");
			this.btnMotor1Open.ForeColor = System.Drawing.Color.Gray;
			this.btnMotor1Open.GlassEffect = true;
			this.btnMotor1Open.ImageIndex = 0;
			this.btnMotor1Open.ImageList = null;
			this.btnMotor1Open.IsDefault = false;
			this.btnMotor1Open.IsTabButton = false;
			this.btnMotor1Open.KeyCode = System.Windows.Forms.Keys.None;
			this.btnMotor1Open.Name = "btnMotor1Open";
			this.btnMotor1Open.RoundFactor = 0;
			this.btnMotor1Open.ShadowColor = System.Drawing.Color.Black;
			this.btnMotor1Open.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowUp;
			this.btnMotor1Open.Tag = "1";
			this.btnMotor1Open.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnMotor1Open.TextColor = System.Drawing.Color.White;
			this.btnMotor1Open.ToggleButton = false;
			this.btnMotor1Open.UseDisabledImage = false;
			this.btnMotor1Open.UseStyle = true;
			this.btnMotor1Open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Open_MouseDown);
			this.btnMotor1Open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Open_MouseUp);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Name = "label9";
			// 
			// lblTimer2
			// 
			resources.ApplyResources(this.lblTimer2, "lblTimer2");
			this.lblTimer2.ForeColor = System.Drawing.Color.White;
			this.lblTimer2.Name = "lblTimer2";
			// 
			// lblTimer1
			// 
			resources.ApplyResources(this.lblTimer1, "lblTimer1");
			this.lblTimer1.ForeColor = System.Drawing.Color.White;
			this.lblTimer1.Name = "lblTimer1";
			// 
			// shape6
			// 
			resources.ApplyResources(this.shape6, "shape6");
			this.shape6.FillColor = System.Drawing.SystemColors.Control;
			this.shape6.ForeColor = System.Drawing.Color.DimGray;
			this.shape6.LineWidth = 1;
			this.shape6.Name = "shape6";
			this.shape6.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.HorizontalLine;
			this.shape6.TextColor = System.Drawing.Color.Empty;
			// 
			// RadioPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.MinimumSize = new System.Drawing.Size(785, 183);
			this.Name = "RadioPanel";
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.Header.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.OuputsPanel.ResumeLayout(false);
			this.OuputsPanel.PerformLayout();
			this.CommandsPanel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.MotorsPanel.ResumeLayout(false);
			this.MotorsPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pbIcon;
		private System.Windows.Forms.Label lblLastEvent;
		private System.Windows.Forms.Label txtLastEvent;
		private System.Windows.Forms.Label txtName;
		private System.Windows.Forms.Label lblName;
		private Pridero.Windows.Controls.Shape colSeparator;
		private System.Windows.Forms.Label txtAddress;
		private System.Windows.Forms.Label lblAddress;
		private Pridero.Windows.Controls.PrideroButton btnOutput1;
		private Pridero.Windows.Controls.PrideroCheckbox chkOnOff1;
		private Pridero.Windows.Controls.PrideroButton btnOutput4;
		private Pridero.Windows.Controls.PrideroButton btnOutput3;
		private Pridero.Windows.Controls.PrideroButton btnOutput2;
		private Pridero.Windows.Controls.PrideroCheckbox chkOnOff4;
		private Pridero.Windows.Controls.PrideroCheckbox chkOnOff2;
		private Pridero.Windows.Controls.PrideroCheckbox chkOnOff3;
		private Pridero.Windows.Controls.PrideroButton btnTimer1;
		private System.Windows.Forms.Panel OuputsPanel;
		private System.Windows.Forms.Label label4;
		private Pridero.Windows.Controls.PrideroButton btnOnOff1;
		private System.Windows.Forms.Label label3;
		private Pridero.Windows.Controls.PrideroButton btnOnOff2;
		private Pridero.Windows.Controls.Shape shape2;
		private Pridero.Windows.Controls.Shape shape3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Pridero.Windows.Controls.Shape shape4;
		private Pridero.Windows.Controls.PrideroButton btnOnOff3;
		private Pridero.Windows.Controls.PrideroButton btnTimer2;
		private Pridero.Windows.Controls.PrideroButton btnOnOff4;
		private System.Windows.Forms.Panel CommandsPanel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblExtCmds;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel MotorsPanel;
		private Pridero.Windows.Controls.PrideroButton btnMotor2Close;
		private Pridero.Windows.Controls.PrideroButton btnMotor2Stop;
		private Pridero.Windows.Controls.PrideroButton btnMotor2Open;
		private Pridero.Windows.Controls.PrideroButton btnMotor1Close;
		private Pridero.Windows.Controls.PrideroButton btnMotor1Stop;
		private Pridero.Windows.Controls.PrideroButton btnMotor1Open;
		private System.Windows.Forms.Label lblTimer2;
		private System.Windows.Forms.Label lblTimer1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbMode1;
		private System.Windows.Forms.Label label2;
		private Pridero.Windows.Controls.Shape shape6;
		private System.Windows.Forms.Label lblMotor1Status;
		private System.Windows.Forms.Label lblMotor2Status;
		private System.Windows.Forms.ComboBox cbMode2;
		private System.Windows.Forms.Label label10;
		private Pridero.Windows.Controls.Shape shape5;
	}
}
