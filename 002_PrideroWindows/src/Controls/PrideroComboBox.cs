using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Pridero.Windows.Controls
{
	/// <summary>
    /// Combo box control.
    /// </summary>
    public class PrideroComboBox : ComboBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Disposes the designer container before the base combo box releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#region Constructor
		/// <summary>
		/// Creates the designer container so Dispose has something to release.
		/// </summary>
		public PrideroComboBox() : base()
		{
			InitializeComponent();
		}
		#endregion
	}
}
