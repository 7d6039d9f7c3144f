namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Describes one parameter type: its byte code, its names in the drop-down list, and whether it
    /// is prepared for reading, writing or both.
    /// </summary>
    public struct ParamsType
    {
        //Идентификатор для byte типа
        public byte Id_Type;
        //Названия для выпадающего меню
        public string RusName;
        public string EnName;
        //Параметр, указывающий о необходимости подготовки данного параметра для передачи по запросу информации из прибора (чтение)
        public bool In;
        //Параметр, указывающий о необходимости подготовки данного параметра для передачи по запросу информации в прибор (запись)
        public bool Out;
    }
}
