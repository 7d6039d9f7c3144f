namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Tells whether a device exchange is a read or a write.
    /// </summary>
    internal enum EventsActivity
    {
        /// <summary>
        /// Ктивность в области работы с устройством - чтение
        /// </summary>
        OnRead,
        /// <summary>
        /// Активность в области работы с устройством - запись
        /// </summary>
        OnWrite
    }
}
