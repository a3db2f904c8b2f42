/*
 * Represents a control unit on the console whose raw status code is folded into a smaller view
 * state used for display. Setting CurrentStatus is the single place that recomputes the view
 * state, the localized status text and both icons, so the other members only read cached results.
 * The text comes from the resource key ControlUnit_ plus the view state name. Images come from the
 * module controller, keyed by the icon name and that same state name.
 */
using System;
using Pridero.Common.Log;
using TordaTor.Consolle.Devices;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Consolle.Devices.ControlUnit
{
    public class ConsolleControlUnit : ConsolleDevice
    {
        /// <summary>
        /// Only the member names are used in this file, as suffixes for resource keys and image
        /// lookups, so renaming a member changes which text and image are loaded.
        /// </summary>
        public enum ControlUnitViewStatusEnum
        {
            Unknown = 0,
            Closed = 1,
            Opened = 2,
            Stopped = 3,
            OnClosing = 4,
            OnOpening = 5
        }

        #region Fields

        private ControlUnitTypeEnum type;
        public ControlUnitTypeEnum Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Read-only from outside; it changes only through the CurrentStatus setter.
        /// </summary>
        private ControlUnitViewStatusEnum currentViewStatus;
        public ControlUnitViewStatusEnum CurrentViewStatus
        {
            get
            {
                return currentViewStatus;
            }
        }

        private ControlUnitStatusEnum currentStatus;
        public ControlUnitStatusEnum CurrentStatus
        {
            get
            {
                return currentStatus;
            }
            set
            {
                currentStatus = value;
                // Reset first so that any status not listed below ends up as Unknown, including
                // the alarm, disabled and security cases that just break.
                currentViewStatus = ControlUnitViewStatusEnum.Unknown;
                
                try
                {
                    switch (currentStatus)
                    {
                        // Example: OPENING_BY_USER maps to OnOpening, so the text key becomes
                        // ControlUnit_OnOpening.
                        case ControlUnitStatusEnum.Opening:
                        case ControlUnitStatusEnum.OPENING_BY_SUN_CLOCK:
                        case ControlUnitStatusEnum.OPENING_BY_USER:
                            currentViewStatus = ControlUnitViewStatusEnum.OnOpening;
                            break;
                        case ControlUnitStatusEnum.Closing:
                        case ControlUnitStatusEnum.CLOSING_BY_SUN_CLOCK:
                        case ControlUnitStatusEnum.CLOSING_BY_USER:
                        case ControlUnitStatusEnum.CLOSING_BY_ANTTHIEF:
                            currentViewStatus = ControlUnitViewStatusEnum.OnClosing;
                            break;
                        // A finished close or open movement maps to a resting position, not to
                        // Stopped.
                        case ControlUnitStatusEnum.StopClosing:
                            currentViewStatus = ControlUnitViewStatusEnum.Closed;
                            break;
                        case ControlUnitStatusEnum.StopOpening:
                            currentViewStatus = ControlUnitViewStatusEnum.Opened;
                            break;
                        case ControlUnitStatusEnum.Stop:
                        case ControlUnitStatusEnum.STOPPED_BY_LIMIT_SWITCH:
                        case ControlUnitStatusEnum.STOPPED_BY_MAINTENANCE_MOTION:
                        case ControlUnitStatusEnum.STOPPED_BY_MAINTENANCE_GENERIC:
                        case ControlUnitStatusEnum.STOPPING:
                        case ControlUnitStatusEnum.STOPPING_BY_USER:
                        case ControlUnitStatusEnum.STOPPING_BY_MAINTENANCE:
                            currentViewStatus = ControlUnitViewStatusEnum.Stopped;
                            break;
                        case ControlUnitStatusEnum.DEVICE_DISABLED:
                            break;
                        case ControlUnitStatusEnum.SECURITY_OFF:
                            break;
                        case ControlUnitStatusEnum.MOTOR_TECHNICAL_ALARM:
                            break;
                        case ControlUnitStatusEnum.SENSOR_TECNICAL_ALARM:
                            break;
                        case ControlUnitStatusEnum.BREAKER_TECHNICAL_ALARM:
                            break;
                    }

                    // Looks the text up for the current UI culture; a missing key yields null
                    // rather than an exception.
                    currentStatusAsString = Properties.Resources.ResourceManager.GetString("ControlUnit_" + currentViewStatus.ToString());
                    icon = moduleController.LoadDeviceImage(IconName, currentViewStatus.ToString());
                    // The disabled icon always uses the Unknown image, whatever the status.
                    iconDisabled = moduleController.LoadDeviceImage(IconName, ControlUnitViewStatusEnum.Unknown.ToString());
                }
                catch (Exception e)
                {
                    // On any failure the icon and view state fall back to Unknown. The status text
                    // keeps whatever the earlier lines assigned, and the disabled icon stays
                    // unchanged if that line was not reached.
                    OldLogger.Error(GetType().FullName, "set_CurrentStatus", "Errore decode stato", e);
                    icon = moduleController.LoadDeviceImage(IconName, ControlUnitViewStatusEnum.Unknown.ToString());
                    currentViewStatus = ControlUnitViewStatusEnum.Unknown;
                }
            }
        }

        /// <summary>
        /// Starts empty until CurrentStatus is first assigned.
        /// </summary>
        private string currentStatusAsString = "";
        public override string CurrentStatusAsString
        {
            get
            {
                return currentStatusAsString;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The cached status fields keep their defaults until CurrentStatus is set; the view status
        /// starts as Unknown because that member is zero.
        /// </summary>
        public ConsolleControlUnit(ConsolleModuleController moduleController, T4Device device)
            : base(moduleController, device)
        {
        }
        #endregion
    }
}
