using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Button that steps through a list of states on every click; the caption is the label of the
	/// selected state.
	/// </summary>
	public class PrideroMultiStateButton : PrideroButton
	{
		private string[] labels = new string[0];
		/// <summary>
		/// The stored array itself is returned, so labels written into it show on the next paint.
		/// </summary>
		public string[] Labels
		{
			get { return this.labels; }
			set { this.labels = value; Invalidate(); }
		}

		private Color[] colors = new Color[0];
		/// <summary>
		/// Optional face colour per state; a missing or Empty entry keeps the normal face.
		/// </summary>
		public Color[] Colors
		{
			get { return this.colors; }
			set { this.colors = value; Invalidate(); }
		}

		private int selectedIndex = -1;
		/// <summary>
		/// Any value is accepted; outside the labels no caption is shown.
		/// </summary>
		public int SelectedIndex
		{
			get { return this.selectedIndex; }
			set { this.selectedIndex = value; Invalidate(); }
		}

		public override string Text
		{
			get
			{
				if (labels != null && selectedIndex >= 0 && selectedIndex < labels.Length && labels[selectedIndex] != null)
				{
					return labels[selectedIndex];
				}
				return "";
			}
			set
			{
				base.Text = value;
			}
		}

		protected override Color StateColor
		{
			get
			{
				if (colors != null && selectedIndex >= 0 && selectedIndex < colors.Length)
				{
					return colors[selectedIndex];
				}
				return Color.Empty;
			}
		}

		public PrideroMultiStateButton()
		{
		}

		/// <summary>
		/// The next state is selected before the Click handlers run, so they read the new index;
		/// after the last state the first follows, and no labels leave the index unchanged.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (labels != null && labels.Length > 0)
			{
				SelectedIndex = (selectedIndex + 1) % labels.Length;
			}
			base.OnClick(e);
		}
	}
}
