using System;



namespace Pridero.Systems.Protocols.DNP
{
  
   
  
    #region DMP errori
    /// <summary>
    /// Error bytes returned by the DMP protocol; all except None lie between 0xF0 and 0xFF.
    /// </summary>
    public enum DMPErrorCodesEnum : byte
    {
        None = 0x00,
        NoError = None,
        InfoNotImplemented = 0xF0,
        GetNotImplemented = 0xF1,
        SetNotImplemented = 0xF2,
        TimeConsumingOp = 0xF7,
        Memory = 0xF8,
        Parameters = 0xf9,
        Sequence = 0xfb,
        FlagNotFound = 0xfc,
        CommandNotFound = 0xfd,
        ProfileNotFound = 0xfe,
        Generic = 0xff,
        /// <summary>
        /// Other names of the errors above.
        /// </summary>
        DMP_INVALID_FREQUENCY_PARAM = InfoNotImplemented,
        FUNCTION_NOT_SUPPORTED = GetNotImplemented,
        DMP_INVALID_FREQUENCY_PARAM2 = SetNotImplemented,
        REGULATIONTIME_INTERVAL_INCOMPATIBLE = CommandNotFound,
        TIME_INTERVAL_INCOMPATIBLE = ProfileNotFound,
    }
    #endregion

    #region DMP flags
    /// <summary>
    /// Frame flags, one bit each, so they may be combined.
    /// </summary>
    [Flags]
    public enum DMPFlagsEnum : byte
    {
        None = 0x00,
        Fin = 0x01,
        Dat = 0x02,
        Err = 0x04,
        Ack = 0x08,
        Get = 0x10,
        Set = 0x20,
        Evt = 0x40,
        Req = 0x80,
        /// <summary>
        /// Requests: the Set bit writes, the Get bit reads, neither asks for the function
        /// description; Ack asks the device for a reply.
        /// </summary>
        getRequest = Req | Get | Ack | Fin,
        setRequest = Req | Set | Ack | Fin,
        executeRequest = Req | Set | Fin,
        LastFrame = Fin,
        Installer = None,
        DontCare = None,
        /// <summary>
        /// Permission bits of DMPMenuFunction.Flags: UserGet, UserSet, InstallerGet, InstallerSet.
        /// </summary>
        Permissions = 0x0F,
        /// <summary>
        /// Names of the DMP test form: NO_MORE | NOT_BCAST | NO_ACK | REQUEST gives 0x99, the flags
        /// of its TEST_BUFFER; MORE and ACK name the cleared bits.
        /// </summary>
        DNP_DMP_REQUEST = Req,
        DNP_DMP_NO_MORE = Fin,
        DNP_DMP_NOT_BCAST = Get,
        DNP_DMP_NO_ACK = Ack,
        DNP_DMP_MORE = None,
        DNP_DMP_ACK = None,
    }
    #endregion

    #region Boot messages

    /// <summary>
    /// Boot loader message types.
    /// </summary>
    public enum BootMsgTypeEnum : byte
    {
        /// <summary>
        /// Pacchetto OK
        /// </summary>
        Ok = 0x00,
        /// <summary>
        /// Pacchetto contenente dati
        /// </summary>
        Data = 0x01,
        /// <summary>
        /// Coerenza hardware fallita
        /// </summary>
        Hardware = 0x02,
        /// <summary>
        /// Errore checksum
        /// </summary>
        Checksum = 0x03,
        /// <summary>
        /// Pacchetto di accensione del boot loader
        /// </summary>
        Start = 0x10,
        /// <summary>
        /// Pacchetto di errore
        /// </summary>
        Error = 0xFF
    }

    #endregion Boot messages

