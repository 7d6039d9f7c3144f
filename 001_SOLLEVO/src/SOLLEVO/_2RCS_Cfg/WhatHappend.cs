namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// The edit operation that triggered a change.
    /// </summary>
    public enum WhatHappend
    {
        /// <summary>
        /// Добавление шаблона
        /// </summary>
        addPattern,
        /// <summary>
        /// Удаление шаблона
        /// </summary>
        removePattern,
        /// <summary>
        /// ОБ удаляет кадр
        /// </summary>
        removeFrame,
        /// <summary>
        /// ОБ добавляет кадр
        /// </summary>
        addNewFrame,
        /// <summary>
        /// Перенос кадра (перетаскивание)
        /// </summary>
        transferFrame 
    }
}
