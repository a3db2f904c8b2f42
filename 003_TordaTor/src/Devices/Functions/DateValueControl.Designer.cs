using System;
using System.Resources;
using System.Drawing;
namespace TordaTor.Devices.Functions
{
	partial class DateValueControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Pridero.Windows.Controls.PrideroDatePicker dtpDate;

		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DateValueControl ) );
			this.dtpDate = new Pridero.Windows.Controls.PrideroDatePicker();
			this.SuspendLayout();
			//
			// dtpDate
			//
			resources.ApplyResources( this.dtpDate, "dtpDate" );
			this.dtpDate.CalendarForeColor = System.Drawing.Color.White;
			this.dtpDate.CalendarMonthBackground = System.Drawing.Color.DimGray;
			this.dtpDate.CalendarTitleBackColor = System.Drawing.Color.Silver;
			this.dtpDate.CalendarTitleForeColor = System.Drawing.Color.Black;
			this.dtpDate.CalendarTrailingForeColor = System.Drawing.Color.DarkGray;
			this.dtpDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.ValueChanged += new System.EventHandler( this.dtpDate_ValueChanged );
			//
			// DateValueControl
			//
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.dtpDate );
			this.Name = "DateValueControl";
			this.Controls.SetChildIndex( this.dtpDate, 0 );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