    #region ControlUnitStatusEnum 
    /// <summary>
    /// Status codes; 0x7x are slave states and 0x8x and 0x9x give the cause of a movement or stop.
    /// </summary>
    public enum ControlUnitStatusEnum:byte
    {
        /// <summary>
        /// Stato sconosciuto
        /// </summary>
        Unknown=0x00,
        /// <summary>
        /// Stato fermo
        /// </summary>
        Stop=0x01,
        /// <summary>
        /// Stato di apertura
        /// </summary>
        Opening=0x02 , 
        /// <summary>
        /// Stato di chiusura
        /// </summary>
        Closing=0x03,
        /// <summary>
        /// Stato di stop durante un'apertura
        /// </summary>
        StopOpening=0x04,
        /// <summary>
        /// Stato di stop durante una chiusura
        /// </summary>
        StopClosing=0x05,
        /// <summary>
        /// Stato di preflash
        /// </summary>
        PreFlash=0x06,
        /// <summary>
        /// Stato di pausa in pausa time
        /// </summary>
        StopInPauseTime=0x07,
        /// <summary>
        /// Stato di ricerca periferiche
        /// </summary>
        SearchingDevices=0x08,
        /// <summary>
        /// Stato di ricerca posizioni
        /// </summary>
        SearchingPositions=0x09,
        /// <summary>
        /// Stato di fine ricerca periferiche
        /// </summary>
        DeviceDiscoveryEnd=0x0A,
        /// <summary>
        /// Stato di fine ricerca posizioni
        /// </summary>
        PositionDiscoveryEnd=0x0B,
        /// <summary>
        /// Stato di errore ricerca periferiche
        /// </summary>
        DeviceDiscoveryError=0x0C,
        /// <summary>
        /// Stato di errore ricerca posizioni
        /// </summary>
        PositionDiscoveryError=0x0D,
        /// <summary>
        /// Stop parziale 1
        /// </summary>
        StopPartial1=0x10,
        /// <summary>
        /// Stop parziale 2
        /// </summary>
        StopPartial2=0x11,
        /// <summary>
        /// Stop parziale 3
        /// </summary>
        StopPartial3=0x12,
        /// <summary>
        /// Slave in stato sconosciuto
        /// </summary>
        SlaveUnknown=0x70,
        /// <summary>
        /// Slave fermo
        /// </summary>
        SlaveStop=0x71,
        /// <summary>
        /// Slave in apertura
        /// </summary>
        SlaveOpening=0x72,
        /// <summary>
        /// Slave in chiusura
        /// </summary>
        SlaveClosing=0x73,
        /// <summary>
        /// Salve in stop in apertura
        /// </summary>
        SlaveStopOpening=0x74,
        /// <summary>
        /// Slave in stop in chiusura
        /// </summary>
        SlaveStopClosing=0x75,
        /// <summary>
        /// Slave in preflash
        /// </summary>
        SlavePreFlash=0x76,
        /// <summary>
        /// Apertura in foto
        /// </summary>
        OpenOnFoto=0x81,
        /// <summary>
        /// Chiusura in foto
        /// </summary>
        CloseOnFoto=0x82,
        /// <summary>
        /// Apertura per comando
        /// </summary>
        OpenOnCommand=0x83,
        /// <summary>
        /// Chiusura per comando
        /// </summary>
        CloseOnCommand=0x84,
        /// <summary>
        /// Chiusura automatica
        /// </summary>
        CloseOnAuto=0x85,
        /// <summary>
        /// Stop per comando
        /// </summary>
        StopOnCommand=0x86,
        /// <summary>
        /// Stop per ingresso ALT
        /// </summary>
        StopOnAlt=0x87,
        /// <summary>
        /// Stop per ingresso stop
        /// </summary>
        StopOnStop=0x88,
        /// <summary>
        /// Stop per forza limite
        /// </summary>
        StopForceLimit=0x91,
        /// <summary>
        /// Stop per test foto in errore
        /// </summary>
        StopFotoTestError=0x92,
        /// <summary>
        /// States named by the program that the list above lacks; they have no P04_STS_ text.
        /// </summary>
        PausedOnOpening=0xA0,
        PausedOnForceOpening=0xA1,
        PausedOnClosing=0xA2,
        PausedOnForceClosing=0xA3,
        PausedOnClearPath=0xA4,
        OpenedCyle=0xA5,
        ReadyOpenCycle=0xA6,
        CycleTimeOut=0xA7,
        StoppedOnTimeOpening=0xA8,
        StoppedOnTimeClosing_1=0xA9,
        StoppedOnTimeClosing_2=0xAA,
        StoppedOnPhotocell=0xAB,
        StoppedOnFotocell_1=0xAC,
        ProtectionClosed=0xAD,
        FunctionNotMapped=0xAE,
        NoAnswer=0xAF,
        NoRollingCode=0xB0,
        SecureConnectionKO=0xB1,
        OverthermalProtection=0xB2,
        OPENING_BY_SUN_CLOCK=0xB3,
        OPENING_BY_USER=0xB4,
        CLOSING_BY_SUN_CLOCK=0xB5,
        CLOSING_BY_USER=0xB6,
        CLOSING_BY_ANTTHIEF=0xB7,
        STOPPED_BY_LIMIT_SWITCH=0xB8,
        STOPPED_BY_MAINTENANCE_MOTION=0xB9,
        STOPPED_BY_MAINTENANCE_GENERIC=0xBA,
        STOPPING=0xBB,
        STOPPING_BY_USER=0xBC,
        STOPPING_BY_MAINTENANCE=0xBD,
        DEVICE_DISABLED=0xBE,
        SECURITY_OFF=0xBF,
        MOTOR_TECHNICAL_ALARM=0xC0,
        SENSOR_TECNICAL_ALARM=0xC1,
        BREAKER_TECHNICAL_ALARM=0xC2,
        Alarm=0xC3,
        InLocal=0xC4,
        OutOfSync=0xC5,
        InTest=0xC6,
        Reset=0xC7,
        Maintenance=0xC8,
        Updating=0xC9,
   


    }
    #endregion

    #region Control unit event sources
    /// <summary>
    /// Input that raised an event.
    /// </summary>
    public enum ControlUnitEventSourcesEnum : byte
    {
        IN_NONE = 0x00,
        IN_RADIO = 0x01,
        IN_BBTAST1 = 0x02,
        IN_BBTAST2 = 0x03,
        IN_BBTAST3 = 0x04,
        IN_BBTAST4 = 0x05,
        IN_BRDSENS = 0x06,
        IN_MORS1 = 0x07,
        IN_MORS2 = 0x08,
        IN_MORS3 = 0x09,
        IN_MOFB1 = 0x0A,
        IN_MOFB2 = 0x0B,
        IN_MOFB3 = 0x0C,
        IN_MOFB4 = 0x0D,
        IN_MOFB5 = 0x0E,
        IN_MOFB6 = 0x0F,
        IN_MOFB7 = 0x10,
        IN_MOFB1OPN = 0x11,
        IN_MOFB2OPN = 0x12,
        IN_FTA = 0x13,
        IN_FTB = 0x14,
        IN_FTC = 0x15,
        IN_FTAALT = 0x16,
        IN_FTBALT = 0x17,
        IN_FTCALT = 0x18,
        IN_OVIEW = 0x19,
        IN_BBCMD1 = 0x1A,
        IN_BBCMD2 = 0x1B,
        IN_BBCMD3 = 0x1C,
        IN_BBCMD4 = 0x1D,
    }
    #endregion

