/*
 * Edits one DMP packet's profile, command, sequence, data bytes and eight flag bits. The private
 * flags field holds the flag byte: the Flags setter mirrors each bit onto its check box, and a
 * click on any box runs cbFin_Click, which sets or clears the bit held in that box's Tag. The
 * text-backed properties parse on every read and return 0 for input that does not parse.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
namespace TordaTor
{
	/// <summary>
	/// Summary description for DMPCommandPanel.
	/// </summary>
	public class DMPCommandPanel : System.Windows.Forms.UserControl
	{
		private Pridero.Systems.Protocols.DNP.DMPFlagsEnum flags;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.TextBox txtData;
		public System.Windows.Forms.CheckBox cbReq;
		public System.Windows.Forms.CheckBox cbEvt;
		public System.Windows.Forms.CheckBox cbSet;
		public System.Windows.Forms.CheckBox cbGet;
		public System.Windows.Forms.CheckBox cbAck;
		public System.Windows.Forms.CheckBox cbErr;
		public System.Windows.Forms.CheckBox cbDat;
		public System.Windows.Forms.CheckBox cbFin;
		public System.Windows.Forms.TextBox txtSequence;
		public System.Windows.Forms.TextBox txtCommand;
		public System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbProfile;
		public ProfileTypeEnum Profile
		{
			get
			{
				try
				{
					// The combo index equals the profile's byte value, with the "?" items filling
					// the gaps, so index 10 reads as Radio; no selection (-1) becomes 255 after
					// the byte cast.
					return (ProfileTypeEnum)(byte)cbProfile.SelectedIndex;
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				try
				{
					// A value with no matching item (above 10 here) makes SelectedIndex throw, and
					// the catch falls back to the first item.
					cbProfile.SelectedIndex = (int)(byte)value;
				}
				catch
				{
					cbProfile.SelectedIndex = 0;
				}
			}
		}

		public DMPFlagsEnum Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
				// Setting Checked from code does not raise Click, so these lines never feed back
				// into flags.
				cbFin.Checked = isFlagSet(DMPFlagsEnum.Fin);
				cbDat.Checked = isFlagSet(DMPFlagsEnum.Dat);
				cbErr.Checked = isFlagSet(DMPFlagsEnum.Err);
				cbAck.Checked = isFlagSet(DMPFlagsEnum.Ack);
				cbGet.Checked = isFlagSet(DMPFlagsEnum.Get);
				cbSet.Checked = isFlagSet(DMPFlagsEnum.Set);
				cbEvt.Checked = isFlagSet(DMPFlagsEnum.Evt);
				cbReq.Checked = isFlagSet(DMPFlagsEnum.Req);
			}
		}

		public byte Command
		{
			get
			{
				try
				{
					// Empty, non-numeric or out-of-range text such as "300" makes Parse throw, and
					// the property returns 0.
					return Byte.Parse(txtCommand.Text);
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				txtCommand.Text = value.ToString();
			}
		}

		public byte Sequence
		{
			get
			{
				try
				{
					return Byte.Parse(txtSequence.Text);
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				txtSequence.Text = value.ToString();
			}
		}

		public byte[] Data
		{
			get
			{
				string data = txtData.Text;
				// Commas and semicolons both separate values and empty pieces are dropped, so "1,
				// 2;;300" gives three tokens; a token that fails to parse keeps its place as 0,
				// giving {1, 2, 0}.
				string[] values = data.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
				byte[] datavalues = new byte[values.Length];
				for (int i = 0; i < datavalues.Length; i++)
				{
					try
					{
						datavalues[i] = Byte.Parse(values[i].Trim());
					}
					catch (Exception)
					{
						datavalues[i] = 0;
					}
				}
				return datavalues;
			}
			set
			{
				txtData.Text = "";
				for (int i = 0; i < value.Length; i++)
				{
					txtData.Text += value[i] + ",";
				}
				if (txtData.Text.Length > 0)
				{
					// Removes the trailing comma, so {1, 2} shows as "1,2"; an empty array leaves
					// the box empty.
					txtData.Text = txtData.Text.Substring(0, txtData.Text.Length - 1);
				}
			}
		}

		public DMPCommandPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void cbFin_Click(object sender, System.EventArgs e)
		{
			CheckBox item = (CheckBox)sender;
			if (item.Checked)
			{
				// Click fires after the box toggles, so Checked is already the new state; Tag
				// holds the bit value, from 1 for Fin up to 128 for Req.
				setFlag(Byte.Parse(item.Tag.ToString()));
			}
			else
			{
				resetFlag(Byte.Parse(item.Tag.ToString()));
			}
		}

		private void resetFlag(byte value)
		{
			// Example: flags 0x0B with value 2 gives 0x0B & ~0x02 = 0x09, leaving the other bits
			// unchanged.
			flags = (Pridero.Systems.Protocols.DNP.DMPFlagsEnum)((byte)flags & ~value);
		}

		private void setFlag(byte value)
		{
			flags = (Pridero.Systems.Protocols.DNP.DMPFlagsEnum)((byte)flags | value);
		}

		private bool isFlagSet(Pridero.Systems.Protocols.DNP.DMPFlagsEnum flag)
		{
			return ((flags & flag) == 0) ? false : true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbProfile = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtData = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cbReq = new System.Windows.Forms.CheckBox();
			this.cbEvt = new System.Windows.Forms.CheckBox();
			this.cbSet = new System.Windows.Forms.CheckBox();
			this.cbGet = new System.Windows.Forms.CheckBox();
			this.cbAck = new System.Windows.Forms.CheckBox();
			this.cbErr = new System.Windows.Forms.CheckBox();
			this.cbDat = new System.Windows.Forms.CheckBox();
			this.cbFin = new System.Windows.Forms.CheckBox();
			this.txtSequence = new System.Windows.Forms.TextBox();
			this.txtCommand = new System.Windows.Forms.TextBox();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbProfile);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.txtData);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cbReq);
			this.groupBox2.Controls.Add(this.cbEvt);
			this.groupBox2.Controls.Add(this.cbSet);
			this.groupBox2.Controls.Add(this.cbGet);
			this.groupBox2.Controls.Add(this.cbAck);
			this.groupBox2.Controls.Add(this.cbErr);
			this.groupBox2.Controls.Add(this.cbDat);
			this.groupBox2.Controls.Add(this.cbFin);
			this.groupBox2.Controls.Add(this.txtSequence);
			this.groupBox2.Controls.Add(this.txtCommand);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(242, 229);
			this.groupBox2.TabIndex = 27;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "DMP Packet";
			// 
			// cbProfile
			// 
			this.cbProfile.FormattingEnabled = true;
			this.cbProfile.Items.AddRange(new object[] {
            "Standard",
            "Display",
            "?",
            "?",
            "Centrale",
            "?",
            "?",
            "?",
            "?",
            "?",
            "Radio"});
			this.cbProfile.Location = new System.Drawing.Point(128, 14);
			this.cbProfile.Name = "cbProfile";
			this.cbProfile.Size = new System.Drawing.Size(100, 21);
			this.cbProfile.TabIndex = 17;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "Profile:";
			// 
			// txtData
			// 
			this.txtData.Location = new System.Drawing.Point(9, 154);
			this.txtData.Multiline = true;
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(219, 58);
			this.txtData.TabIndex = 14;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 138);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(33, 13);
			this.label8.TabIndex = 13;
			this.label8.Text = "Data:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 115);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Sequence:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 43);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Command:";
			// 
			// cbReq
			// 
			this.cbReq.AutoSize = true;
			this.cbReq.Location = new System.Drawing.Point(181, 92);
			this.cbReq.Name = "cbReq";
			this.cbReq.Size = new System.Drawing.Size(46, 17);
			this.cbReq.TabIndex = 10;
			this.cbReq.Tag = "128";
			this.cbReq.Text = "Req";
			this.cbReq.UseVisualStyleBackColor = true;
			this.cbReq.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbEvt
			// 
			this.cbEvt.AutoSize = true;
			this.cbEvt.Location = new System.Drawing.Point(125, 92);
			this.cbEvt.Name = "cbEvt";
			this.cbEvt.Size = new System.Drawing.Size(42, 17);
			this.cbEvt.TabIndex = 9;
			this.cbEvt.Tag = "64";
			this.cbEvt.Text = "Evt";
			this.cbEvt.UseVisualStyleBackColor = true;
			this.cbEvt.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbSet
			// 
			this.cbSet.AutoSize = true;
			this.cbSet.Location = new System.Drawing.Point(65, 92);
			this.cbSet.Name = "cbSet";
			this.cbSet.Size = new System.Drawing.Size(42, 17);
			this.cbSet.TabIndex = 8;
			this.cbSet.Tag = "32";
			this.cbSet.Text = "Set";
			this.cbSet.UseVisualStyleBackColor = true;
			this.cbSet.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbGet
			// 
			this.cbGet.AutoSize = true;
			this.cbGet.Location = new System.Drawing.Point(8, 92);
			this.cbGet.Name = "cbGet";
			this.cbGet.Size = new System.Drawing.Size(43, 17);
			this.cbGet.TabIndex = 7;
			this.cbGet.Tag = "16";
			this.cbGet.Text = "Get";
			this.cbGet.UseVisualStyleBackColor = true;
			this.cbGet.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbAck
			// 
			this.cbAck.AutoSize = true;
			this.cbAck.Location = new System.Drawing.Point(181, 69);
			this.cbAck.Name = "cbAck";
			this.cbAck.Size = new System.Drawing.Size(45, 17);
			this.cbAck.TabIndex = 5;
			this.cbAck.Tag = "8";
			this.cbAck.Text = "Ack";
			this.cbAck.UseVisualStyleBackColor = true;
			this.cbAck.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbErr
			// 
			this.cbErr.AutoSize = true;
			this.cbErr.Location = new System.Drawing.Point(125, 69);
			this.cbErr.Name = "cbErr";
			this.cbErr.Size = new System.Drawing.Size(39, 17);
			this.cbErr.TabIndex = 4;
			this.cbErr.Tag = "4";
			this.cbErr.Text = "Err";
			this.cbErr.UseVisualStyleBackColor = true;
			this.cbErr.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbDat
			// 
			this.cbDat.AutoSize = true;
			this.cbDat.Location = new System.Drawing.Point(65, 69);
			this.cbDat.Name = "cbDat";
			this.cbDat.Size = new System.Drawing.Size(43, 17);
			this.cbDat.TabIndex = 3;
			this.cbDat.Tag = "2";
			this.cbDat.Text = "Dat";
			this.cbDat.UseVisualStyleBackColor = true;
			this.cbDat.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// cbFin
			// 
			this.cbFin.AutoSize = true;
			this.cbFin.Location = new System.Drawing.Point(8, 69);
			this.cbFin.Name = "cbFin";
			this.cbFin.Size = new System.Drawing.Size(40, 17);
			this.cbFin.TabIndex = 2;
			this.cbFin.Tag = "1";
			this.cbFin.Text = "Fin";
			this.cbFin.UseVisualStyleBackColor = true;
			this.cbFin.Click += new System.EventHandler(this.cbFin_Click);
			// 
			// txtSequence
			// 
			this.txtSequence.Location = new System.Drawing.Point(128, 115);
			this.txtSequence.Name = "txtSequence";
			this.txtSequence.Size = new System.Drawing.Size(100, 20);
			this.txtSequence.TabIndex = 1;
			// 
			// txtCommand
			// 
			this.txtCommand.Location = new System.Drawing.Point(128, 43);
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.Size = new System.Drawing.Size(100, 20);
			this.txtCommand.TabIndex = 0;
			// 
			// DMPCommandPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Name = "DMPCommandPanel";
			this.Size = new System.Drawing.Size(242, 229);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
