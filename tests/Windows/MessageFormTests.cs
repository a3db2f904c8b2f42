using System.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using Xunit;

namespace Tests.Windows
{
    [Collection("UI")]
    public class MessageFormTests
    {
        class Host : STDForm
        {
            public STDMessageForm Msg { get { return MsgForm; } }
        }

        /// <summary>Clicks the shown button with this caption once the dialog is up.</summary>
        static void Press(STDMessageForm form, string caption, string[] seen)
        {
            form.Shown += delegate
            {
                seen[0] = UI.Find<Label>(form, form.Controls[1].Controls[0].Text) != null ? form.Controls[1].Controls[0].Text : null;
                UI.Click(UI.Find<PrideroButton>(form, caption));
            };
        }

        [Fact]
        public void AnswersWithThePressedButton()
        {
            using (STDMessageForm form = new STDMessageForm((Form)null))
            {
                string[] seen = new string[1];
                Press(form, "No", seen);
                Assert.Equal(DialogResult.No, form.Show("t", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                Assert.Equal("Delete?", seen[0]);
            }
        }

        [Fact]
        public void ReusedFormShowsOnlyTheCurrentButtons()
        {
            using (STDMessageForm form = new STDMessageForm((Form)null))
            {
                form.Shown += delegate { UI.Click((Button)form.CancelButton); };
                Assert.Equal(DialogResult.Cancel, form.Show("", "a", MessageBoxButtons.RetryCancel, MessageBoxIcon.None));
                // A single OK answers Escape with OK too; Retry and Cancel are gone.
                Assert.Equal(DialogResult.OK, form.Show("", "b", MessageBoxButtons.OK, MessageBoxIcon.None));
                Assert.False(UI.Find<PrideroButton>(form, "Retry").Visible);
                Assert.Equal(145, UI.Find<PrideroButton>(form, "OK").Left);
            }
        }

        [Fact]
        public void NumericCheckReportsTheFieldAndRefusesText()
        {
            using (Host host = new Host())
            using (TextBox box = new TextBox())
            {
                string shown = null;
                host.Msg.Shown += delegate
                {
                    shown = UI.Find<Label>(host.Msg, "\"Qty\", numeric values only") != null ? "numeric" : "other";
                    UI.Click(UI.Find<PrideroButton>(host.Msg, "OK"));
                };
                box.Text = "12";
                Assert.True(host.CheckLongValue("Qty", box, true));
                Assert.Null(shown);
                box.Text = "12a";
                Assert.False(host.CheckLongValue("Qty", box, true));
                Assert.Equal("numeric", shown);
            }
        }
    }
}