    #region Control unit type
    /// <summary>
    /// Automation types.
    /// </summary>
    public enum ControlUnitTypeEnum : byte
    {
        /// <summary>
        /// Tipo sconosciuto
        /// </summary>
        Unknown=0x00,
        /// <summary>
        /// Tipo scorrevole 
        /// </summary>
        Sliding=0x01,
        /// <summary>
        /// Tipo sezionale 
        /// </summary>
        Sectional=0x02,
        /// <summary>
        /// Tipo cancello a battente
        /// </summary>
        Swing=0x03,
        /// <summary>
        /// Tipo barriera
        /// </summary>
        Barrier=0x04,
        /// <summary>
        /// Tipo basculante
        /// </summary>
        UpAndOver=0x05,
        /// <summary>
        /// Image sets of the program for a unit whose type is unknown; no unit reports them.
        /// </summary>
        Analog=0xF0,
        ADL=0xF1
    }
    #endregion

    /// <summary>
    /// Commands sent to the unit; Unknown is 0xff, and 0x1F and 0x20 are not defined.
    /// </summary>
    public enum CommandsEnum:byte
    {
        Reset   = 0x00 ,   
        StepByStep = 0x01 ,
        Stop = 0x02 ,
        Open = 0x03 ,
        Close = 0x04 ,
        Open_Partial1 = 0x05 ,
        Open_Partial2 = 0x06 ,
        Open_Partial3 = 0x07 ,
        Close_Partial1 = 0x08 ,
        Close_Partial2 = 0x09 ,
        Close_Partial3 = 0x0A ,
        StepByStep_Apartment = 0x0B ,
        StepByStep_HighPriority = 0x0C ,
        Open_Block = 0x0D ,
        Close_Block = 0x0E ,
        Block = 0x0F ,
        Unblock = 0x10 ,
        CourtesyLight_On = 0x11,
        CourtesyLight_StepByStep = 0x12 ,
        StepByStep_Master = 0x13,
        Open_Master = 0x14,
        Close_Master = 0x15,
        StepByStep_Slave = 0x16,
        Open_Slave = 0x17,
        Close_Slave = 0x18,
        UnblockAndOpen = 0x19,
        UnblockAndClose = 0x1A,
        EnableBBCommand = 0x1B,
        DisableBBCommand = 0x1C,

        ActivateLoopDetector    =0x1D,
        DeactivateLoopDetector  = 0x1E ,
        Halt = 0x21,
        Foto_Command=0x22,
        Foto        = 0x23,
        Foto1       = 0x24,
        Foto2       = 0x25,
        Foto3       = 0x26,
        EmergencyStop = 0x27,
        Unknown     = 0xff ,
        /// <summary>
        /// Commands named by the program that the list above lacks.
        /// </summary>
        CU_Pulse    = 0xF0,
        TimeRestore = 0xF1,
        CompleteTimeRestore = 0xF2
    }

    #region  Comandi DMP
    /// <summary>
    /// Input command modes.
    /// </summary>
    public enum CommandModesEnum : byte
    {
        None = 0x00,
        OpenStopCloseStop = 0x01,
		OpenStopCloseOpen = 0x02,
        OpenCloseOpenClose=0x03 , 
        StepByStepCondominial1=0x04 , 
        StepByStepCondominial2=0x05 ,
        StepByStep2=0x06 , 
        Up=0x07 , 
        OpenSemiAutoCloseUp=0x08 , 
		OpenStopOpen=0x09 , 
		OpenApartment1=0x0A , 
		OpenApartment2=0x0B , 
		Open2=0x0C , 
		OpenUp=0x0D , 
		CloseStopClose=0x0E ,
        CloseAparment1=0x0F , 
		CloseAparment2=0x10 , 
		Close2=0x11 , 
		CloseUp=0x12 , 
		Inversion=0x13 ,
		StopMovement=0x14 , 
		Stop=0x15 , 
		StopInversion=0x16 , 
		Alt=0x17,
        AltSmallInversion=0x18,
		AltInversion=0x19 , 
    }
    #endregion

    #region Commands Functions errors

    /// <summary>
    /// Clear types with the high bit set; each matches the ControlUnitClearTypeEnum value plus
    /// 0x80, e.g. Positions 0x01 becomes 0x81.
    /// </summary>
    public enum ControlUnitClearTypeErrorsEnum : byte
    {
        None = 0x00,
        Positions=0x81,
        Devices=0x82,
	    Functions=0x83 ,
	    Mapping=0x84 ,
	    SlowDown=0x85 ,
	    ResetEncoder=0x86 ,
	    All=0xfd ,
	    AllPridero=0xfe ,
	    Generic=0xff ,
	    GenericError=Generic ,
    }

