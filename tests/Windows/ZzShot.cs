using System.Drawing;
using System.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using Xunit;
namespace Tests.Windows
{
    [Collection("UI")]
    public class ZzShot
    {
        [Fact]
        public void Shot()
        {
            using (STDMessageForm form = new STDMessageForm((Form)null))
            {
                form.BackColor = Color.Black; form.TextColor = Color.White; form.UseIcon = true;
                UI.Later(delegate
                {
                    Bitmap bmp = new Bitmap(form.Width, form.Height);
                    Graphics.FromImage(bmp).CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, form.Size);
                    bmp.Save("/tmp/msg.png");
                    UI.Click((Button)form.CancelButton);
                });
                form.Show("Title", "Do you want to save the configuration now?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            using (InputKeyboard kb = new InputKeyboard())
            {
                kb.BackColor = Color.Black; kb.Size = new Size(800, 200); kb.InputType = InputKeyboard.InputTypeEnum.VirtualKeyboard;
                Form f = new Form(); f.ClientSize = new Size(800, 200); f.Controls.Add(kb); f.Show(); Application.DoEvents();
                Bitmap bmp = new Bitmap(800, 230); Graphics.FromImage(bmp).CopyFromScreen(f.Location, Point.Empty, bmp.Size); bmp.Save("/tmp/kb.png"); f.Close();
            }
        }
    }
}
