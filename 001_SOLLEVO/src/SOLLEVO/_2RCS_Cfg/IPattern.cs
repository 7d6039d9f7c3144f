using System.Collections.Generic;
namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// A pattern converts between the device frames and the Adapter parameters for one template
    /// type, identified by ID.
    /// </summary>
    public interface IPattern
    {
        /// <summary>
        /// Возвращает тип шаблона
        /// </summary>
        byte ID { get; }

        /// <summary>
        /// Метод преобразует кадры в последовательность маршрутов в генераторе. Кадры дополняются в соответствии
        /// с тем какие изменения в них произошли (адрес, контрольная сумма, номер маршрута)
        /// </summary>
        /// <param name="frames">Кадры</param>
        /// <param name="adapter">Сам генератор</param>
        List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter);

        /// <summary>
        /// Метод предназначен для преобразования кадров в параметры генератора. 
        /// Вызывается в случае добавления нового шаблона и при чтении информации с прибора
        /// </summary>
        /// <param name="frames">Кадры</param>
        Adapter GetAdapterFromFrames(List<string[]> frames);

        /// <summary>
        /// Метод предназначен для преобразования параметров генератора в последовательность кадров, с которыми
        /// в дальнейшем будет произведена работа
        /// </summary>
        /// <param name="adapter">Параметры генератора</param>
        List<string[]> GetFramesFromAdapter(Adapter adapter);

        /// <summary>
        /// Метод возвращает маску, по которой будет происходить запись кадров
        /// </summary>
        List<List<int>> GetMask(Adapter adapter);

        /// <summary>
        /// Метод возвращает карту памяти для данного шаблона
        /// </summary>
        List<List<byte[]>> GetMap();

        /// <summary>
        /// Определение идентификаторов    элементом
        /// </summary>
        List<byte[]> GetIdentification(Adapter adapter);

        /// <summary>
        /// Метод возвращает описание коммента при добавлении нового шаблона
        /// </summary>
        string GetDescriptionNewPattern(List<string> requests);

        /// <summary>
        /// Возвращает коммент к конкретной дороге
        /// </summary>
        string GetComment(string request,byte[] id);

        /// <summary>
        /// Reports whether this pattern describes incaps data rather than routes.
        /// </summary>
        bool IsIncaps();

       
    }
}