    #endregion

    #region Clear types

    /// <summary>
    /// What a clear command erases.
    /// </summary>
    public enum ControlUnitClearTypeEnum : byte
    {
        None = 0x00,
        /// <summary>
        /// Cancella le posizioni
        /// </summary>
        Positions       =0x01,
        /// <summary>
        /// Cancella le periferiche
        /// </summary>
        Devices         =0x02,
        /// <summary>
        /// Cancella le funzioni
        /// </summary>
        Functions       =0x03, 
        /// <summary>
        /// Cancella le parametriche
        /// </summary>
        Mapping         =0x04,
        /// <summary>
        /// Cancella il tipo di rallentamento
        /// </summary>
        SlowDown        =0x05,
        /// <summary>
        /// Resetto l'encoder
        /// </summary>
        ResetEncoder    =0x06, 
        /// <summary>
        /// Cancella tutto tranne la parte relativa alle posizioni (periferiche e funzioni)
        /// </summary>
        All             =0x7d,
        /// <summary>
        /// Cancella tutto (posizioni, periferiche e funzioni)
        /// </summary>
        AllPridero         =0x7e,
    }

    #endregion

    #region Control Unit functions

    /// <summary>
    /// Funzioni della centrale di comando(indistinte dalla parte generica)
    /// </summary>
    public enum ControlUnitFunctionEnum : byte
    {
        EncoderScale=0x10,
         EncoderValue=0x11,
         MaximumAperureDepth=0x12,
         MaximumClosureDepth=0x13,
 
        /// <summary>
        /// Diagnostic function identifiers; these match F04_DG_BB, F04_DG_IMS and F04_DG_IRD (208
        /// to 210).
        /// </summary>
        DiagnosticBlueBus = 0xD0,
       
        Diagnostic1 =0xD1,
     
        Diagnostic2 =0xD2,
      
        /// <summary>
        /// Fault list of the last diagnostic 1 reading.
        /// </summary>
        DIAG1_QUERY =0xD3,
        /// <summary>
        /// Other names of the functions above.
        /// </summary>
        BLUEBUS_INPUTS_GET =DiagnosticBlueBus,
        INPUTS_GET =Diagnostic1,
        DIAG2 =Diagnostic2,
    }
    /// <summary>
    /// Anomaly codes reported by the unit.
    /// </summary>
    public enum ControlUnitAnomaliesEnum : byte
    {
        Ok = 0x00,
	    BluebusError=0x01,
	    FotoOn=0x02,
	    ObstacleDetected=0x03,
	    AltOn=0x04,
    	InternalParametersError=0x05,
	    MaxMovesError=0x06 ,
	    ElectronicCircuitsError=0x07 ,
	    BlockingCommandError=0x08,
        AutomationBlocked = 0x09,
        ObstacleDetectedByEncoder = 0x0A
    }
    #endregion


    #region Events
    /// <summary>
    /// Event types sent by devices.
    /// </summary>
    public enum DeviceEventTypeEnum : byte
    {
        NotificaAccensione          =0x01,
        StatusChanged               =0x02,
        Warning                     =0x08,
        SystemTick                  =0x10,
        SystemTimer                 =0x11,
        MovementNotification        =0x40,
        ExitEnabled                 =0x81,
        FunctionEnabled             =0x82,
        OutputEnabled               =0x83,
        HumanMoveDetected           =0xC1,
        /// <summary>
        /// Other names of the events above.
        /// </summary>
        StateChange                 =StatusChanged,
        ControlUnitStatus           =StatusChanged,
        C2T4CurrentStatus           =StatusChanged,
        ControlUnitPosition         =MovementNotification,
        C4T5LevelEvent              =OutputEnabled,
        Display                     =SystemTimer
    }
    #endregion




    /// <summary>
    /// Function identifiers of the control unit. Gaps between values are not assigned.
    /// </summary>
    public static class ControlUnitFunctions
    {
        /// <summary>
        /// Tipo di automazione
        /// </summary>
        public const byte F04_TYPE   = 0;
        /// <summary>
        /// Stato automazione
        /// </summary>
        public const byte F04_STAT   = 1;
        /// <summary>
        /// Stato slave
        /// </summary>
        public const byte F04_STSL   = 2;
        /// <summary>
        /// Comandi speciali
        /// </summary>
        public const byte F04_CMDS   = 8;
        
        /// <summary>
        /// Modalità di programmazione periferiche
        /// </summary>
        public const byte F04_SCDEV  = 10;
        
        /// <summary>
        /// Modalità di programmazione posizioni
        /// </summary>
        public const byte F04_SCPOS  = 11;
        
        /// <summary>
        /// Cancellazioni
        /// </summary>
        public const byte F04_CLEAR  = 12;
        
        /// <summary>
        /// Ripristino di fabbrica
        /// </summary>
        public const byte F04_INSTA  = 13;
        
        /// <summary>
        /// Ricerca totale
        /// </summary>
        public const byte F04_RDT    = 16;
        
        /// <summary>
        /// Ricerca posizioni
        /// </summary>
        public const byte F04_POS    = 17;
        
        /// <summary>
        /// Posiziona in open
        /// </summary>
        public const byte F04_POSO   = 18;
        
