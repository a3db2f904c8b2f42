using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Functions
{
	/// <summary>
	/// Control for certificate
	/// </summary>
	public class CertificateControl : ValueControl
	{
		//Certificato fisso restituito se si ha ID = 0
		private const int NULL_CERT = 250539758;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.MaskedTextBox txtCert3;
		public System.Windows.Forms.MaskedTextBox txtCert2;
		public System.Windows.Forms.MaskedTextBox txtCert1;
		private System.Windows.Forms.Label label1;

		private bool initialized;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCert3 = new System.Windows.Forms.MaskedTextBox();
            this.txtCert2 = new System.Windows.Forms.MaskedTextBox();
            this.txtCert1 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCert3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCert2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCert1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtCert3
            // 
            this.txtCert3.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.txtCert3, "txtCert3");
            this.txtCert3.ForeColor = System.Drawing.Color.White;
            this.txtCert3.Name = "txtCert3";
            this.txtCert3.Click += new System.EventHandler(this.txtCert1_Click);
            // 
            // txtCert2
            // 
            this.txtCert2.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.txtCert2, "txtCert2");
            this.txtCert2.ForeColor = System.Drawing.Color.White;
            this.txtCert2.Name = "txtCert2";
            this.txtCert2.TextChanged += new System.EventHandler(this.txtCert2_TextChanged);
            this.txtCert2.Click += new System.EventHandler(this.txtCert1_Click);
            // 
            // txtCert1
            // 
            this.txtCert1.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.txtCert1, "txtCert1");
            this.txtCert1.ForeColor = System.Drawing.Color.White;
            this.txtCert1.Name = "txtCert1";
            this.txtCert1.TextChanged += new System.EventHandler(this.txtCert1_TextChanged);
            this.txtCert1.Click += new System.EventHandler(this.txtCert1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CertificateControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CertificateControl";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		#endregion
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="valueIndex"></param>
		/// <param name="function"></param>
		public CertificateControl(int valueIndex, DMPMenuFunction function)
			: base(valueIndex, function)
		{
			// The controls stay disabled until the first Value set calls Initialize, so the user
			// cannot edit before the device value has been loaded.
			InitializeComponent();

			//associa le funzione
			this.txtCert1.GotFocus += this.txtCert_GotFocus;
			this.txtCert2.GotFocus += this.txtCert_GotFocus;
			this.txtCert3.GotFocus += this.txtCert_GotFocus;

			//di default deve essere disabilitato perché va inizializzato
			this.Enabled = false;
		}

		/// <summary>
		/// Inizializza ed abilita il controllo
		/// </summary>
		private void Initialize()
		{
			//inizializza abilitando il controllo
			this.Enabled = true;
			this.initialized = true;
		}

		/// <summary>
		/// Aggiorna il valore.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			this.ParseValue();
		}

		/// <summary>
		/// Effettua il parsing
		/// </summary>
		private void ParseValue()
		{
			// -1 marks incomplete or unparsable input; a 0 entry is replaced by NULL_CERT below,
			// so 0 never reaches the device.
			int value = -1;
			//controllo bustina
			if (this.txtCert1.Text.Length == 3 && this.txtCert2.Text.Length == 3 && this.txtCert3.Text.Length == 3)
			{
				try
				{
					value = Int32.Parse(this.txtCert1.Text + this.txtCert2.Text + this.txtCert3.Text);
				}
				catch (Exception)
				{
					value = -1;
				}
			}

			// Only a changed value is stored, so a NULL_CERT already loaded stays as is while the
			// fields still read zero.
			if (value != this.functionValue)
			{
				//salva il valore
				this.functionValue = value;
				//se è zero usa il certificato fisso
				if (this.functionValue == 0)
				{
					this.functionValue = NULL_CERT;
				}
			}
		}

		/// <summary>
		/// Seleziona tutto il testo del controllo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCert_GotFocus(object sender, EventArgs e)
		{
			( (TextBoxBase)sender ).SelectAll();
		}

		/// <summary>
		/// Forza il focus sul secondo controllo di testo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCert1_TextChanged(object sender, EventArgs e)
		{
			if (this.txtCert1.MaskCompleted)
			{
				// Focus moves on automatically once a field holds three characters, so the nine
				// digits can be typed without pausing.
				this.txtCert2.Select();
			}
		}

		/// <summary>
		/// Forza il focus sul terzo controllo di testo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCert2_TextChanged(object sender, EventArgs e)
		{
			if (this.txtCert2.MaskCompleted)
			{
				this.txtCert3.Select();
			}
		}

		/// <summary>
		/// Select method
		/// </summary>
		public new void Select()
		{
			base.Select();

			this.txtCert1.Select();
		}

		private void txtCert1_Click(object sender, EventArgs e)
		{
			( (TextBoxBase)sender ).SelectAll();
		}

        /// <summary>
        /// XOR with 68, plus 5 when input bit 0x02 is set and 80 when input bit 0x20 is set. The
        /// extra masks test the input byte, and XOR with 68 leaves bits 0x02 and 0x20 unchanged, so
        /// the same routine serves both to encode and to decode.
        /// </summary>
        private byte EncodeDecode(byte data)
		{
			byte decodedData = 0;

			decodedData = (byte)( data ^ 68 );

			if ( ( data & 0x02 ) != 0 )
			{
				decodedData = (byte)( decodedData ^ 5 );
			}

			if ( ( data & 0x20 ) != 0 )
			{
				decodedData = (byte)( decodedData ^ 80 );
			}

			return decodedData;
		}

		/// <summary>
		/// Get/Set the value
		/// </summary>
		public override byte[] Value
		{
			get 
			{
				//forza il parsing
				this.ParseValue();
				// The divisions below consume functionValue; it is put back before returning.
				long parsed = this.functionValue;

				//prepara la trama
				byte[] result = new byte[5];

				//aggancia il primo blocco con modulo di unità
				result[3] = (byte)( this.functionValue % ( 0x01 << 8 ) );
				// The value is split big-endian into result[0..3], least significant byte last.
				// Example: 0x01020304 gives 01 02 03 04 before encoding. result[4] stays 0 and is
				// encoded too.
				this.functionValue /= ( 0x01 << 8 );

				result[2] = (byte)( this.functionValue % ( 0x01 << 8 ) );
				this.functionValue /= ( 0x01 << 8 );

				result[1] = (byte)( this.functionValue % ( 0x01 << 8 ) );
				this.functionValue /= ( 0x01 << 8 );

				result[0] = (byte)( this.functionValue % ( 0x01 << 8 ) );
				this.functionValue = parsed;

				//effettua la codifica
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = EncodeDecode( result[i] );
				}

				//maschera i 4 bit bassi del primo byte
				result[0] = (byte)( result[0] & 0x0F );

				//ritorna il risultato
				return result; 
			}
			// The incoming array is decoded in place, so the caller's buffer is changed. At least
			// four bytes are required; only bytes 0 to 3 form the number.
			set
			{
				if (this.initialized == false)
				{
					//abilita il controllo
					this.Initialize();
				}

				// Only the low nibble of byte 0 is kept, so the stored number is always below 2^28
				// (268435456), the upper bound checked in OnValidating.
				byte[] thisValue = value;

				//effettua la codifica
				for (int i = 0; i < thisValue.Length; i++)
				{
					thisValue[i] = EncodeDecode( thisValue[i] );
				}

				//maschera i 4 bit bassi del primo byte
				thisValue[0] = (byte)( thisValue[0] & 0x0F );

				//store value
				this.functionValue = thisValue[3] + ( thisValue[2] * 256 ) + ( thisValue[1] * 256 * 256 ) + ( thisValue[0] * 256 * 256 * 256 );

				//push value
				this.Push(this.functionValue);
			}
		}

		/// <summary>
		/// Push value to all fields
		/// </summary>
		/// <param name="value"></param>
		private void Push(long value)
		{
			//store
			this.functionValue = value;

			//se è il certificato fisso mostra zero
			if (value == NULL_CERT)
			{
				// The fixed certificate is shown as 000 000 000, the same thing the user types to
				// request it.
				value = 0;
			}

			//string value
			string sValue = value.ToString();

			//pad left il valore
			sValue = sValue.PadLeft(9, '0');

			//cert1
			this.txtCert1.Text = sValue.Substring(0, 3);

			//cert2
			this.txtCert2.Text = sValue.Substring(3, 3);

			//cert3
			this.txtCert3.Text = sValue.Substring(6, 3);

			//forza il re-paint
			this.Invalidate();
		}

		/// <summary>
		/// Valida il valore inserito
		/// </summary>
		/// <returns></returns>
		protected override bool OnValidating()
		{
            //crea il valore dei blocchi di testo
            int value = -1;
            //controllo bustina
            if (this.txtCert1.Text.Length == 3 && this.txtCert2.Text.Length == 3 && this.txtCert3.Text.Length == 3)
            {
                // Three 3-character fields give at most 999999999, which fits Int32. Parse
                // failures, such as blank mask characters, fall back to -1 and are rejected by the
                // range check.
                try
                {
                    value = Int32.Parse(this.txtCert1.Text + this.txtCert2.Text + this.txtCert3.Text);
                }
                catch (Exception)
                {
                    value = -1;
                }
            }


            // Zero maps to NULL_CERT before the range check, so an all-zero entry passes even
            // though 0 is below 1000.
            if (value == 0)
            {
                value = CertificateControl.NULL_CERT;
            }

            //check l'intervallo
			if (value < 1000 || value > 268435456)
			{
                ApplicationData.GetInstance().MainController.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, Resources.SAVE_check_values);
				return false;
			}

			return true;
		}
	}
}
