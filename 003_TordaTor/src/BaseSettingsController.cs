/*
 * Base settings controller that takes the current application profile when built and, on save,
 * applies whatever the panel flagged. A language change re-initializes culture settings and shows
 * the main view again. A connection change then re-initializes the device manager, and the panel
 * closes. It also fills combo boxes with language names and connector type names.
 */
#region Using directives

using System.Windows.Forms;

using TordaTor.Devices;

#endregion

namespace TordaTor {
    public class BaseSettingsController : Common.BaseController {
        /// <summary>
        /// Taken once in the constructor and released in OnDispose; edits made through
        /// CurrentSettings go to this same profile object.
        /// </summary>
        protected Common.ApplicationProfile currentSettings;

        /// <summary>
        /// Set by the panel when the user changes the connection choice; only ExecuteSave reads it.
        /// </summary>
        private bool needConnUpdate;
        public bool NeedConnUpdate {
            get { return needConnUpdate; }
            set { needConnUpdate = value; }
        }

        private bool needLangUpdate;
        public bool NeedLangUpdate {
            get { return needLangUpdate; }
            set { needLangUpdate = value; }
        }

        public BaseSettingsController(Common.BasePanel view)
            : base(view) {
                this.currentSettings = GetApplicationData.Settings.GetCurrentProfile();
        }

        protected override void OnDispose() {
            this.currentSettings = null;
            base.OnDispose();
        }

        public Common.ApplicationProfile CurrentSettings {
            get { return this.currentSettings; }
        }

        protected override bool ExecuteLoad() {
            return true;
        }

        protected override bool ExecuteSave() {
            // Culture is re-initialized before ShowMain, so the main view is shown again under the
            // new culture.
            if(NeedLangUpdate) {
                GetApplicationData.InitCultureSettings();
                GetApplicationData.MainController.ShowMain();
            }
            if(NeedConnUpdate)
                Common.ApplicationData.GetInstance().InitDeviceManager();
            // The flags are not reset here; the controller closes right after applying them.
            Close();
            return true;
        }

        /// <summary>
        /// Appends without clearing, so a second call on the same collection duplicates every
        /// entry.
        /// </summary>
        public void LoadCultures(ComboBox.ObjectCollection items) {
            items.Add("English");
            items.Add("Italiano");
            items.Add("Español");
            items.Add("Français");
            items.Add("Deutsch");
            items.Add("Polski");
            items.Add("Nederlands");
            items.Add("Русский");
        }

        public void LoadConnectorTypes(ComboBox.ObjectCollection items, bool loadAll) {
            items.Add("Bluetooth");
            // Without loadAll or the Debug setting, only Bluetooth is offered.
            if(loadAll || GetApplicationData.Settings.Debug) {
                items.Add("Serial");
                items.Add("TcpIp");
            }
        }

    }
}
