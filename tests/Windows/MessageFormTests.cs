/*
 * Tests the program's message box form directly: which button answers it, how a reused form shows
 * only the current buttons, and the numeric check that raises a message. Each answer comes from
 * UI.Later, whose timer ticks inside the modal loop that Show starts, so the click lands while the
 * box is open.
 */
using System.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using Xunit;

namespace Tests.Windows
{
    [Collection("UI")]
    public class MessageFormTests
    {
        /// <summary>
        /// Exposes STDForm's protected message form so the test can watch it appear.
        /// </summary>
        class Host : STDForm
        {
            public STDMessageForm Msg { get { return MsgForm; } }
        }

        [Fact]
        public void AnswersWithThePressedButton()
        {
            // The cast selects the constructor taking an owner form, here none.
            using (STDMessageForm form = new STDMessageForm((Form)null))
            {
                bool shown = false;
                UI.Later(delegate
                {
                    // Find matches text as well as name, so this finds the label showing the
                    // message.
                    shown = UI.Find<Label>(form, "Delete?") != null;
                    UI.Click(UI.Find<PrideroButton>(form, "No"));
                });
                Assert.Equal(DialogResult.No, form.Show("t", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                Assert.True(shown);
            }
        }

        [Fact]
        public void ReusedFormShowsOnlyTheCurrentButtons()
        {
            using (STDMessageForm form = new STDMessageForm((Form)null))
            {
                // For RetryCancel, CancelButton is the Cancel button, so the box answers Cancel.
                UI.Later(delegate { UI.Click((Button)form.CancelButton); });
                Assert.Equal(DialogResult.Cancel, form.Show("", "a", MessageBoxButtons.RetryCancel, MessageBoxIcon.None));
                // A single OK also answers Escape, with OK; Retry and Cancel are gone.
                UI.Later(delegate { UI.Click((Button)form.CancelButton); });
                Assert.Equal(DialogResult.OK, form.Show("", "b", MessageBoxButtons.OK, MessageBoxIcon.None));
                Assert.False(UI.Find<PrideroButton>(form, "Retry").Visible);
                // The lone OK button is laid out at left 145.
                Assert.Equal(145, UI.Find<PrideroButton>(form, "OK").Left);
            }
        }

        [Fact]
        public void NumericCheckNamesTheFieldAndRefusesText()
        {
            using (Host host = new Host())
            using (TextBox box = new TextBox())
            {
                string shown = null;
                // The box is only inspected once it becomes visible; when no box appears, shown
                // stays null.
                host.Msg.VisibleChanged += delegate
                {
                    if (host.Msg.Visible)
                        UI.Later(delegate
                        {
                            shown = UI.Find<Label>(host.Msg, "\"Qty\", numeric values only") != null ? "numeric" : "other";
                            UI.Click(UI.Find<PrideroButton>(host.Msg, "OK"));
                        });
                };
                box.Text = "12";
                // A whole number passes without any message.
                Assert.True(host.CheckLongValue("Qty", box, true));
                Assert.Null(shown);
                box.Text = "12a";
                // Text with a letter fails, and the message names the field in quotes.
                Assert.False(host.CheckLongValue("Qty", box, true));
                Assert.Equal("numeric", shown);
            }
        }
    }
}