        /// <summary>
        /// Posiziona in close
        /// </summary>
        public const byte F04_POSC   = 19;
        
        /// <summary>
        /// Memorizza open
        /// </summary>
        public const byte F04_POS_O  = 24;
        
        /// <summary>
        /// Memorizza close
        /// </summary>
        public const byte F04_POS_C  = 25;
        
        /// <summary>
        /// Ricerca un sensore parziale
        /// </summary>
        public const byte F04_POSP   = 26;
        
        /// <summary>
        /// Seleziona open partial 1
        /// </summary>
        public const byte F04_POSP_1 = 27;
        
        /// <summary>
        /// Seleziona open partial 2
        /// </summary>
        public const byte F04_POSP_2 = 28;
        
        /// <summary>
        /// Seleziona open partial 3
        /// </summary>
        public const byte F04_POSP_3 = 29;
        
        /// <summary>
        /// Posiziona in open dipendente
        /// </summary>
        public const byte F04_POSI   = 32;
        
        /// <summary>
        /// Posiziona in open dipendente 1
        /// </summary>
        public const byte F04_POSI_1 = 33;
        
        /// <summary>
        /// Posiziona in open dipendente 2
        /// </summary>
        public const byte F04_POSI_2 = 34;
        
        /// <summary>
        /// Posiziona in open dipendente 3
        /// </summary>
        public const byte F04_POSI_3 = 35;
        
        /// <summary>
        /// Memorizza posizione di apertura del contatto rallentamento A
        /// </summary>
        public const byte F04_POSR_O = 36;
        
        /// <summary>
        /// Memorizza posizione di apertura del contatto rallentamento C
        /// </summary>
        public const byte F04_POSR_C = 37;
        
        /// <summary>
        /// Ricerca parziale del rallentamento I
        /// </summary>
        public const byte F04_POSR_I = 38;
        
        /// <summary>
        /// Rallanta al conta condensatori
        /// </summary>
        public const byte F04_POSR_I_CNC = 39;
        
        /// <summary>
        /// Scelta del profilo di spazio libero
        /// </summary>
        public const byte F04_SFA_O  = 40;
        
        /// <summary>
        /// Scelta del profilo di spazio libero
        /// </summary>
        public const byte F04_SFA_C  = 41;
        
        /// <summary>
        /// Selezione tipo rallentamento apertura
        /// </summary>
        public const byte F04_SCR_O  = 42;
        
        /// <summary>
        /// Selezione tipo rallentamento chiusura
        /// </summary>
        public const byte F04_SCR_C  = 43;
        
        /// <summary>
        /// Selezione profilo di movimento rallentamento OPEN
        /// </summary>
        public const byte F04_SCR_MDO= 44;
        
        /// <summary>
        /// Seleziona profilo di movimento di rallentamento close
        /// </summary>
        public const byte F04_SCR_MDC= 45;
        
        /// <summary>
        /// Tipo di rallentamento all'imbocco
        /// </summary>
        public const byte F04_RCB    = 46;

        /// <summary>
        /// Azzeramento dell'encoder
        /// </summary>
        public const byte F04_RES_ENC= 47;
        
        /// <summary>
        /// Programmazione della velocità motori
        /// </summary>
        public const byte F04_2MOTORI= 48;
        
        /// <summary>
        /// Abilita il quasibrillamento
        /// </summary>
        public const byte F04_Q_BRI  = 49;
        
        /// <summary>
        /// Profilo di movimento a regime
        /// </summary>
        public const byte F04_S_MOD  = 56;
        
        /// <summary>
        /// Profilo di movimento standard
        /// </summary>
        public const byte F04_S_STD  = 57;

        /// <summary>
        /// Profilo di movimento a regime in apertura
        /// </summary>
        public const byte F04_S_O    = 58;
        
        /// <summary>
        /// Profilo di movimento a regime in chiusura
        /// </summary>
        public const byte F04_S_C    = 59;
        
        /// <summary>
        /// Velocità in rallentamento
        /// </summary>
        public const byte F04_SR     = 60;
        
        /// <summary>
        /// Scelta velocità di rallentamento in apertura
        /// </summary>
        public const byte F04_SR_O   = 61;
        
        /// <summary>
        /// Scelta velocità di rallentamento in chiusura
        /// </summary>
        public const byte F04_SR_C   = 62;
        
        /// <summary>
        /// Scelta del consumo per rallentamento in boost
        /// </summary>
        public const byte F04_S_CNC  = 63;
        
        /// <summary>
        /// Profilo di spazio libero
        /// </summary>
        public const byte F04_V_MOD  = 64;
        
        /// <summary>
        /// Velocità standard
        /// </summary>
        public const byte F04_V_STD  = 65;
        
        /// <summary>
        /// Profilo di spazio libero in apertura
        /// </summary>
        public const byte F04_V_O    = 66;
        
        /// <summary>
        /// Profilo di spazio libero in chiusura
        /// </summary>
        public const byte F04_V_C    = 67;
        
        /// <summary>
        /// Velocità di spazio libero rallentata
        /// </summary>
        public const byte F04_VR     = 68;
        
        /// <summary>
        /// Seleziona la velocità di rallentamento dello spazio libero in apertura
        /// </summary>
        public const byte F04_VR_O   = 69;
        
