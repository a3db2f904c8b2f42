/*
 * Shows a modal message dialog that works like a MessageBox, with a text label, an icon and up to
 * five buttons in the bottom panel. Show fills in the title and text. It then uses the
 * MessageBoxButtons value to pick which buttons are visible, their widths and left edges, which
 * one is default, and a matching icon. An explicit MessageBoxIcon can then replace that icon. The
 * form is shown modally over the parent given to the constructor, and each button's click handler
 * sets DialogResult and closes the form, so Show returns the value of the button pressed.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using TordaTor.Common;

namespace TordaTor.Common
{
	/// <summary>
    /// Form dei messaggi in formato STD.
    /// 
    /// Questa form può essere esplicitamente utilizzata per visualizzazione
    /// messaggi. Pertanto, va invocato il metodo Show(...) per la visualizzazione
    /// del messaggio:
    /// 
    /// MessageForm msgForm = new MessageForm(Parent);
    /// msgForm.Show("Title", "Messaggio", buttons, icon);
    /// 
    /// oppure può svolgere semplicemente la ruolo della MessageBox standard.
    /// 
    /// In questo caso è necessario istanziare la form passandogli la
    /// form da cui si lancia, in questo modo la maschera risulterà modale:
    /// 
    /// MessageForm msgForm = new MessageForm(Parent);
    /// msgForm.ShowDialog(Parent);
	/// </summary>
	public partial class MessageForm : STDForm
    {
        #region Properties

        /// <summary>
        /// Padre dalla quale viene richiamata la form.
        /// </summary>
        private Form parent;
        #endregion

        #region Constructor
        /// <summary>
        /// Takes the owner window that Show later passes to ShowDialog, so the dialog is modal over
        /// that form.
        /// </summary>
        public MessageForm(Form parent)
        {
            // Must run first, because it creates the label, picture box and buttons that Show and
            // the other constructor write to.
            InitializeComponent();
            this.parent = parent;
        }
        #endregion

        #region Show
        /// <summary>
        /// Visualizza la form
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        public DialogResult Show(string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.lblMessage.Text = message;
            this.Text = title;

            // Every case sets the visibility of all five buttons. Button Left values are positions
            // inside PanelBottom, but they are computed from the label's width.
            switch (buttons)
            {
                case MessageBoxButtons.OK:

                    this.pictureBox.Image = SystemIcons.Information.ToBitmap();

                    this.btnOK.Visible = true;
                    this.btnOK.Width = 110;
                    // A single button is centred under the label: with a label 400 wide, Left =
                    // (400 - 110) / 2 = 145.
                    this.btnOK.Left = (this.lblMessage.Width - this.btnOK.Width) / 2;
                    this.btnOK.IsDefault = true;

                    this.btnCancel.Visible = false;
                    this.btnYes.Visible = false;
                    this.btnNo.Visible = false;
                    this.btnRetry.Visible = false;
                    break;

                case MessageBoxButtons.OKCancel:
                    this.pictureBox.Image = SystemIcons.Warning.ToBitmap();

                    this.btnCancel.Width = 110;
                    this.btnOK.Width = 110;
                    // Two buttons are right-aligned with a 10-pixel margin and a 5-pixel gap: with
                    // a label 400 wide, Cancel.Left = 390 - 110 = 280 and OK.Left = 280 - 5 - 110
                    // = 165, so OK ends at 275.
                    this.btnCancel.Left = (this.lblMessage.Width - 10) - this.btnCancel.Width;
                    this.btnOK.Left = this.btnCancel.Left - 5 - this.btnCancel.Width;
                    this.btnOK.IsDefault = true;

                    this.btnOK.Visible = true;
                    this.btnCancel.Visible = true;
                    this.btnYes.Visible = false;
                    this.btnNo.Visible = false;
                    this.btnRetry.Visible = false;
                    break;

                case MessageBoxButtons.YesNo:
                    this.pictureBox.Image = SystemIcons.Question.ToBitmap();

                    this.btnNo.Width = 110;
                    this.btnYes.Width = 110;
                    this.btnNo.Left = (this.lblMessage.Width - 10) - this.btnNo.Width;
                    this.btnYes.Left = this.btnNo.Left - 5 - this.btnNo.Width;
                    this.btnYes.IsDefault = true;

                    this.btnOK.Visible = false;
                    this.btnCancel.Visible = false;
                    this.btnYes.Visible = true;
                    this.btnNo.Visible = true;
                    this.btnRetry.Visible = false;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.pictureBox.Image = SystemIcons.Exclamation.ToBitmap();

                    this.btnCancel.Width = 110;
                    this.btnRetry.Width = 110;
                    this.btnCancel.Left = (this.lblMessage.Width - 10) - this.btnCancel.Width;
                    this.btnRetry.Left = this.btnCancel.Left - 5 - this.btnCancel.Width;
                    this.btnRetry.IsDefault = true;

                    this.btnOK.Visible = false;
                    this.btnCancel.Visible = true;
                    this.btnYes.Visible = false;
                    this.btnNo.Visible = false;
                    this.btnRetry.Visible = true;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.pictureBox.Image = SystemIcons.Question.ToBitmap();

                    // The three buttons are narrowed to 70 so they fit in the same span: with a
                    // label 400 wide, Cancel starts at 320, No at 245 and Yes at 170.
                    this.btnNo.Width = 70;
                    this.btnYes.Width = 70;
                    this.btnCancel.Width = 70;
                    this.btnCancel.Left = (this.lblMessage.Width - 10) - this.btnCancel.Width;
                    this.btnNo.Left = this.btnCancel.Left - 5 - this.btnNo.Width;
                    this.btnYes.Left = this.btnNo.Left - 5 - this.btnYes.Width;
                    this.btnYes.IsDefault = true;

                    this.btnOK.Visible = false;
                    this.btnCancel.Visible = true;
                    this.btnYes.Visible = true;
                    this.btnNo.Visible = true;
                    this.btnRetry.Visible = false;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    this.pictureBox.Image = SystemIcons.Error.ToBitmap();

                    // This case shows only OK, centred at its current width, with the error icon.
                    this.btnOK.IsDefault = true;
                    this.btnOK.Visible = true;
                    this.btnOK.Left = (this.lblMessage.Width - this.btnOK.Width) / 2;
                    this.btnCancel.Visible = false;
                    this.btnYes.Visible = false;
                    this.btnNo.Visible = false;
                    this.btnRetry.Visible = false;
                    break;
            }

            // An explicit icon overrides the one chosen from the buttons.
            switch (icon)
            {
                // MessageBoxIcon.Hand and Stop share Error's value, Exclamation shares Warning's
                // and Asterisk shares Information's, so those aliases match these cases too. None
                // matches no case and keeps the icon chosen from the buttons.
                case MessageBoxIcon.Error: this.pictureBox.Image = SystemIcons.Error.ToBitmap(); break;
                case MessageBoxIcon.Warning: this.pictureBox.Image = SystemIcons.Warning.ToBitmap(); break;
                case MessageBoxIcon.Question: this.pictureBox.Image = SystemIcons.Question.ToBitmap(); break;
                case MessageBoxIcon.Information: this.pictureBox.Image = SystemIcons.Information.ToBitmap(); break;
            }

            // Blocks until a click handler closes the form, then returns the DialogResult that
            // handler set. The parent field is null when the form was built with the title/message
            // constructor.
            return base.ShowDialog(parent);
        }
        #endregion

        /// <summary>
        /// Costruttore semplificato della form per l'utilizzo della form 
        /// come semplice MessageBox.
        /// </summary>
        /// <param name="title">Titolo del messaggio</param>
        /// <param name="message">Messaggio</param>
        public MessageForm(string title, string message)
        {
            // Leaves parent unset, and button visibility and layout stay as InitializeComponent
            // left them until Show is called. Show overwrites the title and text set here.
            InitializeComponent();
            this.lblMessage.Text = message;
            this.Text = title;
        }
    }
}
