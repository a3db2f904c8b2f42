/*
 * Opens functions from the device menus of three units and checks which editor or panel each
 * shows, that edited values reach the device, that editors refuse bad input with the expected
 * messages, and that long operations and radio memory codes work to the end. Each test runs inside
 * DeviceScreens.OnOwnStandIn, and DeviceScreens.Detail gives a unit's detail panel. Its DeviceMenu
 * is entered at a profile level with DeviceTests.Open, and Opens clicks a function by id and
 * checks that a control of the given name appears under FunctionValuePanel. Message boxes are
 * answered by MessageAnswer, and its collected texts are the checked result of the refusal test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Devices.Functions;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The function panels the device menu opens: value editors of each kind, long operations,
    /// clears and the radio memory codes.
    /// </summary>
    [Collection("ApplicationData")]
    public class FunctionPanelTests
    {
        [Fact]
        public void EachKindOfFunctionOpensItsEditorAndADateIsWrittenBack()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                Control parent = DeviceScreens.Detail(new DNPAddress(1, 1));
                PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                DeviceTests.Open(menu, ProfileTypeEnum.ControlUnit);
                Opens(parent, menu, "1", "ListValueControl");
                // a device value that is not in the list is saved back unchanged
                DMPMenuFunction multi = Opens(parent, menu, "128", "MultiValueControl");
                // The value is set on the device directly through the proxy, so the multi-value
                // editor then opens on a value that is not among its choices.
                ApplicationData.GetInstance().StandardDeviceProxy.SetFunctionValue(multi, new byte[] { 2 });
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    Opens(parent, menu, "128", "MultiValueControl");
                    // Saving without a change must raise no message box.
                    UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();
                    Assert.Empty(answer.Texts);
                }
                // The device still holds 2 after the save, showing the unlisted value went back
                // unchanged.
                Assert.Equal(new byte[] { 2 }, ApplicationData.GetInstance().StandardDeviceProxy.GetFunctionValue(multi, null, false));
                Opens(parent, menu, "18", "PositionValueControl");
                Opens(parent, menu, "24", "ManualPositionValueControl");
                Opens(parent, menu, "10", "ExecuteFunctionPanel");
                Opens(parent, menu, "12", "ClearFunctionPanel");
                // Leaves the control unit level before the standard level is opened from the root.
                menu.NavigateBackward();
                DeviceTests.Open(menu, ProfileTypeEnum.Standard);
                Opens(parent, menu, "12", "TextValueControl");
                // Enters the first group at the root, where the password function with id 19
                // lives.
                OpenGroup(menu);
                Opens(parent, menu, "19", "PasswordValueControl");

                parent = DeviceScreens.Detail(new DNPAddress(1, 2));
                menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                // The second root item of (1,2) is opened by its index rather than by profile
                // type.
                menu.SelectedIndex = 1;
                menu.ClickSelectedItem();
                Opens(parent, menu, "49", "CertificateControl");
                Opens(parent, menu, "32", "MemoryClearPanel");
                Opens(parent, menu, "37", "MemoryCodesFunctionPanel");

                parent = DeviceScreens.Detail(new DNPAddress(2, 1));
                menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                DeviceTests.Open(menu, ProfileTypeEnum.Display);
                // the save confirmation goes at the next edit of the time
                Opens(parent, menu, "17", "TimeValueControl");
                // Saving first makes the confirmation label visible, so the next assertions can
                // show that a new time hides it.
                UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();
                Label saved = UI.Find<Label>(Shown(parent), "lblMessage");
                Assert.True(saved.Visible);
                UI.Find<DateTimePicker>(parent, "tmpTime").Value = new DateTime(2000, 1, 1, 8, 30, 0);
                Assert.False(saved.Visible);
                // After the date is picked and saved, the test expects the first three stored
                // bytes to be the two-digit year, the month and the day, read back through the
                // proxy.
                DMPMenuFunction date = Opens(parent, menu, "16", "DateValueControl");
                UI.Find<DateTimePicker>(parent, "dtpDate").Value = new DateTime(2030, 5, 6);
                UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();
                byte[] written = ApplicationData.GetInstance().StandardDeviceProxy.GetFunctionValue(date, null, false);
                Assert.Equal(new byte[] { 30, 5, 6 }, new byte[] { written[0], written[1], written[2] });

                // no function of the stand-in has the hexadecimal format: the factory picks its editor
                DMPMenuFunction hex = new DMPMenuFunction();
                // The info is built from raw bytes, so no menu item is involved; the factory must
                // return exactly one control, and it must be a HexValueControl.
                hex.Info = new DMPFunctionInfo(new byte[] { 2, 0, 3, 1 });
                Assert.IsType<HexValueControl>(Assert.Single(ValueControlsFactory.GetValueControls(null, hex)));
            });
        }

        [Fact]
        public void EditorsRefuseAnAddressInUseUnequalPasswordsAndAShortCertificate()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                // One MessageAnswer spans the whole test, so the three refusals build up in order
                // and are compared together at the end.
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    Control parent = DeviceScreens.Detail(new DNPAddress(1, 1));
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    DeviceTests.Open(menu, ProfileTypeEnum.Standard);
                    // node 2 is the display's (2,1)
                    DMPMenuFunction address = Opens(parent, menu, "1", "RangeValueControl");
                    // One step up from the stored value is followed by a save; the assertion below
                    // shows the device still holds 1 after the refusal.
                    DeviceTests.Invoke(UI.Find<PrideroButton>(Shown(parent), "btnScrollUp"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();
                    Assert.Equal(new byte[] { 1 }, ApplicationData.GetInstance().StandardDeviceProxy.GetFunctionValue(address, null, false));

                    OpenGroup(menu);
                    Opens(parent, menu, "19", "PasswordValueControl");
                    // The two different entries lead to the second expected message,
                    // PASSWORD_confirmed_error.
                    UI.Find<TextBox>(parent, "txtNewPassword").Text = "1234";
                    UI.Find<TextBox>(parent, "txtConfirmPassword").Text = "4321";
                    UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();

                    parent = DeviceScreens.Detail(new DNPAddress(1, 2));
                    menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    menu.SelectedIndex = 1;
                    menu.ClickSelectedItem();
                    Opens(parent, menu, "49", "CertificateControl");
                    // typed digit by digit, a part moves on to the next one only once it is complete
                    CertificateControl certificate = (CertificateControl)parent.Controls.Find("CertificateControl", true)[0];
                    // The first part gets focus with all its text selected, so the typed keys
                    // replace what it held.
                    certificate.txtCert1.Select();
                    certificate.txtCert1.SelectAll();
                    Type(certificate.txtCert1, "12");
                    // After two digits focus stays in the first part, and the third digit moves it
                    // to the second part.
                    Assert.Same(certificate.txtCert1, certificate.ActiveControl);
                    Type(certificate.txtCert1, "3");
                    Assert.Same(certificate.txtCert2, certificate.ActiveControl);
                    // The texts are assigned directly instead of typed. Saving with them must
                    // raise the SAVE_check_values message, the last of the three expected.
                    certificate.txtCert1.Text = certificate.txtCert2.Text = "000";
                    certificate.txtCert3.Text = "999";
                    UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();

                    // The address message is formatted with 2 and 1, the display unit that already
                    // uses the node chosen above.
                    Assert.Equal(new string[] {
                        string.Format(DeviceScreens.Text("ERROR_address_used"), 2, 1),
                        DeviceScreens.Text("PASSWORD_confirmed_error"),
                        DeviceScreens.Text("SAVE_check_values") }, answer.Texts.ToArray());
                }
            });
        }

        [Fact]
        public void OperationsRunToTheEndAndRadioCodesAreStoredFoundAndCleared()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                Control parent = DeviceScreens.Detail(new DNPAddress(1, 1));
                PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                DeviceTests.Open(menu, ProfileTypeEnum.ControlUnit);
                // Ids 10 and 12 are the execute and clear panels the first test opens at this
                // level; each one is run and awaited in turn.
                foreach (string id in new string[] { "10", "12" })
                {
                    DeviceTests.Click(menu, id);
                    // The label is looked up before the click so the wait polls the same control
                    // that shows the operation state.
                    Label state = UI.Find<Label>(parent, "lblExecute");
                    UI.Find<PrideroButton>(parent, "btnExecute").PerformClick();
                    DeviceScreens.WaitFor(delegate { return state.Text == DeviceScreens.Text("ExecuteStatus_Completed"); });
                }

                parent = DeviceScreens.Detail(new DNPAddress(1, 2));
                menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                menu.SelectedIndex = 1;
                menu.ClickSelectedItem();
                // Storing the code and searching for it must find exactly one row.
                Assert.Equal(1, FindCode(parent, menu, 11259375, true));
                // the RND typed for the new code is stored with it
                Assert.Equal(1234, ((RollingCodeMemoryRecord)UI.Find<DataGridView>(parent, "dgMemory").Rows[0].DataBoundItem).Rnd);
                // Id 32 opens the memory clear panel; choosing the codes option and saving empties
                // the stored codes, so the search that follows finds none.
                DeviceTests.Click(menu, "32");
                UI.Find<RadioButton>(parent, "rbCodes").Checked = true;
                UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();
                Assert.Equal(0, FindCode(parent, menu, 11259375, false));
            });
        }

        /// <summary>
        /// Opens the radio codes, stores the code first (with RND 1234) when asked, and searches it;
        /// returns the rows found.
        /// </summary>
        private static int FindCode(Control parent, PrideroMenuControl menu, uint code, bool store)
        {
            DeviceTests.Click(menu, "37");
            if (store)
            {
                // A new record is started and the code is filled in by value. A key-up is then
                // raised on the box, as typing would end.
                UI.Find<PrideroButton>(parent, "btnNew").PerformClick();
                NumericTextBox typed = UI.Find<NumericTextBox>(parent, "txtCode");
                typed.UIntValue = code;
                DeviceTests.Invoke(typed, "OnKeyUp", new KeyEventArgs(Keys.D1));
                UI.Find<NumericTextBox>(parent, "txtRND").IntValue = 1234;
                UI.Find<PrideroButton>(Shown(parent), "btnSave").PerformClick();
            }
            // The search always runs, whether or not a code was just stored, and the result is the
            // number of grid rows shown.
            UI.Find<NumericTextBox>(parent, "txtValue").UIntValue = code;
            UI.Find<PrideroButton>(parent, "btnSearch").PerformClick();
            return UI.Find<DataGridView>(parent, "dgMemory").Rows.Count;
        }

        /// <summary>
        /// Opens a function of the shown menu level and checks the panel or editor it shows.
        /// </summary>
        private static DMPMenuFunction Opens(Control parent, PrideroMenuControl menu, string id, string shown)
        {
            DMPMenuFunction function = DeviceTests.Click(menu, id);
            // Controls.Find searches recursively, so the named control may sit at any depth under
            // the function panel.
            Assert.NotEmpty(Shown(parent).Controls.Find(shown, true));
            return function;
        }

        /// <summary>
        /// Where the detail shows the opened function (the menu beside it has buttons of the same names).
        /// </summary>
        private static Panel Shown(Control parent)
        {
            return UI.Find<Panel>(parent, "FunctionValuePanel");
        }

        private static void OpenGroup(PrideroMenuControl menu)
        {
            // Picks the first root item whose Tag is a group; the cast requires every root item's
            // Tag to be a DMPMenuFunction.
            menu.SelectedIndex = Array.FindIndex(menu.Root.Items, i => ((DMPMenuFunction)i.Tag).IsGroup);
            menu.ClickSelectedItem();
        }

        /// <summary>
        /// Keys typed in a box, as the keyboard sends them.
        /// </summary>
        private static void Type(Control box, string keys)
        {
            foreach (char key in keys)
            {
                // OnKeyPress is protected, so it is reached through reflection on Control. The
                // call still goes to any override in the box's own class, and each char becomes
                // one key press.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs(key) });
            }
        }
    }
}
