/*
 * Exercises the installations module. Customers are created, edited, copied, filtered and deleted
 * through InstallationsModuleController against a fresh database, and a connected device's
 * configuration is saved to an XML file, read back and applied through the device config panel.
 * Edits go into the row CustomersBindingSource currently points at and are committed by
 * SaveInstallation, so each insert, edit or copy follows ShowInstallationsList and comes before
 * the save. Results are checked both in the customer list and in the per-customer installation
 * files read with ReadOViewInstallation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Installations;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, so the shared
    /// ApplicationData instance serves one test at a time.
    /// </summary>
    [Collection("ApplicationData")]
    public class InstallationsTests
    {
        [Fact]
        public void CustomersAreListedAddedEditedCopiedAndDeleted()
        {
            InstallationsHost.Run(delegate
            {
                InstallationsHost.UseNewDatabase();
                // With OK answering every box, the empty Texts at the end shows that no message
                // box appeared in the whole test.
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    InstallationsModuleController imc = new InstallationsModuleController(InstallationsHost.Show(new Panel()));

                    imc.ShowInstallationsList();
                    imc.InsertInstallation();
                    // Current returns the row being edited; setting its fields and then saving is
                    // how the module stores a customer.
                    Current(imc)["Name"] = "Rossi";
                    Current(imc)["City"] = "Roma";
                    Assert.True(imc.SaveInstallation());
                    // the first customer of the device gets Id 1, and its installation file is written
                    Assert.Equal("Rossi", imc.InstallationController.ReadOViewInstallation("1", 1).Description);

                    imc.ShowInstallationsList();
                    imc.EditInstallation();
                    Current(imc)["City"] = "Milano";
                    Assert.True(imc.SaveInstallation());
                    Assert.Equal("Milano", imc.InstallationController.ReadOViewInstallation("1", 1).City);

                    imc.ShowInstallationsList();
                    imc.CopyInstallation();
                    Current(imc)["Name"] = "Bianchi";
                    Assert.True(imc.SaveInstallation());
                    // the copy takes the highest Id plus 10; the source keeps its own
                    Assert.Equal("Bianchi", imc.InstallationController.ReadOViewInstallation("1", 11).Description);
                    Assert.Equal("Rossi", imc.InstallationController.ReadOViewInstallation("1", 1).Description);

                    // The first two arguments bound the names, and 0 to zzzzz takes in both
                    // customers. The copy shares the edited city, so the name and lower-case city
                    // fragments find only the copy, which shows the city match ignores case. The
                    // city both had before the edit finds none.
                    Assert.Equal(2, imc.GetCustomersList("0", "zzzzz", null, null).DefaultView.Count);
                    Assert.Equal(1, imc.GetCustomersList("0", "zzzzz", "ian", "mil").DefaultView.Count);
                    Assert.Equal(0, imc.GetCustomersList("0", "zzzzz", null, "Roma").DefaultView.Count);
                    Assert.Equal("Bianchi", imc.GetCustomersList("A", "C", null, null).DefaultView[0]["Name"]);

                    // The delete takes the underlying DataRow of the filtered view, and the
                    // customer's installation file goes with it, so reading Id 11 then gives null.
                    imc.DeleteInstallation(imc.GetCustomersList("0", "zzzzz", "Bianchi", null).DefaultView[0].Row);
                    Assert.Equal(1, imc.GetCustomersList("0", "zzzzz", null, null).Rows.Count);
                    Assert.Null(imc.InstallationController.ReadOViewInstallation("1", 11));
                    Assert.Empty(answer.Texts);
                }
            });
        }

        [Fact]
        public void DeviceConfigIsReadSavedLoadedAndApplied()
        {
            InstallationsHost.Run(delegate
            {
                // every box is answered Yes: the apply question, and the saved and applied notices
                using (new MessageAnswer(DialogResult.Yes))
                {
                    ApplicationData app = InstallationsHost.Connect();
                    Assert.True(app.IsConnected);
                    app.Network.RefreshNetwork(true);
                    T4Device device = app.Network.GetDevice(new DNPAddress(1, 1));
                    InstallationsModuleController imc = app.MainController.InstallationsModuleController;
                    // The fixed temp path is deleted first so the save writes a new file instead
                    // of meeting one left by an earlier run.
                    string file = Path.Combine(Path.GetTempPath(), "tordator-config.xml");
                    File.Delete(file);

                    imc.SaveFileDeviceConfig(device, file);
                    T4DeviceConfig config = imc.InstallationController.ReadFileDeviceConfig(file);
                    Assert.Equal(device.Description, config.Description);

                    // a new value for one range parameter, applied with the others through the viewer
                    DMPMenuFunction function = FindRange(config.Parameters);
                    // The value is set to whichever range end the current value is not on, so it
                    // always changes unless Min equals Max. With range 0..10, a value of 0 becomes
                    // 10 and a value of 5 becomes 0.
                    long value = (DMPValuesConvert.ToInt(function, function.Values[0]) == function.Info.RangeValues.Min) ? function.Info.RangeValues.Max : function.Info.RangeValues.Min;
                    function.Values = new byte[][] { DMPValuesConvert.ToByteArray(function, (int)value) };
                    // The panel is built on the config read from the file, and SaveDeviceConfig
                    // applies it to the device.
                    DeviceConfigPanel panel = imc.ShowDeviceConfig(InstallationsHost.Show(new Panel()), device, config, false);
                    Assert.True(panel.SaveDeviceConfig());
                    app.DeviceManager.DMPClient.Open(device);
                    byte[] applied = app.StandardDeviceProxy.GetFunctionValue(function, null, false);
                    Assert.Equal(function.Values[0], applied);

                    // the icon of the group read back from the file leaves all its parameters out
                    FunctionsListPanel list = UI.Find<FunctionsListPanel>(panel, "functionsList");
                    // The group is the list item whose function has the chosen parameter among its
                    // children.
                    PrideroMenuItem group = Array.Find(list.Items, i => ((AppliableDMPMenuFunction)i.Tag).MenuFunction.Childrens.Contains(function));
                    // The icon click handler is private, so it is invoked through reflection with
                    // the group's item.
                    typeof(FunctionsListPanel).GetMethod("FunctionsMenu_ClickIcon", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { group });
                    // Min + Max - value is the other range end, for example 0 + 10 - 10 = 0. If
                    // the parameter were still applied the device value would change, so reading
                    // back the earlier value shows it was left out.
                    function.Values = new byte[][] { DMPValuesConvert.ToByteArray(function, (int)(function.Info.RangeValues.Min + function.Info.RangeValues.Max - value)) };
                    Assert.True(panel.SaveDeviceConfig());
                    app.DeviceManager.DMPClient.Open(device);
                    Assert.Equal(applied, app.StandardDeviceProxy.GetFunctionValue(function, null, false));

                    // read back from a file whose depth lists are empty, the config is written again
                    File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "Depth=\"[^\"]*\"", "Depth=\"\""));
                    imc.InstallationController.SaveFileDeviceConfig(imc.InstallationController.ReadFileDeviceConfig(file), file);

                    // the radio codes screen keeps the stored append behaviour
                    RadioDeviceConfig radio = new RadioDeviceConfig();
                    radio.RadioCodeBehaviour = RadioDeviceConfig.RadioCodesWriteBehaviourEnum.AppendCodes;
                    // Building the editor must not reset the stored behaviour; it is disposed at
                    // once because only its constructor matters here.
                    new RadioCodesValueControl(function, radio).Dispose();
                    Assert.Equal(RadioDeviceConfig.RadioCodesWriteBehaviourEnum.AppendCodes, radio.RadioCodeBehaviour);
                }
            });
        }

        [Fact]
        public void CustomerFormRefusesAnEmptyNameThenSavesAndSetsTheCurrentInstallation()
        {
            InstallationsHost.Run(delegate
            {
                InstallationsHost.UseNewDatabase();
                Panel parent = InstallationsHost.Show(new Panel());
                InstallationsModuleController imc = new InstallationsModuleController(parent);
                imc.ShowInstallationsList();
                UI.Find<PrideroButton>(parent, "btnAdd").PerformClick();
                CustomerDetailPanel detail = (CustomerDetailPanel)parent.Controls[0];
                TextBox name = UI.Find<TextBox>(detail, "txtName");
                ErrorProvider errors = (ErrorProvider)typeof(CustomerDetailPanel).GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(detail);

                // A name made only of a space counts as empty: the error provider shows an error
                // on the box and nothing is saved.
                name.Text = " ";
                UI.Find<PrideroButton>(detail, "btnSave").PerformClick();
                Assert.NotEqual("", errors.GetError(name));
                Assert.Empty(imc.GetCustomersList("0", "zzzzz", null, null).Rows);

                name.Text = "Rossi";
                UI.Find<PrideroButton>(detail, "btnSave").PerformClick();
                // A valid save clears the error, so GetError returns an empty string again.
                Assert.Equal("", errors.GetError(name));
                Assert.Single(imc.GetCustomersList("0", "zzzzz", null, null).Rows);
                // btnSetCurrent makes the saved customer the application's current installation.
                UI.Find<PrideroButton>(detail, "btnSetCurrent").PerformClick();
                Assert.Equal("Rossi", ApplicationData.GetInstance().CurrentInstallation.Description);
            });
        }

        [Fact]
        public void ListScreenShowsOnlyTheCustomersOfItsFilter()
        {
            InstallationsHost.Run(delegate
            {
                InstallationsHost.UseNewDatabase();
                Panel parent = InstallationsHost.Show(new Panel());
                InstallationsModuleController imc = new InstallationsModuleController(parent);
                foreach (string name in new string[] { "Rossi", "Bianchi" })
                {
                    imc.ShowInstallationsList();
                    imc.InsertInstallation();
                    Current(imc)["Name"] = name;
                    Assert.True(imc.SaveInstallation());
                }
                imc.ShowInstallationsList();
                // After ShowInstallationsList, the list screen is the panel's first control.
                Control list = parent.Controls[0];
                DataGridView grid = UI.Find<DataGridView>(list, "DataGridView");
                UI.Find<TextBox>(list, "txtSrcName").Text = "ian";
                // Searching by a name fragment leaves one grid row, and reset brings back both.
                UI.Find<PrideroButton>(list, "btnSearch").PerformClick();
                Assert.Single(grid.Rows);
                Assert.Equal("Bianchi", grid.Rows[0].Cells["Description"].Value);
                UI.Find<PrideroButton>(list, "btnReset").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
            });
        }

        private static DataRowView Current(InstallationsModuleController imc)
        {
            // The cast fails if the binding source's current item is not a DataRowView.
            return (DataRowView)imc.CustomersBindingSource.Current;
        }

        private static DMPMenuFunction FindRange(IEnumerable<DMPMenuFunction> functions)
        {
            // The search is depth-first: a function with children is searched through them, and
            // the first suitable parameter found anywhere is returned.
            foreach (DMPMenuFunction function in functions)
            {
                DMPMenuFunction found = (function.Childrens.Count > 0) ? FindRange(function.Childrens) : function;
                // A candidate must be a single range value, not an array, whose stored first value
                // is exactly Info.Size bytes, so it can be converted and written back. A group
                // with no match gives null and the loop moves on, and null is returned if nothing
                // matches.
                if (found != null && found.Info != null && found.Info.IsRange && !found.Info.IsArray && found.Values != null && found.Values[0].Length == found.Info.Size)
                    return found;
            }
            return null;
        }
    }
}
