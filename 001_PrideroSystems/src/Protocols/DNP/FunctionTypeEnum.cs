namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Types of functions defined
    /// </summary>
    public enum FunctionTypeEnum : byte
    {
        /// <summary>
        /// Get and Set functions for DEP
        /// </summary>
        Standard = 0x00,
        /// <summary>
        /// Function types for sending data in string format.
        /// </summary>
        Text = 0x03,
        /// <summary>
        /// Char, Date and Time follow Text and send their data in string format as well.
        /// </summary>
        Char = 0x04,
        Date = 0x05,
        Time = 0x06,
        Password = 0x0F,
        /// <summary>
        /// Motor position functions sit outside the string block, between Password and the coded
        /// block.
        /// </summary>
        ManualMotorPosition = 0x24,
        VirtualMotorPosition = 0x25,
        /// <summary>
        /// Function types for sending data in coded format (remote must have table of messages).
        /// </summary>
        MemoryCodes = 0x30,
        LoggedEvents = 0x38,
        ScheduledCommands = 0x39,
        GSMCommands = 0x3A,
        /// <summary>
        /// Function types for sending commands to remote.
        /// </summary>
        Execute = 0x80,
        /// <summary>
        /// Diagnostic and Clear share the 0x80 command block with Execute.
        /// </summary>
        Diagnostic = 0x81,
        Clear = 0x82,
        /// <summary>
        /// Types named by the program but not listed above.
        /// </summary>
        Binary = 0x01,
        Float = 0x07,
        Float32 = 0x08,
        Real = 0x09,
        Control = 0xF0,
        MultiField = 0xF1,
        /// <summary>
        /// Other names of the types above.
        /// </summary>
        Value = Standard,
        Bool = Standard,
        FlashDataFlash = Standard,
        FlashStringFlash = Text,
        FlashFixedStringFlash = Char,
        Character8 = Char,
        FlashValueEditPropertyFlash = Date,
        FieldDescriptionUT = Time,
        UserPass2 = Password,
        CORDE_COUNTER = Password,
        EEStringEE = Password,
        PositAppManual = ManualMotorPosition,
        FlashEditableStringEE = ManualMotorPosition,
        PositApp = VirtualMotorPosition,
        FlashStringFlashMultipleLanguage = VirtualMotorPosition,
        MemoryGroup = MemoryCodes,
        ArrayFlash = MemoryCodes,
        Commissioning_Radio_Transmiters = MemoryCodes,
        LogEvents = LoggedEvents,
        SpecialMenuDataFlash = LoggedEvents,
        SpecialMenuDataEE = ScheduledCommands,
        ActivityReport = GSMCommands,
        SpecialMenuDataArray = GSMCommands,
        SpecialDirectLinkDataFlash = Execute,
        ClearFunction = Clear,
        SpecialDirectLinkDataEE = Clear
    }
}
