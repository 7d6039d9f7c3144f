namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// The kind of a tree node; code that handles nodes branches on these values.
    /// </summary>
    public enum TypeNode
    {
        /// <summary>
        /// Для вариантов маршрутов
        /// </summary>
        variant,
        /// <summary>
        /// Для маршрутов
        /// </summary>
        route,
        /// <summary>
        /// Для инкапсов
        /// </summary>
        incaps,
        /// <summary>
        /// Для маршрутов, которые не найдены в базе данных
        /// </summary>
        unknownRoute,
        /// <summary>
        /// Для инкапсов, которые не найдены в базе данных
        /// </summary>
        unknownIncaps,
        /// <summary>
        /// Для маршрутов, идентификация которых предусмотрена процедурой обмена
        /// </summary>
        customRoute,
        /// <summary>
        /// Для вариантов маршрутов каждый со своей ошибкой
        /// </summary>
        errorRoute,
        /// <summary>
        /// Для инкапса, записанных без блока
        /// </summary>
        incapsWithoutBlock,
        /// <summary>
        /// Для базы данных
        /// </summary>
        dataBase,
        /// <summary>
        /// Для физического устройства
        /// </summary>
        phisDevice,
        /// <summary>
        /// Для логического устройства
        /// </summary>
        logDevice,
        /// <summary>
        /// Для канала
        /// </summary>
        channal
    }
}