        /// <summary>
        /// Seleziona la velocità di rallentamento dello spazio libero in chiusura
        /// </summary>
        public const byte F04_VR_C   = 70;
        
        /// <summary>
        /// Profilo di movimento in forza limitata globale
        /// </summary>
        public const byte F04_F_MOD_G= 71;
        
        /// <summary>
        /// Profilo di movimento in forza limitata
        /// </summary>
        public const byte F04_F_MOD  = 72;
        
        /// <summary>
        /// Profilo di movimento in forza limitata standard
        /// </summary>
        public const byte F04_F_STD  = 73;
        
        /// <summary>
        /// Profilo di movimento in forza limitata in apertura
        /// </summary>
        public const byte F04_F_O    = 74;
        
        /// <summary>
        /// Profilo di movimento in forza limitata in chiusura
        /// </summary>
        public const byte F04_F_C    = 75;
        
        /// <summary>
        /// Velocità in forza limitata rallentata
        /// </summary>
        public const byte F04_FR     = 76;
        
        /// <summary>
        /// Seleziona la velocità di rallentamento forza limitata in apertura
        /// </summary>
        public const byte F04_FR_O   = 77;
        
        /// <summary>
        /// Seleziona la velocità di rallentamento forza limitata in chiusura
        /// </summary>
        public const byte F04_FR_C   = 78;
        
        /// <summary>
        /// Forza limitata manuale on/off
        /// </summary>
        public const byte F04_F_MAN  = 79;
        /// <summary>
        /// Programmazione uscita on/off
        /// </summary>
        public const byte F04_OUT    = 80;

        /// <summary>
        /// Programmazione uscita on/off (FLASH)
        /// </summary>
        public const byte F04_OUT_1  = 81;

        /// <summary>
        /// Programmazione uscita on/off (OSCILLO)
        /// </summary>
        public const byte F04_OUT_2  = 82;

        /// <summary>
        /// Programmazione uscita on/off (SERRATURA)
        /// </summary>
        public const byte F04_OUT_3  = 83;

        /// <summary>
        /// Programmazione tempo per l'accensione della spia cancello aperto
        /// </summary>
        public const byte F04_T_SCA  = 88;

        /// <summary>
        /// Programmazione tempo di flash
        /// </summary>
        public const byte F04_T_FSH  = 89;

        /// <summary>
        /// Programmazione tempo di anticipo della luce di cortesia
        /// </summary>
        public const byte F04_T_ELS  = 90;

        /// <summary>
        /// Programmazione del tempo di accensione della luce di cortesia
        /// </summary>
        public const byte F04_T_LCOR = 91;

        /// <summary>
        /// Abilitazione del ventilatore
        /// </summary>
        public const byte F04_T_VENT = 92;

        /// <summary>
        /// Abilitazione uscita bluebus e memorizzazione delle periferiche in modalità semplificata
        /// </summary>
        public const byte F04_MOD_SEM_BB = 93;

        /// <summary>
        /// Modo di utilizzo dell'ingresso
        /// </summary>
        public const byte F04_CMODE  = 96;

        /// <summary>
        /// Comando PP
        /// </summary>
        public const byte F04_CM_PP  = 97;

        /// <summary>
        /// Comando ApriStopChiudiStop
        /// </summary>
        public const byte F04_CM_AP  = 98;

        /// <summary>
        /// Comando Apri
        /// </summary>
        public const byte F04_CM_O   = 99;

        /// <summary>
        /// Comando Chiudi
        /// </summary>
        public const byte F04_CM_C   = 100;

        /// <summary>
        /// Comando Stop
        /// </summary>
        public const byte F04_CM_S   = 101;

        /// <summary>
        /// Comando ApriStopApriChiudi
        /// </summary>
        public const byte F04_CM_FC  = 104;

        /// <summary>
        /// Comando ChiudiStopChiudiApri
        /// </summary>
        public const byte F04_CM_FA  = 105;

        /// <summary>
        /// Comando ApriStopApri
        /// </summary>
        public const byte F04_CM_F3  = 106;

        /// <summary>
        /// Comando un PP modificato con su/giu
        /// </summary>
        public const byte F04_CM_AT  = 107;

        /// <summary>
        /// Comando chiudi modificato con giu
        /// </summary>
        public const byte F04_CM_AT_C= 108;

        /// <summary>
        /// Comando ApriStopChiudiApri
        /// </summary>
        public const byte F04_CM_F1  = 109;

        /// <summary>
        /// Programmazione delle funzioni degli ingressi
        /// </summary>
        public const byte F04_IN     = 112;

        /// <summary>
        /// Programmazione degli ingressi del primo iperconnettore
        /// </summary>
        public const byte F04_IN_1   = 113;

        /// <summary>
        /// Programmazione degli ingressi del secondo iperconnettore
        /// </summary>
        public const byte F04_IN_2   = 114;

        /// <summary>
        /// Programmazione degli ingressi del terzo iperconnettore
        /// </summary>
        public const byte F04_IN_3   = 115;

        /// <summary>
        /// Attivazione delle rotazioni
        /// </summary>
        public const byte F04_CM_RO_O= 120;

        /// <summary>
        /// Attivazione delle rotazioni
        /// </summary>
        public const byte F04_CM_RO_C= 121;

