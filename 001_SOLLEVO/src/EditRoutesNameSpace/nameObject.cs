namespace EditRoutesNameSpace
{
    /// <summary>
    /// Chooses which name a lookup returns.
    /// </summary>
    public enum nameObject {
        route ,//возвращает трэк = направление + маршрут
        delivery ,//возвращает название аппаратуры
        init }//Возвращает название процедуры
}
