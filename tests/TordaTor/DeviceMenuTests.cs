using System;
using System.Windows.Forms;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Devices.Functions;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The device menu of a device with an installer password: login, and the permissions editor.
    /// Its profile menus and advanced group are in DeviceTests.
    /// </summary>
    [Collection("ApplicationData")]
    public class DeviceMenuTests
    {
        [Fact]
        public void PasswordsGrantTheirLevel()
        {
            T4Device device = new T4Device();
            // The user password is loaded first and the installer password second; each accepted
            // password sets the device's MenuMode to its level.
            device.LoadPassword("user", "installer");
            ILoginValidator validator = new DeviceMenuController.LoginValidator(device, new LoginManager());
            // The check is case-sensitive: "USER" is refused and the mode stays AnonymousMode.
            Assert.False(validator.CheckPassword("USER"));
            Assert.Equal(MenuModeEnum.AnonymousMode, device.MenuMode);
            Assert.True(validator.CheckPassword("user"));
            Assert.Equal(MenuModeEnum.UserMode, device.MenuMode);
            Assert.True(validator.CheckPassword("installer"));
            Assert.Equal(MenuModeEnum.InstallerMode, device.MenuMode);
            // a device without passwords lets anyone in as installer
            device.LoadPassword(null, "");
            Assert.True(validator.CheckPassword(""));
            Assert.Equal(MenuModeEnum.InstallerMode, device.MenuMode);
        }

        [Fact]
        public void PermissionsNeedAnInstallerPasswordThenAWrongOneIsRefusedAndTheRightOneLetsRightsBeSaved()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                Control parent;
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    parent = DeviceScreens.Detail(new DNPAddress(1, 1));
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    DeviceTests.OpenAdvanced(menu);
                    DeviceTests.Click(menu, "3");
                    // With no installer password on the device, item 3 of the advanced group shows
                    // this one message and opens no permissions panel.
                    Assert.Equal(new string[] { DeviceScreens.Text("PERMISSION_InstallerPasswordNotSet") }, answer.Texts.ToArray());
                    Assert.Empty(parent.Controls.Find("PermissionsFunctionPanel", true));
                }

                // with passwords the menu offers only the login until it is given
                SetPassword(new DNPAddress(1, 1), DNPConstants.MENUFUN_STANDARD_INSTPASSWORD, "1234");
                SetPassword(new DNPAddress(1, 1), DNPConstants.MENUFUN_STANDARD_USERPASSWORD, "5678");
                parent = DeviceScreens.Detail(new DNPAddress(1, 1));
                PrideroMenuControl deviceMenu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                // With passwords set, the root level holds only item "4", the login entry.
                Assert.Equal("4", Assert.Single(deviceMenu.Root.Items).Id);
                // The wrong password 9999 leaves the form open showing the invalid-password
                // message; 1234, the installer password, then logs in.
                Assert.Equal(DeviceScreens.Text("LOGIN_INVALIDPASSWORD"), Login(deviceMenu, "9999", "1234"));
                // After the installer login the root level offers three items.
                Assert.Equal(3, deviceMenu.Root.Items.Length);

                DeviceTests.OpenAdvanced(deviceMenu);
                DeviceTests.Click(deviceMenu, "3");
                PermissionsFunctionPanel panel = UI.Find<PermissionsFunctionPanel>(parent, "PermissionsFunctionPanel");
                PermissionsFunctionController controller = (PermissionsFunctionController)panel.Controller;
                // The first item of the second group of the permissions menu is the one whose
                // right is toggled.
                PrideroMenuItem item = controller.DeviceMenu.Items[1].Items[0];
                // The value is returned as it was before the click, so the assertion below shows
                // that the click changed it.
                PermissionsFunctionController.UserPremission before = controller.OnDeviceMenuIconClick(item);
                Assert.NotEqual(before, controller.GetUserPermission(item));
                UI.Find<PrideroButton>(panel, "btnSave").PerformClick();
                // A visible lblMessage is taken as the sign that the save has finished.
                Assert.True(UI.Find<Label>(panel, "lblMessage").Visible);

                // opened again, the editor shows the rights stored on the device
                PermissionsFunctionController.UserPremission saved = controller.GetUserPermission(item);
                DeviceTests.Click(deviceMenu, "3");
                panel = UI.Find<PermissionsFunctionPanel>(parent, "PermissionsFunctionPanel");
                controller = (PermissionsFunctionController)panel.Controller;
                // A new panel and controller are built by the second click, so a match with the
                // saved value means it was read back from the device.
                Assert.Equal(saved, controller.GetUserPermission(controller.DeviceMenu.Items[1].Items[0]));
            });
        }

        private static void SetPassword(DNPAddress address, byte id, string password)
        {
            ApplicationData app = ApplicationData.GetInstance();
            T4Device device = new T4Device();
            device.Address = address;
            // The client is opened for the device address before the proxy writes the function
            // value.
            app.DeviceManager.DMPClient.Open(device);
            DMPMenuFunction function = new DMPMenuFunction();
            function.Profile = ProfileTypeEnum.Standard;
            // The id picks which password function is written, installer or user.
            function.Id = id;
            app.StandardDeviceProxy.SetFunctionValue(function, StringUtils.GetZeroString(password));
        }

        /// <summary>
        /// Clicks the login entry and types each password in turn in the password box; returns
        /// what the box said after the first one when more are given.
        /// </summary>
        private static string Login(PrideroMenuControl menu, params string[] passwords)
        {
            string said = null;
            int typed = 0;
            // A WinForms timer ticks on the UI thread, so its ticks can run while the password
            // form is being shown.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Only a visible PasswordForm is filled, and only while passwords remain,
                        // so no extra login is attempted after the last one.
                        if (form is PasswordForm && form.Visible && typed < passwords.Length)
                        {
                            // Before typing again, the message left by the previous password is
                            // kept; with two passwords, that is what the first one produced.
                            if (typed > 0)
                                said = UI.Find<Label>(form, "lblMessage").Text;
                            UI.Find<TextBox>(form, "txtPassword").Text = passwords[typed++];
                            UI.Find<PrideroButton>(form, "btnLogin").PerformClick();
                            // Returning ends this tick after one password, so the form gets one
                            // login per 200 ms tick.
                            return;
                        }
                    }
                };
                timer.Start();
                // This click returns only after the form is closed, which is why the next line can
                // require that every password was typed.
                DeviceTests.Click(menu, "4");
            }
            Assert.Equal(passwords.Length, typed);
            return said;
        }
    }
}
