using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pridero.Systems.Protocols.DNP;
using TordaTor.Properties;
using TordaTor.Common;

namespace TordaTor.Installations
{
    partial class RadioCodesValueControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
          /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RadioCodesValueControl));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dgMemory = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Original = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbWriteBehaviour = new Pridero.Windows.Controls.PrideroComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMemory
            // 
            this.dgMemory.AllowUserToAddRows = false;
            this.dgMemory.AllowUserToDeleteRows = false;
            this.dgMemory.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgMemory, "dgMemory");
            this.dgMemory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMemory.BackgroundColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMemory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position,
            this.Original,
            this.Priority,
            this.Code,
            this.RND});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMemory.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgMemory.Name = "dgMemory";
            this.dgMemory.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMemory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgMemory.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgMemory.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgMemory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMemory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMemory_CellFormatting);
            // 
            // Position
            // 
            this.Position.DataPropertyName = "Address";
            this.Position.FillWeight = 11.8611F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            // 
            // Original
            // 
            this.Original.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Original.DataPropertyName = "Original";
            this.Original.FillWeight = 7F;
            resources.ApplyResources(this.Original, "Original");
            this.Original.Name = "Original";
            this.Original.ReadOnly = true;
            this.Original.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Original.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Priority
            // 
            this.Priority.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Priority.DataPropertyName = "Priority";
            this.Priority.FillWeight = 7F;
            resources.ApplyResources(this.Priority, "Priority");
            this.Priority.Name = "Priority";
            this.Priority.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "VirtualCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "00000000";
            this.Code.DefaultCellStyle = dataGridViewCellStyle5;
            this.Code.FillWeight = 20.33331F;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // RND
            // 
            this.RND.DataPropertyName = "Rnd";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RND.DefaultCellStyle = dataGridViewCellStyle6;
            this.RND.FillWeight = 13.55554F;
            resources.ApplyResources(this.RND, "RND");
            this.RND.Name = "RND";
            this.RND.ReadOnly = true;
            // 
            // cmbWriteBehaviour
            // 
            resources.ApplyResources(this.cmbWriteBehaviour, "cmbWriteBehaviour");
            this.cmbWriteBehaviour.BackColor = System.Drawing.Color.DimGray;
            this.cmbWriteBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteBehaviour.ForeColor = System.Drawing.Color.White;
            this.cmbWriteBehaviour.Name = "cmbWriteBehaviour";
            this.cmbWriteBehaviour.SelectedValueChanged += new System.EventHandler(this.cmbWriteBehaviour_SelectedValueChanged);
            // 
            // RadioCodesValueControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbWriteBehaviour);
            this.Controls.Add(this.dgMemory);
            this.Name = "RadioCodesValueControl";
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DataGridView dgMemory;
        private DataGridViewTextBoxColumn Position;
        private DataGridViewCheckBoxColumn Original;
        private DataGridViewTextBoxColumn Priority;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn RND;
        private Pridero.Windows.Controls.PrideroComboBox cmbWriteBehaviour;
    }
}
