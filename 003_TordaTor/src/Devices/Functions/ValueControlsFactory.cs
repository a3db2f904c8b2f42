/*
 * Builds the input controls that show the values of one menu function. PC-profile functions get an
 * empty array; other functions get one control per element. GetValueControl chooses each control's
 * class from the data format code, then from the function type and its range or list flags. A
 * combination it cannot map raises NotImplementedException, which GetValueControls logs with the
 * function description and rethrows.
 */
namespace TordaTor.Devices.Functions
{
    using System;

    using Pridero.Common.Log;
    using Pridero.Systems.Protocols.DNP;

    public static class ValueControlsFactory
    {
        public static ValueControl[] GetValueControls(FunctionController controller, DMPMenuFunction function)
        {
            ValueControl[] valueControls;
            try
            {
                switch (function.Profile)
                {
                    case ProfileTypeEnum.Standard:
                    case ProfileTypeEnum.Audio:
                    case ProfileTypeEnum.IDAS:
                    case ProfileTypeEnum.GSM:
                    case ProfileTypeEnum.Master:
                        valueControls = GetDeviceValueControls(controller, function);
                        break;

                    case ProfileTypeEnum.PC:
                        // PC-profile functions get an empty array.
                        valueControls = new ValueControl[0];
                        break;

                    default:
                        throw new System.NotImplementedException("Profilo non implementato [" + function.Profile.ToString() + "]");
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(typeof(ValueControlsFactory).FullName, "GetValueControls", "Errore nella creazione dei controlli per la function [" + function.Description + "]", ex);
                throw ex;
            }
            return valueControls;
        }

        public static ValueControl[] GetDeviceValueControls(FunctionController controller, DMPMenuFunction function)
        {
            ValueControl[] valueControls;
            int controlsCount = 0;

            // The number of controls is ArraySize for array functions and BlockSize otherwise. For
            // example, an array of 4 yields controls at indexes 0 to 3, and a size of 0 yields an
            // empty array.
            if (function.Info.IsArray)
            {
                controlsCount = function.Info.ArraySize;
            }
            else
            {
                controlsCount = function.Info.BlockSize;
            }

            valueControls = new ValueControl[controlsCount];
            for (int count = 0; count < controlsCount; count++)
            {
                valueControls[count] = GetValueControl(controller, function, count);
            }

            return valueControls;
        }

        private static ValueControl GetValueControl(FunctionController controller, DMPMenuFunction function, int index)
        {
            ValueControl vcontrol = null;

            // Data format codes fall into three bands. Codes below 0xE0 are the ordinary formats;
            // codes from 0xE0 to 0xEF are handled only for the GSM profile; codes of 0xF0 and
            // above accept only list functions.
            if (function.Info.DataFormat.Value < 0xE0)
            {
                switch (function.Info.DataFormat.Value)
                {
                    case 1:
                        vcontrol = new MultiValueControl(index, function);
                        break;

                    case 3:
                        vcontrol = new HexValueControl(index, function);
                        break;

                    case 7:
                        // Format 7 becomes a password control for UserPass2 functions and a text
                        // control for every other type.
                        if (function.Info.FunctionType == FunctionTypeEnum.UserPass2)
                        {
                            vcontrol = new PasswordValueControl(index, function);
                        }
                        else
                        {
                            vcontrol = new TextValueControl(index, function);
                        }
                        break;

                    // Formats without their own case fall back to the function type. Date and Time
                    // get their own controls, the two position types need IsRange, and any other
                    // type needs IsRange or IsList.
                    default:
                        switch (function.Info.FunctionType)
                        {
                            case FunctionTypeEnum.Date:
                                vcontrol = new DateValueControl(index, function);
                                break;
                            case FunctionTypeEnum.Time:
                                vcontrol = new TimeValueControl(index, function);
                                break;
                            case FunctionTypeEnum.PositApp:
                                if (function.Info.IsRange)
                                {
                                    vcontrol = new PositionValueControl(index, function, controller);
                                }
                                break;
                            case FunctionTypeEnum.PositAppManual:
                                if (function.Info.IsRange)
                                {
                                    vcontrol = new ManualPositionValueControl(index, function, controller);
                                }
                                break;
                            default:
                                if (function.Info.IsRange)
                                {
                                    vcontrol = new RangeValueControl(index, function);
                                }
                                else if (function.Info.IsList)
                                {
                                    vcontrol = new ListValueControl(index, function);
                                }
                                break;
                        }
                        break;
                }
            }
            else if (function.Info.DataFormat.Value < 0xF0)
            {
                if (function.Profile == ProfileTypeEnum.GSM)
                {
                    switch (function.Info.DataFormat.Value)
                    {
                        // Only 0xE0 is mapped in this band. For example, format 0xE5 on a GSM
                        // function, or 0xE0 on any other profile, leaves the control null and
                        // throws below.
                        case 0xE0:
                            vcontrol = new CertificateControl(index, function);
                            break;
                    }
                }
            }
            else if (function.Info.IsList)
            {
                vcontrol = new ListValueControl(index, function);
            }

            // A null here means no rule matched, for example a PositApp function without IsRange,
            // so an exception is thrown instead of returning an empty slot.
            if (vcontrol == null)
            {
                throw new NotImplementedException("function value not implemented [" + function.Info.DataFormat.Value.ToString() + "]");
            }

            return vcontrol;
        }
    }
}
