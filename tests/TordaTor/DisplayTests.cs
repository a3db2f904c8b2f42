/*
 * Drives the screens of the display device (2,1) through their controls: the logged events list
 * with its filter and CSV export, the GSM command list with add, edit, search and delete, and the
 * sending of language, firmware and module firmware files. Each test runs inside
 * InstallationsHost.Run, finds controls by name with UI.Find and opens menu entries by id.
 * MessageAnswer and FileAnswer answer the message boxes and file dialogs the screens raise.
 * HexFile writes the temporary firmware files the upload test loads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The display (2,1) of the stand-in: its log, GSM commands, files and module firmware. Its
    /// scheduled commands are in DeviceTests.
    /// </summary>
    [Collection("ApplicationData")]
    public class DisplayTests
    {
        [Fact]
        public void LoggedEventsAreFilteredAndSavedAsCsv()
        {
            InstallationsHost.Run(delegate
            {
                Panel parent = OpenDisplay();
                DeviceTests.Click(UI.Find<PrideroMenuControl>(parent, "DeviceMenu"), "24");
                ListView list = UI.Find<ListView>(parent, "lsvLoggedEvents");
                // The unfiltered count is the upper bound: a working filter must drop some events
                // but keep at least one.
                int all = list.Items.Count;

                // the display's own events only, in the list and in the file
                ComboBox filter = UI.Find<ComboBox>(parent, "cmbDeviceFilter");
                // IndexOf returns -1 when no entry has this text, which would leave the combo with
                // no selection.
                filter.SelectedIndex = IndexOf(filter, "Display [2,1]");
                Assert.InRange(list.Items.Count, 1, all - 1);
                string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                // The dialog opened by the save button is answered with this path while the answer
                // is in scope.
                using (new FileAnswer(csv))
                {
                    DiagnosticTests.Click(parent, "btnSaveToFile");
                }
                string[] lines = File.ReadAllLines(csv);
                // The first CSV line is the header, the three column titles joined by semicolons.
                // Every further line is one listed event, so the file has one line more than the
                // list.
                Assert.Equal(DeviceScreens.Text("LOG_DEVICE") + ";" + DeviceScreens.Text("LOG_DATA") + ";" + DeviceScreens.Text("LOG_EVENT"), lines[0]);
                Assert.Equal(list.Items.Count + 1, lines.Length);
                foreach (ListViewItem item in list.Items)
                {
                    Assert.Equal("Display", item.Text);
                }
            });
        }

        [Fact]
        public void GsmCommandNeedsAPhoneNumberAndIsSavedAndDeletedOnTheDisplay()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    Panel parent = OpenDisplay();
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    DeviceTests.Click(menu, "33");
                    DiagnosticTests.Click(parent, "btnListNew");
                    // Saving a new command with no phone number must be refused with exactly one
                    // message.
                    DiagnosticTests.Click(parent, "btnDetailSave");
                    Assert.Equal(new string[] { DeviceScreens.Text("VAL_phonenumber_required") }, answer.Texts.ToArray());

                    UI.Find<PrideroCheckbox>(parent, "chkEnabled").Checked = true;
                    UI.Find<TextBox>(parent, "txtPhoneNumber").Text = "5551234";
                    // One press of btnAddressUp sets the address, so the saved command is listed
                    // with address 1 in its third column.
                    DiagnosticTests.Click(parent, "btnAddressUp");
                    DiagnosticTests.Click(parent, "btnDetailSave");

                    // read back from the display
                    DeviceTests.Click(menu, "33");
                    ListView list = UI.Find<ListView>(parent, "lsvGSMCommands");
                    Assert.Single(list.Items);
                    Assert.Equal("5551234", list.Items[0].SubItems[1].Text);
                    Assert.Equal("1", list.Items[0].SubItems[2].Text);

                    // edited to another number, it is listed under that number only
                    list.Items[0].Selected = true;
                    // Changing the number must replace the stored one: a search by the old number
                    // finds nothing, and a search by the new one finds the single edited command.
                    DiagnosticTests.Click(parent, "btnListModify");
                    UI.Find<TextBox>(parent, "txtPhoneNumber").Text = "5559999";
                    DiagnosticTests.Click(parent, "btnDetailSave");
                    UI.Find<TextBox>(parent, "txtPhoneSearch").Text = "5551234";
                    DiagnosticTests.Click(parent, "btnPhoneSearch");
                    Assert.Empty(list.Items);
                    UI.Find<TextBox>(parent, "txtPhoneSearch").Text = "5559999";
                    DiagnosticTests.Click(parent, "btnPhoneSearch");
                    Assert.Single(list.Items);
                    list.Items[0].Selected = true;
                    DiagnosticTests.Click(parent, "btnListDelete");
                    // After the delete, the list is read from the display again and must be empty.
                    DeviceTests.Click(menu, "33");
                    Assert.Empty(UI.Find<ListView>(parent, "lsvGSMCommands").Items);
                    // Two message boxes in all: the earlier validation message and one more raised
                    // later in the test.
                    Assert.Equal(2, answer.Texts.Count);
                }
            });
        }

        [Fact]
        public void FilesAndModuleFirmwareAreSentToTheDisplayAndAnUnreadableFileIsRefused()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    Panel parent = DeviceTests.OpenDevice(new DNPAddress(2, 1));
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    // The file upload entries are on the advanced level of the menu.
                    DeviceTests.OpenAdvanced(menu);
                    // The same file serves both the language resources entry 7 and the firmware
                    // entry 6, and both must finish without any message box.
                    string hex = HexFile("OVIEW-A", "2.00");
                    DeviceTests.Click(menu, "7");
                    LoadFile(parent, hex);
                    Assert.Equal(DeviceScreens.Text("LANGUAGERESOURCESFILE_completed"), UI.Find<Label>(parent, "lblResult").Text);

                    DeviceTests.Click(menu, "6");
                    LoadFile(parent, hex);
                    Assert.Equal(DeviceScreens.Text("FIRMWAREFILE_completed"), UI.Find<Label>(parent, "lblResult").Text);
                    Assert.Empty(answer.Texts);
                    // A file whose only record is unreadable must fail, with the error text shown
                    // both in the result label and in one message box.
                    LoadFile(parent, HexFile("OVIEW-A", "2.00", ":zz"));
                    Assert.Equal(DeviceScreens.Text("FIRMWAREFILE_error"), UI.Find<Label>(parent, "lblResult").Text);
                    Assert.Equal(new string[] { DeviceScreens.Text("FIRMWAREFILE_error") }, answer.Texts.ToArray());

                    DeviceTests.Click(menu, "8");
                    // The module firmware screen shows the module's hardware version, and a file
                    // whose HW line matches it updates successfully.
                    Assert.Equal("MOD-HW1", UI.Find<Label>(parent, "lblCurrentHardwareVersion").Text);
                    Update(parent, HexFile("MOD-HW1", "2.00"));
                    Assert.Equal(DeviceScreens.Text("FIRMWARE_UpdateSucceded"), UI.Find<Label>(parent, "lblUpdateResult").Text);
                }
            });
        }

        private static Panel OpenDisplay()
        {
            Panel parent = DeviceTests.OpenDevice(new DNPAddress(2, 1));
            // DeviceTests.Open moves the device menu to the Display profile level, where the
            // display's own entries are.
            DeviceTests.Open(UI.Find<PrideroMenuControl>(parent, "DeviceMenu"), ProfileTypeEnum.Display);
            return parent;
        }

        private static int IndexOf(ComboBox combo, string text)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.GetItemText(combo.Items[i]) == text)
                    return i;
            }
            return -1;
        }

        private static void LoadFile(Control parent, string path)
        {
            // The file dialog is answered only while selecting; btnLoad is clicked after the
            // answer is disposed.
            using (new FileAnswer(path))
            {
                DiagnosticTests.Click(parent, "btnSelectFile");
            }
            DiagnosticTests.Click(parent, "btnLoad");
        }

        /// <summary>
        /// Picks the file in the firmware screen and starts the update.
        /// </summary>
        internal static void Update(Control parent, string path)
        {
            using (new FileAnswer(path))
            {
                DiagnosticTests.Click(parent, "btnFindFile");
            }
            DiagnosticTests.Click(parent, "btnStartUpdate");
        }

        /// <summary>
        /// A firmware file for this hardware: its records, then the end record.
        /// </summary>
        internal static string HexFile(string hardware, string firmware, params string[] records)
        {
            // Each call gets its own file in the temp folder, named by a new Guid in the 32-digit
            // form without hyphens, so tests never share a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".hex");
            // With no records given, a single default data record is written; otherwise the
            // records are joined as lines in the order given.
            string data = records.Length == 0 ? ":020000001234B8\r\n" : string.Join("\r\n", records) + "\r\n";
            // The FW= and HW= lines come first, then the data records, and the end record is
            // always last.
            File.WriteAllText(path, "FW=" + firmware + "\r\nHW=" + hardware + "\r\n" + data + ":00000001FF\r\n");
            return path;
        }
    }

    /// <summary>
    /// Answers the file dialogs the program opens while in scope with this path, as typed in the
    /// file name box.
    /// </summary>
    internal sealed class FileAnswer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the thread running the message loop. It therefore still
        /// fires while a modal dialog's loop runs, and its handler can touch the dialog's controls
        /// directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public FileAnswer(string path)
        {
            this.timer.Interval = 200;
            this.timer.Tick += delegate
            {
                // OpenForms is copied first because clicking Open or Save can close a form and
                // change the collection while it is being walked.
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms)
                {
                    // Dialogs are recognized by the prefix of their type name, and only visible
                    // ones are answered.
                    if (form.Visible && form.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog"))
                    {
                        // The path goes into every drop-down combo, the file name box, before any
                        // button is clicked, so the click confirms that path.
                        foreach (Control control in form.Controls)
                        {
                            if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                                control.Text = path;
                        }
                        foreach (Control control in form.Controls)
                        {
                            // Buttons are matched by their captions Open or Save only.
                            if (control is Button && (control.Text == "Open" || control.Text == "Save"))
                                ((Button)control).PerformClick();
                        }
                    }
                }
            };
            // The timer keeps running until Dispose, so every such dialog opened in scope is
            // answered, not just the first.
            this.timer.Start();
        }

        public void Dispose()
        {
            // Disposing the timer stops it, so dialogs opened after the scope ends are not
            // answered.
            this.timer.Dispose();
        }
    }
}