        /// <summary>
        /// Chiusura automatica abilitata
        /// </summary>
        public const byte F04_CAUTO  = 128;

        /// <summary>
        /// Tempo di pausa chiusura automatica
        /// </summary>
        public const byte F04_TPAUSA = 129;

        /// <summary>
        /// Forza l'apertura dopo un comando di stop chiudi stop
        /// </summary>
        public const byte F04_CDF    = 132;

        /// <summary>
        /// Tempo di forzatura apri dopo un comando di stop chiudi stop
        /// </summary>
        public const byte F04_CDF_T  = 133;

        /// <summary>
        /// Chiusura automatica solo dopo Stop
        /// </summary>
        public const byte F04_CSM    = 136;

        /// <summary>
        /// Attesa massima dopo lo Stop
        /// </summary>
        public const byte F04_CSM_T  = 137;

        /// <summary>
        /// Chisura automatica in stand by
        /// </summary>
        public const byte F04_SBY    = 140;

        /// <summary>
        /// Tempo di attesa per la chiusura in stand by
        /// </summary>
        public const byte F04_SBY_T  = 141;

        /// <summary>
        /// Chiusura automatica per impraticabilità del passaggio
        /// </summary>
        public const byte F04_SPT    = 144;

        /// <summary>
        /// Tempo di attesa della chiusura automatica per impraticabilità del passaggio
        /// </summary>
        public const byte F04_SPT_T  = 145;

        /// <summary>
        /// Richiusura forzata in caso di ostacolo in apertura
        /// </summary>
        public const byte F04_CLP_AR = 146;

        /// <summary>
        /// Modalità passo passo attivata tramite tastiera
        /// </summary>
        public const byte F04_PLM    = 148;

        /// <summary>
        /// Tempo di durata della modalità passo passo attivata da tastiera
        /// </summary>
        public const byte F04_PLM_T  = 149;

        /// <summary>
        /// Inversione del senso di marcia dopo due ostacoli consecutivi in apertura e chiusura
        /// </summary>
        public const byte F04_INVLH  = 150;

        /// <summary>
        /// Comanda il secondo motore con un sistema di trasmissione wireless
        /// </summary>
        public const byte F04_COMPB  = 151;

        /// <summary>
        /// Abilita il motore come Slave di un sistema con funzionamento comandato
        /// </summary>
        public const byte F04_SLAVE  = 152;

        /// <summary>
        /// Tempo massimo di avvio della procedura in erogazione secondo profilo di forza limitata
        /// </summary>
        public const byte F04_PLM_TC = 153;

        /// <summary>
        /// Abilita i comandi di blocco mediante tastiera
        /// </summary>
        public const byte F04_BLKMT  = 154;

        /// <summary>
        /// Abilita i comandi di blocco mediante tastiera e dispositivi in serie
        /// </summary>
        public const byte F04_BLKTS  = 156;

        /// <summary>
        /// Comando contatore di trasmettitori
        /// </summary>
        public const byte F04_TRMK   = 158;

        /// <summary>
        /// Funzionamento invertitore
        /// </summary>
        public const byte F04_INVT   = 160;

        /// <summary>
        /// Svolge manovre di apertura e chiusura totale in sequenza
        /// </summary>
        public const byte F04_RALL   = 162;

        /// <summary>
        /// Direzione del motore nelle manovre di ricerca posizioni (valido solo nel firmware di test)
        /// </summary>
        public const byte F04_DIR_INST=163;

        /// <summary>
        /// Disattiva la fase di corto circuitazione del motore all'arrivo in posizione chiusura totale(valido solo nel firmware di test)
        /// </summary>
        public const byte F04_NO_AMP =164;

        /// <summary>
        /// Mappa i pulsanti elettronici da 1 a 8 (valido solo nel firmware di test)
        /// </summary>
        public const byte F04_IMP_MAPP=165;

        /// <summary>
        /// Disattiva la fase di corto circuitazione del motore in ogni caso
        /// </summary>
        public const byte F04_DIS_CORTO=166;

        /// <summary>
        /// Chiude per timeout le periferiche paritetiche
        /// </summary>
        public const byte F04_T_LAV  = 167;

        /// <summary>
        /// Numerosità della memoria dei comandi
        /// </summary>
        public const byte F04_MN_MOD = 176;

        /// <summary>
        /// Livello minimo del contatore
        /// </summary>
        public const byte F04_MN_LEV = 177;

        /// <summary>
        /// Valore del contatore
        /// </summary>
        public const byte F04_MN_CNT = 178;

        /// <summary>
        /// Numero cicli totali
        /// </summary>
        public const byte F04_MN_TOT = 179;

        /// <summary>
        /// Cancella il contatore
        /// </summary>
        public const byte F04_MN_CLR = 180;

        /// <summary>
        /// Diagnostico
        /// </summary>
        public const byte F04_DG_BB  = 208;

        /// <summary>
        /// Diagnostico imax
        /// </summary>
        public const byte F04_DG_IMS = 209;

        /// <summary>
        /// Diagnostico allarme
        /// </summary>
        public const byte F04_DG_IRD = 210;

        /// <summary>
        /// Conta il totale dei cicli di manovra
        /// </summary>
        public const byte F04_LGMN   = 218;

