/*
 * Exercises the Pridero WinForms controls without a message loop: the menus, the on-screen
 * keyboard, the multi-state button and the numeric text box. Each test builds one control and
 * drives it through its protected mouse, click, key-press or validating handlers. The test
 * subscribes to the control's events and records into a list what the control raises or reports,
 * then asserts on that list or on the control's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Pridero.Windows.Controls;
using Xunit;

namespace Tests.Windows
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with each other, so these controls
    /// are never created concurrently with other "UI" tests.
    /// </summary>
    [Collection("UI")]
    public class ControlsTests
    {
        /// <summary>
        /// Subclassing gives access to the protected mouse handlers, which a test cannot call on
        /// the base control.
        /// </summary>
        class Menu : PrideroButtonMenuControl2
        {
            public void Press(int x, int y)
            {
                // A left button with one click and zero wheel delta, at control-relative
                // coordinates x and y.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                // Down then up with the same arguments, so the control sees one complete press at
                // a single point.
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        /// <summary>300 x 176 with 96 x 80 cells under a 16-pixel header: 3 x 2 items a page.</summary>
        static Menu NewMenu(int count, List<string> clicked)
        {
            Menu menu = new Menu();
            menu.Size = new Size(300, 176);
            PrideroMenuItem root = new PrideroMenuItem();
            for (int i = 0; i < count; i++)
            {
                PrideroMenuItem item = new PrideroMenuItem();
                item.Id = "id" + i;
                root.Add(item);
            }
            menu.Root = root;
            // Records the Id of every item the menu reports as clicked, in order.
            menu.ClickItem += delegate(PrideroMenuItem item) { clicked.Add(item.Id); return false; };
            return menu;
        }

        [Fact]
        public void PagedMenuClicksTheItemUnderThePointer()
        {
            List<string> clicked = new List<string>();
            using (Menu menu = NewMenu(10, clicked))
            {
                // Ten items make two pages: id0 to id5, then id6 to id9.
                menu.ScrollPageDown();
                // x = 150 falls in the middle column, and y = 40 falls in the first row under the
                // 16-pixel header. On the second page that cell holds id7.
                menu.Press(150, 40);
                Assert.Equal(new string[] { "id7" }, clicked.ToArray());
            }
        }

        [Fact]
        public void PagedMenuIgnoresDisabledItemsAndEmptyCells()
        {
            List<string> clicked = new List<string>();
            using (Menu menu = NewMenu(8, clicked))
            {
                // Disables id1, the middle item of the first row.
                menu.Root.Items[1].Enabled = false;
                // This press lands on the disabled id1 and must raise nothing.
                menu.Press(150, 40);
                menu.ScrollPageDown();
                // With eight items, the second page holds only id6 and id7, so x = 250 (the third
                // column) is an empty cell.
                menu.Press(250, 40);
                Assert.Empty(clicked);
            }
        }

        [Fact]
        public void MenuWithNoItemsClicksNothing()
        {
            List<string> clicked = new List<string>();
            using (Menu menu = NewMenu(0, clicked))
            {
                // With nothing to select, this call must not raise ClickItem.
                menu.ClickSelectedItem();
                Assert.Empty(clicked);
            }
        }

        [Fact]
        public void ArrowMenuPagesItsOwnItemsAgainOnEachResize()
        {
            using (PrideroButtonMenuControl menu = new PrideroButtonMenuControl())
            {
                PrideroMenuItem root = new PrideroMenuItem();
                foreach (string id in new string[] { "a", "_", "b" })
                {
                    PrideroMenuItem item = new PrideroMenuItem();
                    item.Id = id;
                    root.Add(item);
                }
                menu.Root = root;
                // 3 x 3 cells, then 3 x 2 with the last one the arrow: "b" starts the second page
                menu.Size = new Size(300, 256);
                // The second resize must lay the items out again rather than keep the 3 x 3 paging
                // from the first size.
                menu.Size = new Size(300, 176);
                Assert.Equal(new string[] { "a", "", "", "", "", "b" }, Array.ConvertAll(menu.Items, i => i.Id));
            }
        }

        [Fact]
        public void KeyboardRaisesCharacterAndControlKeys()
        {
            using (InputKeyboard keyboard = new InputKeyboard())
            {
                List<int> posted = new List<int>();
                keyboard.PostKeyboardMessage += delegate(int key) { posted.Add(key); };
                // Control keys are negated so both event streams can share one list. -8 and -13
                // are the Back and Enter virtual-key codes.
                keyboard.PostKeyboardEvent += delegate(byte key) { posted.Add(-key); };
                // Numeric mode is set before showing, so the "7" key exists when it is looked up.
                keyboard.InputType = InputKeyboard.InputTypeEnum.Numeric;
                keyboard.ShowInputKeyboard();
                UI.Click(UI.Find<PrideroButton>(keyboard, "7"));
                UI.Click(UI.Find<PrideroButton>(keyboard, "Back"));
                // Back does not hide the keyboard; only Enter does, as the later assertion shows.
                Assert.True(keyboard.Visible);
                UI.Click(UI.Find<PrideroButton>(keyboard, "Enter"));
                Assert.Equal(new int[] { '7', -8, -13 }, posted.ToArray());
                Assert.False(keyboard.Visible);
            }
        }

        [Fact]
        public void KeyboardKeysTakeNoFocusAndCapsTypesCapitals()
        {
            using (InputKeyboard keyboard = new InputKeyboard())
            {
                List<int> posted = new List<int>();
                keyboard.PostKeyboardMessage += delegate(int key) { posted.Add(key); };
                UI.Click(UI.Find<PrideroButton>(keyboard, "Caps"));
                UI.Click(UI.Find<PrideroButton>(keyboard, "Q"));
                Assert.Equal(new int[] { 'Q' }, posted.ToArray());
                // A button that cannot be selected cannot take focus away from the field being
                // typed into.
                Assert.False(UI.Find<PrideroButton>(keyboard, "Q").CanSelect);
            }
        }

        [Fact]
        public void MeasureKeyboardHasTheCultureDecimalSeparator()
        {
            using (InputKeyboard keyboard = new InputKeyboard())
            {
                keyboard.InputType = InputKeyboard.InputTypeEnum.Measure;
                // The separator is read from the current culture, so the test holds under any
                // culture.
                Assert.NotNull(UI.Find<PrideroButton>(keyboard, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                Assert.Null(UI.Find<PrideroButton>(keyboard, "A"));
            }
        }

        [Fact]
        public void MultiStateButtonCyclesBeforeItsClickHandlers()
        {
            using (PrideroMultiStateButton button = new PrideroMultiStateButton())
            {
                List<int> seen = new List<int>();
                // The handler reads SelectedIndex, so the list shows the index after each click
                // has advanced it.
                button.Click += delegate { seen.Add(button.SelectedIndex); };
                button.Labels = new string[] { "A", "B", "C" };
                button.SelectedIndex = -1;
                // An index of -1 shows no label.
                Assert.Equal("", button.Text);
                for (int i = 0; i < 4; i++)
                    UI.Click(button);
                // The index starts at -1 and goes 0, 1, 2 with the first three clicks. The fourth
                // click wraps it from 2 back to 0.
                Assert.Equal(new int[] { 0, 1, 2, 0 }, seen.ToArray());
                Assert.Equal("A", button.Text);
            }
        }

        [Fact]
        public void MultiStateButtonWithoutLabelsKeepsItsIndex()
        {
            using (PrideroMultiStateButton button = new PrideroMultiStateButton())
            {
                button.SelectedIndex = 0;
                UI.Click(button);
                // With no labels there is nothing to cycle through, so the index stays 0.
                Assert.Equal(0, button.SelectedIndex);
                Assert.Equal("", button.Text);
            }
        }

        [Fact]
        public void NumericBoxRefusesWhatIsNotANumber()
        {
            using (NumericTextBox box = new NumericTextBox())
            {
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                Assert.False(UI.Refused(box, '5'));
                Assert.True(UI.Refused(box, 'a'));
                // Only the first character of the separator string is typed.
                Assert.True(UI.Refused(box, sep[0]));
                Assert.True(UI.Refused(box, '-'));
                box.AllowDecimal = true;
                // A negative minimum is what allows the minus sign.
                box.MinValue = -10;
                Assert.False(UI.Refused(box, sep[0]));
                Assert.False(UI.Refused(box, '-'));
                // The sign only as the first character, and nothing past MaxLength but Back.
                box.Text = "1";
                box.MaxLength = 1;
                Assert.True(UI.Refused(box, '-'));
                Assert.True(UI.Refused(box, '2'));
                // Backspace is still accepted when the box is at its MaxLength.
                Assert.False(UI.Refused(box, '\b'));
            }
        }

        [Fact]
        public void NumericBoxClampsToItsRangeOnValidating()
        {
            using (NumericTextBox box = new NumericTextBox())
            {
                box.MaxValue = 100;
                box.Text = "150";
                // OnValidating is protected, so the helper calls it by reflection. 150 is above
                // MaxValue = 100 and is clamped down.
                UI.Invoke(box, "OnValidating", new CancelEventArgs());
                Assert.Equal("100", box.Text);
                box.Text = "-3";
                // The range is changed after the text is set, so -3 is only clamped up to 5 on the
                // next validation.
                box.MinValue = 5;
                UI.Invoke(box, "OnValidating", new CancelEventArgs());
                Assert.Equal("5", box.Text);
            }
        }
    }
}
