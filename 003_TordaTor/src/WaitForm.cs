using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using TordaTor.Properties;

namespace TordaTor
{
  /// <summary>
  /// Implementa la finestra di attesa.
  /// </summary>
  public class WaitForm : System.Windows.Forms.Form
  {
    // designer fields
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer imageTimer;
    private System.Windows.Forms.Panel imagePnl;
    private System.Windows.Forms.Button cancelBtn;
    private System.Windows.Forms.Label messageLbl;

    //private fields
    private Bitmap image;
    /// <summary>
    /// Current animation frame, always from 0 to 7.
    /// </summary>
    private int frameIndex;
    private delegate void SetMessageDelegate(string message);
    private SetMessageDelegate messageInvoker;
    private delegate void SetDialogResultDelegate(DialogResult result);

    /// <summary>
    /// Finalizza la finestra.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForm));
    this.imageTimer = new System.Windows.Forms.Timer(this.components);
    this.imagePnl = new System.Windows.Forms.Panel();
    this.cancelBtn = new System.Windows.Forms.Button();
    this.messageLbl = new System.Windows.Forms.Label();
    this.SuspendLayout();
    // 
    // imageTimer
    // 
    this.imageTimer.Interval = 500;
    this.imageTimer.Tick += new System.EventHandler(this.imageTimer_Tick);
    // 
    // imagePnl
    // 
    this.imagePnl.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.imagePnl, "imagePnl");
    this.imagePnl.Name = "imagePnl";
    // 
    // cancelBtn
    // 
    resources.ApplyResources(this.cancelBtn, "cancelBtn");
    this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.cancelBtn.Name = "cancelBtn";
    this.cancelBtn.UseVisualStyleBackColor = true;
    this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
    // 
    // messageLbl
    // 
    resources.ApplyResources(this.messageLbl, "messageLbl");
    this.messageLbl.ForeColor = System.Drawing.Color.White;
    this.messageLbl.Name = "messageLbl";
    // 
    // WaitForm
    // 
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.Black;
    this.CancelButton = this.cancelBtn;
    this.CausesValidation = false;
    this.ControlBox = false;
    this.Controls.Add(this.messageLbl);
    this.Controls.Add(this.imagePnl);
    this.Controls.Add(this.cancelBtn);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "WaitForm";
    this.ShowInTaskbar = false;
    this.TopMost = true;
    this.VisibleChanged += new System.EventHandler(this.WaitForm_VisibleChanged);
    this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Costruttore base.
    /// </summary>
    public WaitForm()
    {
      InitializeComponent();
      this.image = Resources.splash_anim;
      messageInvoker = new SetMessageDelegate(ExecuteSetMessage);
    }

    /// <summary>
    /// Imposta il messaggio da mostrare.
    /// </summary>
    /// <param name="message"></param>
    public void SetMessage(string message)
    {
      // Can be called from a worker thread. Invoke runs the change on the UI thread and blocks the
      // caller until the text is set.
      if (this.InvokeRequired == true)
        this.Invoke(messageInvoker, new object[]{message});
      else
        ExecuteSetMessage(message);
    }

    /// <summary>
    /// Imposta il messaggio da mostrare.
    /// </summary>
    /// <param name="message"></param>
    private void ExecuteSetMessage(string message)
    {
      this.messageLbl.Text = message;
    }

    /// <summary>
    /// Imposta il messaggio da restituire alla chiusura nel risultato.
    /// </summary>
    /// <param name="result"></param>
    public void SetDialogResult(DialogResult result)
    {
      // Marshalled to the UI thread like SetMessage. Setting DialogResult on a form shown with
      // ShowDialog closes it.
      if (this.InvokeRequired == true)
        this.Invoke(new SetDialogResultDelegate(ExecuteSetDialogResult), new object[] { result });
      else
        ExecuteSetDialogResult(result);
    }

    /// <summary>
    /// Imposta il messaggio da restituire alla chiusura nel risultato.
    /// </summary>
    /// <param name="result"></param>
    private void ExecuteSetDialogResult(DialogResult result)
    {
      this.DialogResult = result;
    }

    /// <summary>
    /// Avvia l'animazione.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WaitForm_VisibleChanged(object sender, EventArgs e)
    {
      // The animation timer runs only while the window is visible.
      this.imageTimer.Enabled = this.Visible;
    }

    /// <summary>
    /// Effettua il traslamento dell'immagine.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void imageTimer_Tick(object sender, EventArgs e)
    {
      // Eight frames at the 500 ms timer interval make one full cycle every 4 seconds.
      frameIndex = (frameIndex + 1) % 8;
      // Refresh repaints at once instead of waiting for the message queue.
      this.Refresh();
    }

    /// <summary>
    /// Disegna l'immagine sulla finestra.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (this.Visible == true)
      {
        lock (this)
        {
          try
          {
            // Frames sit side by side in one 140-pixel-high strip. Frame 3 starts at x = 420, so
            // the strip must be at least 1120 pixels wide.
            int imagePosition = frameIndex * 140;
            Rectangle imageSelectioRectangle = new Rectangle(imagePosition, 0, 140, 140);
            // The frame is painted onto the form at the panel's corner. The panel's transparent
            // background lets it show through.
            e.Graphics.DrawImage(image, imagePnl.Left, imagePnl.Top, imageSelectioRectangle, GraphicsUnit.Pixel);
          }
          catch { }
        }
      }
    }

    /// <summary>
    /// Imposta il messaggio da restituire alla chiusura nel risultato per la chisura da pulsante annulla.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cancelBtn_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }
  }
}