        /// <summary>
        /// Chiude le periferiche paritetiche
        /// </summary>
        public const byte F04_CLD0   = 220;

        /// <summary>
        /// Chiude paritetiche e impianto in funzionamento normale o all'imbocco
        /// </summary>
        public const byte F04_CLD1   = 221;

        /// <summary>
        /// Chiude paritetiche e impianto in funzione normale
        /// </summary>
        public const byte F04_CLD2   = 222;

        /// <summary>
        /// Tempo che attende che l'operatore liberi il possibile ostacolo
        /// </summary>
        public const byte F04_CLD3   = 223;

        /// <summary>
        /// Fornitura di energia ad apparecchiatura esterna con C1A
        /// </summary>
        public const byte F04_AT_MIN = 224;

        /// <summary>
        /// Fornitura di energia ad apparecchiatura esterna con C2A
        /// </summary>
        public const byte F04_AT_MAX = 225;

        /// <summary>
        /// Allarme esterno a pausa con C1A
        /// </summary>
        public const byte F04_ATR_MIN = 226;

        /// <summary>
        /// Allarme esterno a pausa con C2A
        /// </summary>
        public const byte F04_ATR_MAX = 227;

    }

    /// <summary>
    /// Funzioni del display
    /// </summary>
    public static class DisplayFunctions
    {
        /// <summary>
        /// Tipo display
        /// </summary>
        public const byte F01_TYPE        =0;
        /// <summary>
        /// Stato display
        /// </summary>
        public const byte F01_STAT        = 1;
        /// <summary>
        /// Password di inizio
        /// </summary>
        public const byte F01_PWDI        = 4;
        /// <summary>
        /// Password utente
        /// </summary>
        public const byte F01_PWDU        = 5;
        /// <summary>
        /// Cancella configurazione
        /// </summary>
        public const byte F01_CLEAR       = 12;
        /// <summary>
        /// Data
        /// </summary>
        public const byte F01_DATE        = 16;
        /// <summary>
        /// Ora
        /// </summary>
        public const byte F01_TIME        = 17;
        /// <summary>
        /// Lingua
        /// </summary>
        public const byte F01_LANGUAGE    = 20;
        /// <summary>
        /// Configurazione lingua
        /// </summary>
        public const byte F01_LANG_DATAROW = 21;
        /// <summary>
        /// Voce di log
        /// </summary>
        public const byte F01_LOG_ITEM    = 24;
        /// <summary>
        /// Cancella log
        /// </summary>
        public const byte F01_LOG_CLEAR   = 25; 
        /// <summary>
        /// Funzioni utili
        /// </summary>
        public const byte F01_CMD_TIMER   = 32; 
        /// <summary>
        /// Comando nome GSM
        /// </summary>
        public const byte F01_CMD_GSMCMD  = 33; 
        /// <summary>
        /// Comando pin GSM
        /// </summary>
        public const byte F01_CMD_GSMPIN  = 34; 
        /// <summary>
        /// Comando telefono chiamata GSM
        /// </summary>
        public const byte F01_CMD_GSMTEL  = 35; 
        /// <summary>
        /// Password GSM
        /// </summary>
        public const byte F01_CMD_GSMPWD  = 36; 
        /// <summary>
        /// Comando APN GPRS
        /// </summary>
        public const byte F01_CMD_GPRSAPN = 37; 
        /// <summary>
        /// Username GPRS
        /// </summary>
        public const byte F01_CMD_GPRSUSR = 38; 
        /// <summary>
        /// Password GPRS
        /// </summary>
        public const byte F01_CMD_GPRSPWD = 39;
        /// <summary>
        /// APN, Username, Password opzionali
        /// </summary>
        public const byte F01_CMD_GPRSOPT = 40;
        /// <summary>
        /// Versione firmware
        /// </summary>
        public const byte F01_FMWR_VERSION  = 64;
        /// <summary>
        /// Hardware firmware 
        /// </summary>
        public const byte F01_FMWR_HARDWARE = 65; 
        /// <summary>
        /// Numero di blocchi firmware
        /// </summary>
        public const byte F01_FMWR_DATAROW  = 66; 
        /// <summary>
        /// Checksum firmware
        /// </summary>
        public const byte F01_FMWR_CHECKSUM = 67;
        /// <summary>
        /// Informazioni sul modulo opzionale
        /// </summary>
        public const byte F01_MODULE_HARDWARE = 160;
        /// <summary>
        /// Versione firmware del modulo
        /// </summary>
        public const byte F01_MODULE_FIRMWARE = 161;
        /// <summary>
        /// Versione boot del modulo
        /// </summary>
        public const byte F01_MODULE_BOOT     = 165;
    }
    
    public enum DisplayTypeEnum : byte
    {
        Unknown,
        OVIEW
    }

    public enum DisplayStatusEnum : byte
    {
        Unknown,
    }

    public enum DisplayLanguageEnum : byte
  
    {
        /// <summary>
        /// inglese
        /// </summary>
        English,
        /// <summary>
        /// italiano
        /// </summary>
        Italian
    }

    /// <summary>
    /// Filter on event source address and profile.
    /// </summary>
    public struct DEPEventFilter
    {
        public DNPAddress SrcAddress;
        public ProfileTypeEnum Profile;
    }
}
