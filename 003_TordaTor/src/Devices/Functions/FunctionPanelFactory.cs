/*
 * Picks the panel that edits or runs one menu function of a device module. GetFunctionPanel
 * branches on the function's profile: device profiles are resolved by function type and the PC
 * profile by function id. Any profile, type or id that is not handled raises
 * NotImplementedException, which is logged with the function type and rethrown.
 */
namespace TordaTor.Devices.Functions
{
    using System;

    using TordaTor.Devices.Display.GSMCommands;
    using TordaTor.Devices.Functions.Radio;
    using Pridero.Systems.Protocols.DNP;
    using Pridero.Common.Log;

    public static class FunctionPanelFactory
    {
        /// <summary>
        /// Every branch either builds a panel or throws, and every exception is logged here and
        /// rethrown, so callers never receive a null panel.
        /// </summary>
        public static FunctionPanel GetFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
        {
            FunctionPanel functionPanel;
            try
            {
                switch (function.Profile)
                {
                    case ProfileTypeEnum.Standard:
                    case ProfileTypeEnum.Audio:
                    case ProfileTypeEnum.IDAS:
                    case ProfileTypeEnum.GSM:
                    case ProfileTypeEnum.Master:
                        functionPanel = GetDeviceFunctionPanel(moduleController, function);
                        break;

                    case ProfileTypeEnum.PC:
                        functionPanel = GetPCFunctionPanel(moduleController, function);
                        break;

                    default:
                        throw new System.NotImplementedException("Profile non implementato [" + function.Profile.ToString() + "]");
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(typeof(FunctionPanelFactory).FullName, "GetFunctionPanel", "Errore nella creazione del panel per la function [" + function.Info.FunctionType.ToString() + "]", ex);
                throw ex;
            }
            return functionPanel;
        }

        private static FunctionPanel GetDeviceFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
        {
            FunctionPanel functionPanel = null;
            // Device-profile functions are mapped by FunctionType. Value, Text, Date, Time and
            // UserPass2 all share StandardFunctionPanel.
            switch (function.Info.FunctionType)
            {
                case FunctionTypeEnum.Value:                    
                case FunctionTypeEnum.Text:                    
                case FunctionTypeEnum.Date:
                case FunctionTypeEnum.Time:
                case FunctionTypeEnum.UserPass2:
                    functionPanel = new StandardFunctionPanel(moduleController, function);
                    break;
                case FunctionTypeEnum.PositApp:
                    functionPanel = new PositionFunctionPanel(moduleController, function);
                    break;
                case FunctionTypeEnum.PositAppManual:
                    functionPanel = new ManualPositionFunctionPanel(moduleController, function);
                    break;
                case FunctionTypeEnum.Execute:
                    functionPanel = new ExecuteFunctionPanel(moduleController, function);
                    break;
                case FunctionTypeEnum.ClearFunction:
                    // Clear functions are split by id: 12 and 32 get their own panels, and any
                    // other id gets BaseClearFunctionPanel.
                    if (function.Id == 12)
                    {
                        functionPanel = new ClearFunctionPanel(moduleController, function);
                    }
                    else if (function.Id == 32)
                    {
                        functionPanel = new Functions.Radio.MemoryClearPanel(moduleController, function);
                    }
                    else
                    {
                        functionPanel = new BaseClearFunctionPanel(moduleController, function);
                    }
                    break;

                case FunctionTypeEnum.MemoryGroup:
                    functionPanel = new Functions.Radio.MemoryCodesFunctionPanel(moduleController, function);
                    break;

                case FunctionTypeEnum.ActivityReport:
                    functionPanel = new GSMCommandsPanel(moduleController, function);
                    break;

                default:
                    throw new System.NotImplementedException("Funzione non implementata [" + function.Info.FunctionType.ToString() + "]");
            }

            return functionPanel;
        }

        private static FunctionPanel GetPCFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
        {
            FunctionPanel functionPanel = null;
            // PC-profile functions are chosen by casting the numeric id to PCMenuFunctionEnum. An
            // id with no case falls to default and throws.
            switch ((PCMenuFunctionEnum)function.Id)
            {
                case PCMenuFunctionEnum.DeviceNotes:
                    functionPanel = new LogFunctionPanel(moduleController, function);
                    break;

                case PCMenuFunctionEnum.Permissions:
                    functionPanel = new PermissionsFunctionPanel(moduleController, function);
                    break;

                default:
                    throw new System.NotImplementedException("Funzione non implementata [" + function.Info.FunctionType.ToString() + "]");
            }
            
            return functionPanel;
        }
    }
}
