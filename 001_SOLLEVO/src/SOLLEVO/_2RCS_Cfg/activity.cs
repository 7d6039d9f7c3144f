namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// The device operation that is currently running; none means the program is idle.
    /// </summary>
    public enum activity
    {
        /// <summary>
        /// Бездействие
        /// </summary>
        none,
        readVersionFW,
        /// <summary>
        /// Перевод прибора в технологический режим
        /// </summary>
        techMode,
        /// <summary>
        /// Перевод прибора в рабочий режим
        /// </summary>
        workMode,
        /// <summary>
        /// Смена пароля
        /// </summary>
        changePassword,
        debugBuffer,
        /// <summary>
        /// Запись полной конфигурации
        /// </summary>
        writeFullConfiguration,
        /// <summary>
        /// Чтение полной конфигурации
        /// </summary>
        readFullConfiguration,
        /// <summary>
        /// Чтение общего объема памяти
        /// </summary>
        readBanksMemory,
        /// <summary>
        /// Запись части памяти
        /// </summary>
        writePartMemory,
        /// <summary>
        /// Открытие канала
        /// </summary>
        openRoute,
        /// <summary>
        /// Закрытие маршрута обратно на базу данных
        /// </summary>
        closeRoute ,
        /// <summary>
        /// Получение списка драйверов
        /// </summary>
        getDrivers ,
        infoGSM,
        lookingForModem,
        call,
        endCall,
        ReadSN,
        ReadDBRecord,
        ReadCurrentDriver
    }
}
