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
        Clear = 0x82
    }
}
