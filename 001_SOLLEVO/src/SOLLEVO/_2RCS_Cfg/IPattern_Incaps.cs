using System.Collections.Generic;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Extra operations for patterns that carry an incaps flag.
    /// </summary>
    public interface IPattern_Incaps
    {
        /// <summary>
        /// Метод преобразует данные о кадрах, в признак инкаппа
        /// </summary>
        List<byte> GetIncapsDescription(Adapter adapter);

        /// <summary>
        /// Возвращает код инкаппа
        /// </summary>
        int GetCodeIncaps();
        
        /// <summary>
        /// Возвращает маршрут с правильным положение идентификаторов по признаку инкаппа
        /// </summary>
        Adapter getAdapter(List<byte> incaps);
    }
}
