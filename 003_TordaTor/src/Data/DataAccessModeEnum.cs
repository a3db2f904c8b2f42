namespace TordaTor.Data
{
    /// <summary>
    /// Тип подключения к ДБ - напрямую или через WCF-службу
    /// </summary>
    public enum DataAccessModeEnum
    {
        /// <summary>
        /// Client is 0, the default value of this enum.
        /// </summary>
        Client = 0,
        Server = 1,
        Agent = 2
    }
}
