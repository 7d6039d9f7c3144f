using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace SOLLEVO._2RCS_DB
{
    /// <summary>
    /// класс DBMClass
    /// внутреннее содержимое класса, как и по сути всех его аналогов в других базах
    /// </summary>
    public class DBMClass : UnitOfWork
    {
        /// <summary>
        /// переменные экземпляра класса Connection
        /// </summary>
        public UnitOfWork _MainSession;
        /// <summary>
        /// Holds the connection built by the last CreateDS call and is replaced on each call.
        /// </summary>
        public System.Data.IDbConnection _connection;
        /// <summary>
        /// The settings file sits next to the executable.
        /// </summary>
        public string DBCon_file = Application.StartupPath + "\\dbcon.xml";
        public string _ConString;
        public IDataLayer _layer;
        public IDataStore _dataStore;
        public uint _Proj_Id;
        public uint _Vers_Id;
        //
        public bool _FirstConnection;
        /// <summary>
        /// экземпляры переменных для чтения конфигурационных данных
        /// </summary>
        public string _DBType = "";
        public string _DataSource = "";
        public bool _IntegratedSecurity = false;
        public string _UserID = "";
        public string _Password = "";
        public string _InitialCatalog = "";
        public int _TimeOut = 100;
        public string _Port = "";
        public uint _Vers_Nom = 0;
        public bool _RO_Version = false;
        public string _DefUser ="";
        public string _DefRole = "";
        public bool _SU = false;
        /// <summary>
        /// конструктор класса
        /// </summary>
        public DBMClass(bool _FC = true)
        {
            // Field initializers run before this body, so DBCon_file is already set when ReadDBCon
            // runs.
            ReadDBCon();
            _FirstConnection = _FC;
        }
        /// <summary>
        /// секция всех использующихся ф-й
        /// функция чтения конфигурационных данных из файла dbcon.xml
        /// </summary>
        public void ReadDBCon()
        {
            // Without the file every setting keeps its initial value. An empty _DBType then makes
            // CreateDS take the file-database branch.
            if (!File.Exists(DBCon_file))
                return;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(DBCon_file);
            XmlNode xroot = xDoc.DocumentElement;
            // Only the first child of the root is read. An XML comment placed before DBSettings
            // fails the name check.
            XmlNode x = xroot.ChildNodes[0];
            if (x.Name != "DBSettings")
            {
                // After this message all fields keep their previous values.
                MessageBox.Show("Файл настроек подключения имеет неправильную структуру.");
            }
            else
            {
                // DBType and PU are optional. Every other attribute must be present: a missing one
                // makes .Value throw NullReferenceException, and bad text in IntegratedSecurity or
                // TimeOut makes Parse throw FormatException.
                if (x.Attributes["DBType"] != null && x.Attributes["DBType"].Value.Length > 0)
                    _DBType = x.Attributes["DBType"].Value;
                _DataSource = x.Attributes["DataSource"].Value;
                _IntegratedSecurity = bool.Parse(x.Attributes["IntegratedSecurity"].Value);
                _UserID = x.Attributes["UserID"].Value;
                _Password = x.Attributes["Password"].Value;
                _InitialCatalog = x.Attributes["InitialCatalog"].Value;
                _TimeOut = int.Parse(x.Attributes["TimeOut"].Value);
                _Port = x.Attributes["Port"].Value;
                if (x.Attributes["PU"] != null)
                    _DefUser = x.Attributes["PU"].Value;
            }
        }
        /// <summary>
        /// записать в файл настроек переменные для автоматического подключения
        /// (записываются все без исключения)
        /// </summary>
        public void WriteDBCon()
        {
            // The whole file is rewritten with every attribute, including PU, so ReadDBCon can
            // read it back. bool.ToString gives "True" or "False", which bool.Parse accepts.
            XmlDocument xDoc = new XmlDocument();
            XmlNode xroot = xDoc.CreateElement("root");
            XmlNode xDBMain = xDoc.CreateElement("DBSettings");
            XmlAttribute attr;
            //
            attr = xDoc.CreateAttribute("DBType");
            attr.Value = _DBType;
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("DataSource");
            attr.Value = _DataSource;
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("Password");
            attr.Value = _Password;
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("IntegratedSecurity");
            attr.Value = _IntegratedSecurity.ToString();
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("UserID");
            attr.Value = _UserID;
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("InitialCatalog");
            attr.Value = _InitialCatalog;
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("TimeOut");
            attr.Value = _TimeOut.ToString();
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("Port");
            attr.Value = _Port;
            xDBMain.Attributes.Append(attr);
            //
            attr = xDoc.CreateAttribute("PU");
            attr.Value = _DefUser;
            xDBMain.Attributes.Append(attr);
            //
            xroot.AppendChild(xDBMain);
            //
            xDoc.AppendChild(xroot);
            xDoc.Save(DBCon_file);
        }

        /// <summary>
        /// открываем и позволяем изменить или установить настройки подключения к БД
        /// </summary>
        public void SettingConnection()
        {
            F_DBLogin F = new F_DBLogin(this);
            F.ShowDialog();
        }
        /// <summary>
        /// запуск процесса выбора версии для дальнейшей работы в ней
        /// </summary>
        public void SelectProject()
        {
            F_ProjectSelect FS = new F_ProjectSelect(this);
            FS.ShowDialog();
        }
        /// <summary>
        /// функция установки связи с БД
        /// </summary>
        /// <param name="typeDB">тип СУБД: "MSSQL" - SQL сервер, "MYSQL" - MySQL, иначе - БД access</param>
        /// <returns></returns>
        private IDataStore CreateDS(string typeDB)
        {
            IDataStore _lds = null;
            // The string is reset on every call so repeated connections do not build on the
            // previous value.
            _ConString = String.Empty;
            switch (typeDB)
            {
                case "MSSQL":
                    _ConString += "Server = " + _DataSource;
                    // A non-default SQL Server port is added to the server name after a comma.
                    // MySQL below uses a separate Port key instead.
                    if (_Port != "1433")
                        _ConString += "," + _Port;
                    _ConString += "; Database = " + _InitialCatalog;
                    _ConString += "; User Id = " + _UserID;
                    _ConString += "; Password = " + _Password + ";";
                    try
                    {
                        _connection = new SqlConnection(_ConString);
                    }
                    catch (Exception E)
                    {
                        // The message appears only when the exception has a Source. Either way the
                        // method returns null, which Connect2DB treats as failure.
                        if (E.Source != null)
                            System.Windows.Forms.MessageBox.Show("Параметры подключения или не указаны или указаны неверно. БД вернула ошибку. " + E.Message);
                        return _lds;
                    }
                    break;
                case "MYSQL":
                    _ConString += "Server = " + _DataSource;
                    if (_Port != "3306")
                        _ConString += "; Port = " + _Port;
                    _ConString += "; Database = " + _InitialCatalog;
                    _ConString += "; Uid = " + _UserID;
                    _ConString += "; Pwd = " + _Password;
                    try
                    {
                        _connection = new MySqlConnection(_ConString);
                    }
                    catch (Exception E)
                    {
                        if (E.Source != null)
                            System.Windows.Forms.MessageBox.Show("Параметры подключения или не указаны или указаны неверно. БД вернула ошибку. " + E.Message);
                        return _lds;
                    }
                    break;
                // Any type other than "MSSQL" or "MYSQL", including empty, opens _InitialCatalog
                // as a Jet database file. A missing file returns null at once.
                default:
                    if (!File.Exists(_InitialCatalog))
                        return _lds;
                    _ConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _InitialCatalog;
                    _ConString += "; User Id=admin; Password=";
                    try
                    {
                        _connection = new OleDbConnection(_ConString);
                    }
                    catch (Exception E)
                    {
                        if (E.Source != null)
                            System.Windows.Forms.MessageBox.Show("Параметры подключения или не указаны или указаны неверно. БД вернула ошибку. " + E.Message);
                        return _lds;
                    }
                    break;
            }
                
            try
            {
                // Building the connection objects above does not open them. SchemaOnly lets XPO
                // create or update tables but not the database itself.
                _lds = XpoDefault.GetConnectionProvider(_connection, AutoCreateOption.SchemaOnly);

            }
            catch (Exception E)
            {
                if (E.Source != null)
                    System.Windows.Forms.MessageBox.Show("Попытка подключения к указанной БД вернула ошибку: " + E.Message);
                return _lds;
            }
            return _lds;
        }
        /// <summary>
        /// сама функция с общей процедурой установки связи с БД
        /// </summary>
        /// <param name="first">запускается из загрузки программы или в любое другое время</param>
        /// <returns></returns>
        public bool Connect2DB(bool first = false)
        {
            bool _RES = false;
            if (!File.Exists(DBCon_file))
            {
                // The settings dialog appears only on the startup call. In both cases the
                // connection then uses whatever the fields currently hold.
                if (first)
                    SettingConnection();
            }
            _dataStore = CreateDS(_DBType);
            if (_dataStore == null) return false;        
            _layer = new SimpleDataLayer(_dataStore);
            _MainSession = new UnitOfWork(_layer);
            // Only the first connection becomes XPO's default data layer. Other instances keep
            // their own layer in _MainSession.
            if (_FirstConnection)
            {
                XpoDefault.DataLayer = _layer;
            }
            
            // A connection that is still closed after the provider is created counts as failure.
            if (_connection.State == ConnectionState.Open)
                _RES = true;
            else
                System.Windows.Forms.MessageBox.Show("Подключиться к БД " + _InitialCatalog + " не удалось", "Подключение к БД");
            return _RES;
        }
        /// <summary>
        /// функция получения информации по полю таблицы, выбранной в гриде
        /// </summary>
        /// <param name="master_view">вид (строка) в основном меню</param>
        /// <param name="detail_index">детализация в случае использования</param>
        /// <param name="detail_field">выбираем поле для получения значения</param>
        /// <returns></returns>
        public object GetDetailField(DevExpress.XtraGrid.Views.Grid.GridView master_view, int detail_index = 0, string detail_field = "Id")
        {
            object _res = null;
            // The detail view is taken from the focused master row. detail_index chooses the
            // relation, and null comes back when that detail is not open.
            int detailRowHandle = master_view.FocusedRowHandle;
            DevExpress.XtraGrid.Views.Base.BaseView detailView = master_view.GetDetailView(detailRowHandle, detail_index);
            if (detailView != null)
            {
                DevExpress.XtraGrid.Views.Grid.GridView detail_view = detailView as DevExpress.XtraGrid.Views.Grid.GridView;
                // The value is read from the detail's focused row, in the column bound to
                // detail_field.
                _res = detail_view.GetRowCellValue(detail_view.FocusedRowHandle, detail_view.Columns[detail_field]);
            }
            return _res;
        }
        /// <summary>
        /// функция получения коллекции с отбором по значению одного поля. 
        /// соответственно должен быть указан полный путь размещения типа данных
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы. может быть передана из подключенного словаря, например  SOLLEVO._2RCS_DB.F_devices</param>
        /// <param name="FieldName">по какому полю ведем поиск</param>
        /// <param name="FieldValue">критерий поиска</param>
        /// <returns></returns>
        public XPCollection Get_Collection(Type TypeOfObject, string FieldName, string FieldValue)
        {
            // BinaryOperator with two strings compares the property to the string value for
            // equality. Callers pass numeric Ids as text.
            BinaryOperator bo = new BinaryOperator(FieldName, FieldValue);
            XPCollection _collection = new XPCollection(_MainSession, TypeOfObject, bo);
            // With DeleteObjectOnRemove, removing an object from the returned collection marks it
            // deleted in _MainSession. The next Commit removes it from the database.
            _collection.DeleteObjectOnRemove = true;
            // Load fetches the rows now instead of on first access.
            _collection.Load();
            return _collection;
        }
        /// <summary>
        /// вторая ф-я для передачи критерия в виде строки (возможно множественного)
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы, полный путь</param>
        /// <param name="where">критерий отбора</param>
        /// <returns></returns>
        public XPCollection Get_Collection(Type TypeOfObject, string @where)
        {
            // The text must follow XPO criteria syntax. Parse throws on malformed input before any
            // query runs.
            CriteriaOperator cr = CriteriaOperator.Parse(@where);
            XPCollection _collection = new XPCollection(_MainSession, TypeOfObject);
            _collection.DeleteObjectOnRemove = true;

            _collection.Criteria = cr;
            _collection.Load();
            return _collection;
        }
        /// <summary>
        /// лучше использовать данную ф-ю, т.к. критерий поиска можно задать 
        /// любой из описаных в CriteriaOperator
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы, полный путь</param>
        /// <param name="where">критерий отбора</param>
        /// <returns></returns>
        public XPCollection Get_Collection(Type TypeOfObject, CriteriaOperator @where)
        {
            XPCollection _collection = new XPCollection(_MainSession, TypeOfObject, where);
            _collection.DeleteObjectOnRemove = true;
            _collection.Load();
            return _collection;
        }
        /// <summary>
        /// получение всех записей таблицы. соответственно забираем все, но нужны они могут далеко не все
        /// потому используют тогда когда отбором данных занимается ниже стоящий слой либо гарантировать 
        /// целостность таблицы в случае прямой записи туда
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы, полный путь</param>
        /// <returns></returns>
        public XPCollection Get_Collection (Type TypeOfObject)
        {
            XPCollection _res = new XPCollection(_MainSession, TypeOfObject);
            _res.DeleteObjectOnRemove = true;
            _res.Load();
            return _res;
        }
        /// <summary>
        /// удаление из коллекции записи с определенным критерием отбора (см выше)
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы, полный путь</param>
        /// <param name="FieldName">по какому полю ведем поиск</param>
        /// <param name="FieldValue">критерий поиска</param>
        /// <returns></returns>
        public void Delete_From_Collection(Type TypeOfObject, string FieldName, string FieldValue)
        {
            BinaryOperator bo = new BinaryOperator(FieldName, FieldValue);
            XPCollection _collection = new XPCollection(_MainSession, TypeOfObject, bo);
            _collection.DeleteObjectOnRemove = true;
            // This only marks the matching objects deleted in _MainSession. Nothing is removed
            // from the database until Commit.
            _MainSession.Delete(_collection);
        }
        /// <summary>
        /// получение последней записи в таблице
        /// используется при использованиии поля ID в качестве первичного ключа
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы, полный путь</param>
        /// <returns></returns>
        public XPCollection Get_LastRecord (Type TypeOfObject)
        {
            XPCollection _Res = new XPCollection(_MainSession, TypeOfObject);
            // Sorting by Id descending with one returned object assumes an Id property. An empty
            // table gives an empty collection, not null.
            SortProperty _sort = new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Descending);
            _Res.Sorting.Add(_sort);
            _Res.TopReturnedObjects = 1;
            _Res.Load();
            return _Res;
        }
        /// <summary>
        /// получение последнего параметра. существует как один из возможных вариантов, работает с 
        /// конкретно указанными полями, можно сказать что замена функции выше
        /// </summary>
        /// <param name="TypeOfObject">тип таблицы, полный путь</param>
        /// <param name="FName">поле для задания параметра сортировки</param>
        /// <param name="IsRCX">для того, чтобы выбрать значения выше 60k - год был - кончились id для одного типа елемента</param>
        /// <returns></returns>
        public int Get_MaxId(Type TypeOfObject, string FName = "Id", bool IsRCX = false)
        {
            try
            {
                string _where = "";
                // With IsRCX the query returns the smallest value above 60000, not the largest
                // one.
                if (!IsRCX)
                    _where = "SELECT max(" + FName + ") FROM " + TypeOfObject.Name;
                else
                    _where = "SELECT min(" + FName + ") FROM " + TypeOfObject.Name + " WHERE " + FName + ">60000";
                // The table name is the class name, so this works only where table and class names
                // match. Ids 1, 2 and 5 give 5, and callers then use 6.
                var res = _MainSession.ExecuteScalar(_where);
                // An empty table or no row above 60000 comes back as null or DBNull.
                // DBNull.ToString() is empty, int.Parse throws, and the catch gives 0. Any other
                // failure, including a value outside int range, also gives 0, so callers then
                // propose Id 1.
                if (res == null)
                    return 0;
                return int.Parse(res.ToString());
            }
            catch
            {
                return 0;
            }
            
        }
        /// <summary>
        /// сохранение изменений основной сессии
        /// </summary>
        public void Commit()
        {
            // This commits every pending change in _MainSession, including changes left by other
            // methods, not just the caller's.
            _MainSession.CommitChanges();
        }
        /// <summary>
        /// функция получения хэща для строки, конкретно для пароля - отсюда его хэш также генерор и валидатор
        /// </summary>
        /// <param name="s">сама строка в unicode (аски может выдавать неверное значение, это дает лучшее распределение значений)</param>
        /// <returns></returns>
        public Guid GetHashString(string s)
        {
            // The string is encoded as UTF-16 little-endian (Encoding.Unicode), so the same text
            // in another encoding hashes differently. A null string throws ArgumentNullException
            // here.
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(s);
            System.Security.Cryptography.MD5CryptoServiceProvider CSP = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] byteHash = CSP.ComputeHash(bytes);
            string hash = string.Empty;
            // 16 digest bytes become 32 lowercase hex digits. Guid parses these as text, and
            // ToString prints them grouped 8-4-4-4-12. For example,
            // 0123456789abcdef0123456789abcdef becomes 01234567-89ab-cdef-0123-456789abcdef.
            // Stored Pass values are compared to that hyphenated form.
            foreach (byte b in byteHash)
                hash += string.Format("{0:x2}", b);
            return new Guid(hash);
        }
        /// <summary>
        /// вызов процедуры формы проверки пароля
        /// </summary>
        /// <returns></returns>
        public bool ProLogin(int appcode = 1)
        {
            F_Login F = new F_Login();
            if (_DefUser != "")
            {
                F.t_User.Text = _DefUser;
                F.t_Pass.Select();
            }
            F.ShowDialog();
            if (F.DialogResult != DialogResult.OK)
            {
                return false;
            }
            XPCollection _Users = Get_Collection(typeof(Users));
            // Each default user is committed separately. The count is then checked against 2 after
            // Reload rereads the table.
            if (_Users.Count == 0)
            {
                if (MessageBox.Show("В подключаемой БД не обнаружен список пользователей. Это новая БД и нужно создать пользователей по умолчанию?", "Внимание!!!", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Users user = new Users(_MainSession);
                    user.Name = "Аргоадмин";
                    user.P1 = "Администратор";
                    user.P2 = "Администратор";
                    user.P3 = "Администратор";
                    user.P4 = "Администратор";
                    user.Pass = GetHashString("123").ToString();
                    _Users.Add(user);
                    Commit();
                    user = new Users(_MainSession);
                    user.Name = "Аргопользователь";
                    user.P1 = "Пользователь";
                    user.P2 = "Пользователь";
                    user.P3 = "Пользователь";
                    user.P4 = "Пользователь";
                    user.Pass = GetHashString("111").ToString();
                    _Users.Add(user);
                    Commit();
                    _Users.Reload();
                    if (_Users.Count == 2)
                        MessageBox.Show("Список пользователей по умолчанию успешно создан. Приложение нужно запустить заново.", "Внимание!!!");
                    else
                        MessageBox.Show("Список пользователей по умолчанию не был создан. Возможно это связано с правами доступа пользователя в указанной БД. Приложение будет закрыто. Для подключения к другой БД нужно удалить файл <dbcon.xml>, который расположен в каталоге размещения программы.", "Внимание!!!");
                    // Application.Exit asks the message loops to close and then returns, so the
                    // lines below still run in this call.
                    Application.Exit();
                }
            }
            // Lookup searches by the object's key, so this assumes the Users key is the name
            // string. An empty table, such as after declining the offer above, gives null and "not
            // found".
            Users u = (Users)_Users.Lookup(F.t_User.Text);
            if (u == null)
            {
                MessageBox.Show("Такой пользователь не найден", "Вход в систему");
                return false;
            }
            if (u.Pass != GetHashString(F.t_Pass.Text).ToString())
            {
                MessageBox.Show("Пароль не верный", "Вход в систему");
                return false;
            }
            _DefUser = F.t_User.Text;
            _SU = F.su;
            // appcode picks the role column P1..P4. Any other value leaves _DefRole as it was.
            switch (appcode)
            {
                case 1:
                    _DefRole = u.P1;
                    break;
                case 2:
                    _DefRole = u.P2;
                    break;
                case 3:
                    _DefRole = u.P3;
                    break;
                case 4:
                    _DefRole = u.P4;
                    break;
            }
            F.Dispose();
            return true;
        }
        /// <summary>
        /// Установка текущей версии проекта как "Запасной" - переводим в режим только для чтения (запасной
        /// означает что есть ощущение что он может не получиться и значит работе с ней может
        /// не получиться, более позитивный статус для xml файла)
        /// </summary>
        /// <param name="v">текущая версия</param>
        /// <returns></returns>
        public bool MakeVersRO(Proj_Versions v)
        {
            // Only status 1 moves to status 2, which is the status key that CreateVersion does not
            // assign. Any other current status returns false with no change.
            if (v.Status.Id == 1)
            {
                Status s = (Status)Get_Collection(typeof(Status)).Lookup(2);
                if (s == null)
                {
                    MessageBox.Show("Ошибка определения статуса.");
                    return false;
                }
                v.Status = s;
                try
                {
                    Commit();
                    return true;
                }
                catch
                {
                    MessageBox.Show("Ошибка установки статуса.");
                    return false;
                }

            }
            else
                return false;
        }
        /// <summary>
        /// создание новой версии проекта
        /// </summary>
        /// <param name="v">версия, в которой находимся</param>
        /// <param name="toProj">проект, в котором создаем версию, если null то проект версии v</param>
        /// <returns></returns>
        public Proj_Versions CreateVersion (Proj_Versions v, Projects toProj = null)
        {
            if (toProj == null)
                toProj = v.Id_Proj;
            // The Id is the global maximum plus one, while Idx counts within the project and
            // starts at 1. Existing Idx values 1 and 3 give 4.
            int _id = Get_MaxId(typeof(Proj_Versions), "Id") + 1;
            XPCollection _FiltedVers = Get_Collection(typeof(Proj_Versions), "Id_Proj", toProj.Id.ToString());
            int _Idx = 1;
            foreach (Proj_Versions v1 in _FiltedVers)
            {
                if (v1.Idx >= _Idx)
                    _Idx = v1.Idx + 1;
            }
            Proj_Versions _NewVer = new Proj_Versions(_MainSession);
            _NewVer.Id = _id;
            _NewVer.Id_Proj = toProj;
            _NewVer.Idx = _Idx;
            _NewVer.Date_Create = DateTime.Now;
            _NewVer.Date_LastUpdate = DateTime.Now;
            XPCollection _Stat = new XPCollection(_MainSession, typeof(Status));
            // A new version always gets status key 1, the only status MakeVersRO converts.
            _NewVer.Status = (Status)_Stat.Lookup(1);
            try
            {
                Commit();
                return _NewVer;
            }
            catch
            {
                // DropChanges discards every uncommitted change in _MainSession, not only this
                // version.
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание обрабатываемых параметров устройства делевери
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_BDId">тип параметра из выпадающего меню</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public Delivery Create_Delivery(Regs _Reg, int _BDId, int _Idx = -1)
        {
            // The target DB must exist exactly once. Otherwise the method returns null and nothing
            // is created.
            XPCollection d_base = Get_Collection(typeof(DB), "Id", _BDId.ToString());
            if (d_base.Count != 1)
                return null;
            int _ID = Get_MaxId(typeof(Delivery)) + 1;
            // -1 means automatic. No rows gives Idx 0, and otherwise the largest Idx plus one, so
            // 0 and 2 give 3. Versions start at 1, but these rows start at 0.
            if (_Idx == -1)
            {
                XPCollection _deliveries = Get_Collection(typeof(Delivery), "Reg_Id", _Reg.Id.ToString());
                if (_deliveries.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (Delivery d in _deliveries)
                    {
                        if (d.Idx >= _Idx)
                            _Idx = d.Idx + 1;
                    }
                }
            }
            Delivery _m = new Delivery(_MainSession);
            _m.Id = _ID;
            _m.Reg_Id = _Reg;
            _m.Idx = _Idx;
            _m.DB_Id = (DB)d_base[0];
            _m.BString = "";
            try
            {
                Commit();
                return _m;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание обрабатываемых параметров устройства мб
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_BDId">тип параметра из выпадающего меню</param>
        /// <param name="_NBit">номер бита в регистре</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public MB_Cell Create_MB_Cell(Regs _Reg, int _CType, string _BDId, int _NBit, int _Idx = -1)
        {
            // _BDId is a DB Id kept as text. It must match exactly one DB and is stored unchanged
            // in Atr1.
            XPCollection d_base = Get_Collection(typeof(DB), "Id", _BDId);
            if (d_base.Count != 1)
                return null;
            int _ID = Get_MaxId(typeof(MB_Cell)) + 1;
            if (_Idx == -1)
            {
                XPCollection _m_cells = Get_Collection(typeof(MB_Cell), "Reg_Id", _Reg.Id.ToString());
                if (_m_cells.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (MB_Cell m in _m_cells)
                    {
                        if (m.Idx >= _Idx)
                            _Idx = m.Idx + 1;
                    }
                }
            }
            MB_Cell _m = new MB_Cell(_MainSession);
            _m.Id = _ID;
            _m.Reg_Id = _Reg;
            _m.Idx = _Idx;
            _m.CType = _CType;
            _m.NBit = _NBit;
            _m.Atr1 = _BDId;
            _m.BString = "";
            try
            {
                Commit();
                return _m;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание обрабатываемых дискретных параметров устройства мб
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_Atr1">доп. атрибут</param>
        /// <param name="_NBit">номер бита в регистре</param>
        /// <param name="_NDB">номер таблицы</param>
        /// <param name="_NRow">номер строки</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public MB_DInp Create_MB_DInp(Regs _Reg, string _Atr1, int _NBit, int _NDB, int _NRow, int _Idx = -1)
        {
            // _NDB must be an existing DB Id, which is also stored in NDB.
            XPCollection d_base = Get_Collection(typeof(DB), "Id", _NDB.ToString());
            if (d_base.Count != 1)
                return null;
            int _ID = Get_MaxId(typeof(MB_DInp)) + 1;
            if (_Idx == -1)
            {
                XPCollection _m_dinps = Get_Collection(typeof(MB_DInp), "Reg_Id", _Reg.Id.ToString());
                if (_m_dinps.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (MB_DInp m in _m_dinps)
                    {
                        if (m.Idx >= _Idx)
                            _Idx = m.Idx + 1;
                    }
                }
            }
            MB_DInp _m = new MB_DInp(_MainSession);
            _m.Id = _ID;
            _m.Reg_Id = _Reg;
            _m.Idx = _Idx;
            _m.NBit = _NBit;
            _m.NDB = _NDB;
            _m.NRow = _NRow;
            _m.Atr1 = _Atr1;
            _m.BString = "";
            try
            {
                Commit();
                return _m;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание обрабатываемого регистра устройства мб
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_RegLen">длина</param>
        /// <param name="_RegType">тип регистра</param>
        /// <param name="_BDInd">ID таблицы</param>
        /// <param name="_ParOff">смещение параметра</param>
        /// <param name="_BDLen">длина нужных бит</param>
        /// <param name="_BDType">тип эл-та с которым работают</param>
        /// <param name="_C1">если индикатор присутствует для какой компоненты</param>
        /// <param name="_C0">тоже но для другой</param>
        /// <param name="_RecInd">номер записи с которой работают</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public MB_Reg Create_MB_Reg(Regs _Reg, int _RegLen, int _RegType, int _BDInd, int _ParOff, int _BDLen, int _BDType, string _C1, string _C0, int _RecInd, int _Idx = -1)
        {
            // _BDInd must be an existing DB Id, which is also stored in BDInd.
            XPCollection d_base = Get_Collection(typeof(DB), "Id", _BDInd.ToString());
            if (d_base.Count != 1)
                return null;
            int _ID = Get_MaxId(typeof(MB_Reg)) + 1;
            if (_Idx == -1)
            {
                XPCollection _m_regs = Get_Collection(typeof(MB_Reg), "Reg_Id", _Reg.Id.ToString());
                if (_m_regs.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (MB_Reg m in _m_regs)
                    {
                        if (m.Idx >= _Idx)
                            _Idx = m.Idx + 1;
                    }
                }
            }
            MB_Reg _m = new MB_Reg(_MainSession);
            _m.Id = _ID;
            _m.Reg_Id = _Reg;
            _m.Idx = _Idx;
            _m.RegLen = _RegLen;
            _m.RegType = _RegType;
            _m.BDInd = _BDInd;
            _m.ParOff = _ParOff;
            _m.BDLen = _BDLen;
            _m.BDType = _BDType;
            _m.C1 = _C1;
            _m.C0 = _C0;
            _m.RecInd = _RecInd;
            _m.BString = "";
            try
            {
                Commit();
                return _m;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание временной таблицы - скорее карты
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_TType">тип таблицы</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public TimeTable Create_TT(Regs _Reg, int _TType, int _Idx = -1)
        {
            int _id = Get_MaxId(typeof(TimeTable)) + 1;
            if (_Idx == -1)
            {
                XPCollection _tts = Get_Collection(typeof(TimeTable), "Reg_Id", _Reg.Id.ToString());
                if (_tts.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (TimeTable tt in _tts)
                    {
                        if (tt.Idx >= _Idx)
                            _Idx = tt.Idx + 1;
                    }
                }
            }
            TimeTable _res = new TimeTable(_MainSession);
            _res.Id = _id;
            _res.Reg_Id = _Reg;
            _res.Idx = _Idx;
            _res.TType = _TType;
            try
            {
                Commit();
                return _res;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание временной таблицы - строк
        /// </summary>
        /// <param name="_TT">привязка к карте</param>
        /// <param name="_N1">параметр1</param>
        /// <param name="_N2">параметр2</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public TT_Rows Create_TT_Rows(TimeTable _TT, int _N1, int _N2, int _Idx = -1)
        {
            int _id = Get_MaxId(typeof(TT_Rows)) + 1;
            if (_Idx == -1)
            {
                XPCollection _tts = Get_Collection(typeof(TT_Rows), "Id_TT", _TT.Id.ToString());
                if (_tts.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (TT_Rows tt in _tts)
                    {
                        if (tt.Idx >= _Idx)
                            _Idx = tt.Idx + 1;
                    }
                }
            }
            TT_Rows _res = new TT_Rows(_MainSession);
            _res.Id = _id;
            _res.Id_TT = _TT;
            _res.Idx = _Idx;
            _res.Num1 = _N1;
            _res.Num2 = _N2;
            try
            {
                Commit();
                return _res;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание сообщения
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <param name="_Id_Table_opr">id временной таблицы опроса, -1 если не задана</param>
        /// <returns></returns>
        public DB Create_DB(Regs _Reg, bool _NotValid, string _BName, int _Type_db,  int _Type_mem, int _RecCount, int _LenHead, int _NChanal, bool _IsActive,  int _Type_opr, int _Count_opr, int _Period_opr, bool _Priority, int _Blocking, int _Adress, int _LenRec, int _ABuf_or_ReadCount, int _Idx = -1, int _Id_Table_opr = -1)
        {
            int _id = Get_MaxId(typeof(DB)) + 1;
            if (_Idx == -1)
            {
                XPCollection _tts = Get_Collection(typeof(DB), "Reg_Id", _Reg.Id.ToString());
                if (_tts.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (DB tt in _tts)
                    {
                        if (tt.Idx >= _Idx)
                            _Idx = tt.Idx + 1;
                    }
                }
            }
            DB _res = new DB(_MainSession);
            _res.Id = _id;
            _res.Reg_Id = _Reg;
            _res.Idx = _Idx;
            //
            _res.NotValid = _NotValid;
            // These casts to short keep only the low 16 bits, so 40000 is stored as -25536.
            _res.NChanal = (short)_NChanal;
            _res.LenRec = _LenRec;
            _res.LenHead = (short)_LenHead;
            _res.Type_db = (short)_Type_db;
            _res.Type_mem = (short)_Type_mem;
            _res.Type_opr = (short)_Type_opr;
            _res.Count_opr = _Count_opr;
            _res.Adress = _Adress;
            _res.ABuf_or_ReadCount = _ABuf_or_ReadCount;
            _res.RecCount = _RecCount;
            _res.IsActive = _IsActive;
            _res.Blocking = (short)_Blocking;
            _res.BName = _BName;
            _res.Period_opr = (short)_Period_opr;
            _res.Priority = _Priority;
            // The time table is linked only when exactly one TimeTable has that Id. Otherwise the
            // link is left empty without an error.
            if (_Id_Table_opr > -1)
            {
                XPCollection _tts = Get_Collection(typeof(TimeTable), "Id", _Id_Table_opr.ToString());
                if (_tts.Count == 1)
                    _res.Id_Table_opr = (TimeTable)_tts[0];
            }
            try
            {
                Commit();
                return _res;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание статистики перемещения во времени
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_Adr">параметр3</param>
        /// <param name="_Num">не используется</param>
        /// <param name="_Period">параметр1</param>
        /// <param name="_On">вкл или нет</param>
        /// <param name="_F1">актуальность</param>
        /// <param name="_F2">не используется</param>
        /// <returns></returns>
        public TAT Create_TAT(Regs _Reg, int _Adr, int _Num, int _Period, bool _On, bool _F1, bool _F2)
        {
            int _id = Get_MaxId(typeof(TAT)) + 1;
            TAT _res = new TAT(_MainSession);
            _res.Id = _id;
            _res.Reg_Id = _Reg;
            _res.Adr = _Adr;
            _res.Num = _Num;
            _res.Period = _Period;
            _res.On = _On;
            _res.F1 = _F1;
            _res.F2 = _F2;
            try
            {
                Commit();
                return _res;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание нового канала маршрута - кол-во и кадровость
        /// </summary>
        /// <param name="_Reg">регистратор в котором мы это все используем</param>
        /// <param name="_NChanel">кол-во</param>
        /// <param name="_HasFrames">кадровость</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public Routes Create_Rout(Regs _Reg, int _NChanel, bool _HasFrames, int _Idx = -1)
        {
            int _id = Get_MaxId(typeof(Routes)) + 1;
            if (_Idx == -1)
            {
                XPCollection _rs = Get_Collection(typeof(Routes), "Reg_Id", _Reg.Id.ToString());
                if (_rs.Count == 0)
                    _Idx = 0;
                else
                {
                    foreach (Routes r in _rs)
                    {
                        if (r.Idx >= _Idx)
                            _Idx = r.Idx + 1;
                    }
                }
            }
            Routes _res = new Routes(_MainSession);
            _res.Id = _id;
            _res.Reg_Id = _Reg;
            _res.NChannel = _NChanel;
            _res.HasFrames = _HasFrames;
            _res.Idx = _Idx;
            _res.BString = "";
            try
            {
                Commit();
                return _res;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// создание копии маршрута
        /// </summary>
        /// <param name="OldRout">маршрут регистратора который копируем</param>
        /// <param name="_NReg">регистратор в котором мы это все используем</param>
        /// <param name="_NChanel">параметр3</param>
        /// <param name="_Idx">индекс сооб. если не указан оставляем автоматический - последний</param>
        /// <returns></returns>
        public Routes CopyRout(Routes OldRout, Regs _NReg, int _NChanel, int _Idx)
        {
            // The route's channel count, frame flag and Idx all come from OldRout.
            Routes _Res = Create_Rout(_NReg, OldRout.NChannel, OldRout.HasFrames,  OldRout.Idx);
            return _Res;
        }
        /// <summary>
        /// создание нового регистратора
        /// </summary>
        /// <param name="new_Vers">версия в которой есть регистратор</param>
        /// <param name="_Id_Point">точка регистратора</param>
        /// <param name="_SN">серийный регистратора</param>
        /// <param name="_IsActualMap">актуальность карты</param>
        /// <param name="_IsCompil">в работе</param>
        /// <param name="_IsDel">типа удален</param>
        /// <param name="_IsPort">типа порт включен</param>
        /// <param name="_CMap">буфер карты</param>
        /// <param name="_Date_Comp">не используем</param>
        /// <param name="_COM_Parity">параметр ком порта четность</param>
        /// <param name="_COM_Port">превращенный в строку номер порта</param>
        /// <param name="_COM_Speed">скорость передачи (естественно должна совпадать с настройками регистратора)</param>
        /// <param name="_E_IP">IP адрес для рсети модели</param>
        /// <param name="_E_Port">номер порта для сети моделей</param>
        /// <param name="_TimeOut">таймаут ожидания получения ответа от устройства</param>
        /// <param name="_N_Block">первый вариант перепопыток, привязан к идеологии устройств жел/дор отрасли - типа сделать N раз по таймауту</param>
        /// <param name="_N_Try">второй вариант - ожидание таймаута, в случае неудачи - их n раз</param>
        /// <param name="_NetAdr">сетевой адрес регистратора</param>
        /// <param name="_Description">текстовое описание регистратора</param>
        /// <returns></returns>
        public Regs Create_Registrator(Proj_Versions new_Vers, RefPoint _Id_Point = null, int _SN = 0, bool _IsActualMap = false, bool _IsCompil = false, bool _IsDel = false, bool _IsPort = false, byte[] _CMap = null, DateTime _Date_Comp = default(DateTime), string _COM_Parity = null, string _COM_Port = null, string _COM_Speed = null, string _E_IP = null, int _E_Port = 1, int _TimeOut = 7, int _N_Block = 200, int _N_Try = 3, int _NetAdr = 0, string _Description = null)
        {
            int _id = Get_MaxId(typeof(Regs)) + 1;
            Regs _new_reg = new Regs(_MainSession);
            _new_reg.Id = _id;
            _new_reg.Id_Point = _Id_Point;
            _new_reg.Id_ProjVers = new_Vers;
            _new_reg.SN = _SN;
            // Every register gets the RegsDictionary row with ID 1 as prototype. With no such row,
            // indexing [0] throws before anything is saved.
            _new_reg.Id_Prototype = (RegsDictionary)Get_Collection(typeof(RegsDictionary), "ID", "1")[0];
            _new_reg.IsActualMap = _IsActualMap;
            _new_reg.IsCompil = _IsCompil;
            _new_reg.IsDel = _IsDel;
            _new_reg.IsPort = _IsPort;
            _new_reg.CMap = _CMap;
            _new_reg.Date_Comp = _Date_Comp;
            _new_reg.COM_Parity = _COM_Parity;
            _new_reg.COM_Port = _COM_Port;
            _new_reg.COM_Speed = _COM_Speed;
            _new_reg.E_IP = _E_IP;
            _new_reg.E_Port = _E_Port;
            _new_reg.TimeOut = _TimeOut;
            _new_reg.N_Block = _N_Block;
            _new_reg.N_Try = _N_Try;
            _new_reg.NetAdr = _NetAdr;
            _new_reg.Description = _Description;
            // Every register gets a DevLinkConcretization to DeviceCategory key 3, saved in the
            // same Commit as the register.
            XPCollection dc = new XPCollection(_MainSession, typeof(DeviceCategory));
            DevLinkConcretization _dlc = new DevLinkConcretization(_MainSession);
            _dlc.RegId = _new_reg;
            _dlc.DeviceCategoryId = ((DeviceCategory)dc.Lookup(3));
            try
            {
                Commit();
                return _new_reg;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// акт копирования регистратора
        /// </summary>
        /// <param name="old_Reg">стары регистратор</param>
        /// <param name="new_Vers">версия, куда копируем</param>
        /// <returns></returns>
        public Regs CopyRegistrator(Regs old_Reg, Proj_Versions new_Vers)
        {
            // IsActualMap is always false on the copy, so the copied map counts as not actual.
            // Every other field comes from old_Reg.
            Regs _new_reg = Create_Registrator(new_Vers, old_Reg.Id_Point, old_Reg.SN, false, old_Reg.IsCompil, old_Reg.IsDel, old_Reg.IsPort, old_Reg.CMap, old_Reg.Date_Comp, old_Reg.COM_Parity, old_Reg.COM_Port, old_Reg.COM_Speed, old_Reg.E_IP, old_Reg.E_Port, old_Reg.TimeOut, old_Reg.N_Block, old_Reg.N_Try, old_Reg.NetAdr, old_Reg.Description);
            if (_new_reg == null)
                return null;
            // Old children are read through old_Reg.Session with Reg_Id compared to the Id as
            // text. New objects are created in _MainSession.
            BinaryOperator bo = new BinaryOperator("Reg_Id", old_Reg.Id.ToString());
            XPCollection map_ps = new XPCollection(old_Reg.Session, typeof(Map_Params), bo);
            int _NMp = Get_MaxId(typeof(Map_Params));
            // Map_Params Ids come from one Get_MaxId read and then count up locally. Ids 1..9 in
            // the table give the copies 10, 11, 12 and so on. A row added by someone else between
            // the read and the commits would take the same Id.
            foreach (Map_Params m_par in map_ps)
            {
                Map_Params new_m_par = new Map_Params(_MainSession);
                new_m_par.Id = ++_NMp;
                new_m_par.Reg_Id = _new_reg;
                new_m_par.Name = m_par.Name;
                new_m_par.Byte_count = m_par.Byte_count;
                new_m_par.Value = m_par.Value;
                Commit();
            }
            // The copy order is fixed by the old→new Id lists. Time tables come before DBs because
            // a DB points to a time table through _TTlist. Routes come before devices because a
            // device points to a route through _Routes_Id. Devices come before DB_In_LogDev
            // because CopyDevice fills _Log_Id. All DBs come before MB_Cell, MB_DInp, MB_Reg and
            // Delivery because each of these is remapped through _db_Id.
            XPCollection tats = new XPCollection(old_Reg.Session, typeof(TAT), bo);
            foreach (TAT tat in tats)
            {
                TAT new_t = Create_TAT(_new_reg, tat.Adr, tat.Num, tat.Period, tat.On, tat.F1, tat.F2);
            }
            //
            List<int[]> _TTlist = new List<int[]>();
            XPCollection _ttables = new XPCollection(old_Reg.Session, typeof(TimeTable), bo);
            foreach (TimeTable oldtt in _ttables)
            {
                CriteriaOperator bo_t = new BinaryOperator("Id_TT", oldtt.Id.ToString());
                TimeTable newtt = Create_TT(_new_reg, oldtt.TType, oldtt.Idx);
                if (newtt != null)
                {
                    _TTlist.Add(new int[] {oldtt.Id, newtt.Id});
                    XPCollection _ttrows = new XPCollection(old_Reg.Session, typeof(TT_Rows), bo_t);
                    foreach (TT_Rows row in _ttrows)
                    {
                        TT_Rows new_r = Create_TT_Rows(newtt, row.Num1, row.Num2, row.Idx);
                    }
                }
            }
            // Each pair is {old route Id, new route Id}. CopyDevice receives this list by ref and
            // uses it to point the copied device at the copied route.
            List<int[]> _Routes_Id = new List<int[]>();
            XPCollection rouuts = new XPCollection(old_Reg.Session, typeof(Routes), bo);
            foreach (Routes oldr in rouuts)
            {
                Routes newr = Create_Rout(_new_reg, oldr.NChannel, oldr.HasFrames, oldr.Idx);
                if (newr != null)
                {
                    _Routes_Id.Add(new int[] { oldr.Id, newr.Id} );
                }
            }
            // Each pair is {old DB Id, new DB Id}. Every later child that points to a DB is
            // skipped when its DB has no pair here.
            List<int[]> _db_Id = new List<int[]>();
            XPCollection _dbs = new XPCollection(old_Reg.Session, typeof(DB), bo);
            foreach (DB olddb in _dbs)
            {
                // The time table link is passed as the new time table Id. It is -1 when the old DB
                // had none or its table was not copied, and Create_DB then leaves the link empty.
                DB newdb = Create_DB(_new_reg, olddb.NotValid, olddb.BName, olddb.Type_db, olddb.Type_mem, olddb.RecCount, olddb.LenHead, olddb.NChanal, olddb.IsActive, olddb.Type_opr, olddb.Count_opr, olddb.Period_opr, olddb.Priority, olddb.Blocking, olddb.Adress, olddb.LenRec, olddb.ABuf_or_ReadCount, olddb.Idx, olddb.Id_Table_opr == null ? -1 : GetNewIdFromList(olddb.Id_Table_opr.Id, _TTlist));
                if (newdb != null)
                {
                    _db_Id.Add(new int[] { olddb.Id, newdb.Id });
                }
            }
            //
            List<int[]> _Log_Id = new List<int[]>();
            XPCollection ldevs = new XPCollection(old_Reg.Session, typeof(F_devices), bo);
            foreach (F_devices fd in ldevs)
            {
                F_devices new_Dev = CopyDevice(fd, _new_reg, ref _Log_Id, ref _Routes_Id);
                if (new_Dev == null)
                    MessageBox.Show("Не удалось скопировать устройтво " + fd.FName + ".");
            }
            XPCollection dbILDs = new XPCollection(old_Reg.Session, typeof(DB_In_LogDev), bo);
            int _dbILD_id = Get_MaxId(typeof(DB_In_LogDev));
            foreach (DB_In_LogDev d in dbILDs)
            {
                // A DB_In_LogDev row is copied only when both its DB and its logical device have a
                // new Id. Otherwise it is dropped without a message.
                int _db_id = GetNewIdFromList(d.Id_DB.Id, _db_Id);
                int _LD_Id = GetNewIdFromList(d.Id_LD.Id, _Log_Id);
                if (_db_id != -1 && _LD_Id != -1)
                {
                    XPCollection _db = Get_Collection(typeof(DB), "Id", _db_id.ToString());
                    XPCollection _ld = Get_Collection(typeof(L_Devices), "Id", _LD_Id.ToString());
                    if (_db.Count == 1 && _ld.Count == 1)
                    {
                        DB_In_LogDev new_dbild = new DB_In_LogDev(_MainSession);
                        new_dbild.Id = ++_dbILD_id;
                        new_dbild.Id_DB = (DB)_db[0];
                        new_dbild.Id_LD = (L_Devices)_ld[0];
                        new_dbild.Reg_Id = _new_reg;
                        Commit();
                    }
                }
            }
            XPCollection _mbcells = new XPCollection(old_Reg.Session, typeof(MB_Cell), bo);
            int _MB_Cell_Id = Get_MaxId(typeof(MB_Cell));
            foreach (MB_Cell mbc in _mbcells)
            {
                // For CType 0, Atr1 holds an old DB Id as text and is remapped to the copied DB.
                // For other CType values it is parsed and passed on unchanged. Create_MB_Cell
                // still requires a DB with that Id, so it returns null when none exists. Atr1 that
                // is not an integer throws FormatException here.
                int _dbId = mbc.CType == 0 ? GetNewIdFromList(int.Parse(mbc.Atr1), _db_Id) : int.Parse(mbc.Atr1);
                if (_dbId != -1)
                {
                    MB_Cell _res = Create_MB_Cell(_new_reg, mbc.CType, _dbId.ToString(), mbc.NBit, mbc.Idx);
                    Commit();
                }
            }
            XPCollection _mbdinps = new XPCollection(old_Reg.Session, typeof(MB_DInp), bo);
            int _MB_DInp_Id = Get_MaxId(typeof(MB_DInp));
            foreach (MB_DInp mbd in _mbdinps)
            {
                // NDB holds an old DB Id. It is remapped so the copied input points into the
                // copied register's DBs.
                int _dbId = GetNewIdFromList(mbd.NDB, _db_Id);
                if (_dbId != -1)
                {
                    MB_DInp _res = Create_MB_DInp(_new_reg, mbd.Atr1, mbd.NBit, _dbId, mbd.NRow, mbd.Idx);
                    Commit();
                }
            }
            XPCollection _mbregs = new XPCollection(old_Reg.Session, typeof(MB_Reg), bo);
            int _MB_Reg_Id = Get_MaxId(typeof(MB_Reg));
            foreach (MB_Reg mbr in _mbregs)
            {
                // BDInd holds an old DB Id and is remapped like NDB above.
                int _dbId = GetNewIdFromList(mbr.BDInd, _db_Id);
                if (_dbId != -1)
                {
                    MB_Reg _res = Create_MB_Reg(_new_reg, mbr.RegLen, mbr.RegType, _dbId, mbr.ParOff, mbr.BDLen, mbr.BDType, mbr.C1, mbr.C0, mbr.RecInd, mbr.Idx);
                    Commit();
                }
            }
            XPCollection _deliveries = new XPCollection(old_Reg.Session, typeof(Delivery), bo);
            foreach (Delivery d in _deliveries)
            {
                int _dbId = GetNewIdFromList(d.DB_Id.Id, _db_Id);
                if (_dbId != -1)
                {
                    Delivery _res = Create_Delivery(_new_reg, _dbId, d.Idx);
                }
            }
            //
            return _new_reg;
        }
        /// <summary>
        /// ф-я возвращает новый идентификатор из списка допустимых, который задается двумя параметрами
        /// 0 - старый ид записи; 1 - новый ид записи
        /// </summary>
        /// <param name="_OldId">старый ид</param>
        /// <param name="_list">список</param>
        /// <returns>новый id</returns>
        private int GetNewIdFromList(int _OldId, List<int[]> _list)
        {
            // _list holds pairs {old Id, new Id}. A linear search returns the new Id of the first
            // pair whose old Id matches. For {[5,12],[7,13]}, 7 gives 13 and 9 gives -1. A null
            // list, or a pair shorter than two items, is caught and also gives -1, so callers only
            // ever check for -1.
            try
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i][0] == _OldId)
                        return _list[i][1];
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// создание нового устройства
        /// </summary>
        /// <param name="_Idx">основной индекс</param>
        /// <param name="_SIdx">вторичный индекс, к примеру день или ночь - может не использоваться</param>
        /// <param name="_RNew">регистратор в котором оно находится</param>
        /// <param name="_Vid_dev">тип устройства - корневое как правило - кросс системы, ромб и тд</param>
        /// <param name="_D_Id">тип девайса</param>
        /// <param name="_FName">имя устройства</param>
        /// <param name="_NChanel">кол-во каналов</param>
        /// <param name="_Speed">скорость передачи</param>
        /// <param name="_Format">формат обмена байт с устройством - 7 или 8 бит</param>
        /// <param name="_StopBit">стоп-бит</param>
        /// <param name="_TimeOut">таймаут ожидания ответа</param>
        /// <param name="_NTry">кол-во повторений при вытаймауте ответа</param>
        /// <param name="_Rout">маршрут((id_route)) - при добавлении нового устройства нужно установить его определенный</param>
        /// <returns></returns>
        public F_devices Create_F_devices(int _Idx, int _SIdx, Regs _RNew, Vid_dev _Vid_dev, Devices _D_Id, string _FName, int _NChanel, int _Speed, string _Format, short _StopBit, int _TimeOut, int _NTry, Routes _Rout)
        {
            // The vid and device type are looked up again by Id so the references belong to
            // _MainSession rather than to the session the arguments came from. An XPO object
            // cannot be assigned to an object of another session. When an Id is absent, Lookup
            // gives null and the field stays empty.
            XPCollection vd = Get_Collection(typeof(Vid_dev));
            Vid_dev v = (Vid_dev)vd.Lookup(_Vid_dev.Id);
            XPCollection dc = Get_Collection(typeof(Devices));
            Devices devs = (Devices)dc.Lookup(_D_Id.Id);
            int _NFId = Get_MaxId(typeof(F_devices)) + 1;
            F_devices _new_fd = new F_devices(_MainSession);
            _new_fd.Id = _NFId;
            _new_fd.Idx = _Idx;
            _new_fd.SIdx = _SIdx;
            _new_fd.Reg_Id = _RNew;
            _new_fd.Vid_dev = v;
            _new_fd.D_Id = devs;
            _new_fd.FName = _FName;
            _new_fd.NChanel = _NChanel;
            _new_fd.Speed = _Speed;
            _new_fd.Format = _Format;
            _new_fd.StopBit = _StopBit;
            _new_fd.TimeOut = _TimeOut;
            _new_fd.NTry = _NTry;
            _new_fd.Rout_Id = _Rout;
            _new_fd.ToRedraw = true;
            // Every device gets a DevLinkConcretization to DeviceCategory key 1, while a register
            // gets key 3. The link is saved by the same Commit as the device, so both are written
            // or neither is.
            XPCollection dcs = new XPCollection(_MainSession, typeof(DeviceCategory));
            DevLinkConcretization _dlc = new DevLinkConcretization(_MainSession);
            _dlc.FDeviceId = _new_fd;
            _dlc.DeviceCategoryId = ((DeviceCategory)dcs.Lookup(1));
            try
            {
                Commit();
                return _new_fd;
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
        }
        /// <summary>
        /// копирование устройства - всех связанных таблиц
        /// </summary>
        /// <param name="fdclon">старое устройство</param>
        /// <param name="RNew">новый регистратор - в котором находится старое устройство</param>
        /// <param name="LLog">список пар (old_id - new_id для технологии копирования связи устройократы с базовыми данными</param>
        /// <param name="LRoutes">список пар (old_id - new_id для акта копирования маршрута</param>
        /// <returns></returns>
        public F_devices CopyDevice(F_devices fdclon, Regs RNew, ref List<int[]> LLog, ref List<int[]> LRoutes)
        {
            // Ids for parameters, logical parameters and extra parameters are read once here and
            // then incremented locally in the loops below.
            BinaryOperator bo = new BinaryOperator("Id_F", fdclon.Id.ToString());
            XPCollection _f_par = new XPCollection(fdclon.Session, typeof(F_Parameters), bo);
            int _NFP = Get_MaxId(typeof(F_Parameters));
            int _NLP = Get_MaxId(typeof(L_Parameters));
            int _NDP = Get_MaxId(typeof(L_DopParameters));
            // Reference tables are loaded into _MainSession so each copied parameter points to
            // this session's instance, found by the old reference's Id.
            XPCollection _paramses = Get_Collection(typeof(Params));
            XPCollection _ldevses = Get_Collection(typeof(LDevices));
            Routes _Route = null;
            // The copied device gets the copied route. If fdclon has no route, or that route was
            // not copied, _Route stays null and the device is created without a route.
            if (fdclon.Rout_Id != null)
            {
                int _nr = GetNewIdFromList(fdclon.Rout_Id.Id, LRoutes);
                if (_nr != -1)
                {
                    XPCollection _routes = Get_Collection(typeof(Routes), "Id", _nr.ToString());
                    if (_routes.Count == 1)
                        _Route = (Routes)_routes[0];
                }
            }
            F_devices _new_dev = Create_F_devices(fdclon.Idx, fdclon.SIdx, RNew, fdclon.Vid_dev, fdclon.D_Id, fdclon.FName, fdclon.NChanel, fdclon.Speed, fdclon.Format, fdclon.StopBit, fdclon.TimeOut, fdclon.NTry, _Route);
            if (_new_dev == null)
            {
                MessageBox.Show("Не удалось скопировать регистратор с серийным №" + RNew.SN.ToString() + ".");
            }
            foreach (F_Parameters f in _f_par)
            {
                F_Parameters newpar = new F_Parameters(RNew.Session);
                newpar.Id = ++_NFP;
                newpar.Id_F = _new_dev;
                newpar.ID_Par = (Params)_paramses.Lookup(f.ID_Par.Id);
                newpar.Val = f.Val;
            }
            // Each stage commits on its own. On a failure DropChanges discards only uncommitted
            // work and the method returns null. Stages that already committed stay in the
            // database.
            try
            {
                _MainSession.CommitChanges();
            }
            catch
            {
                _MainSession.DropChanges();
                return null;
            }
            int _NL_id = Get_MaxId(typeof(L_Devices));
            XPCollection _log_devs = new XPCollection(fdclon.Session, typeof(L_Devices), bo);
            XPCollection _lparams = Get_Collection(typeof(Lparams));
            XPCollection _dopparams = Get_Collection(typeof(DopParams));
            foreach (L_Devices d in _log_devs)
            {
                L_Devices logdev = new L_Devices(RNew.Session);
                logdev.Id = ++_NL_id;
                logdev.Id_F = _new_dev;
                logdev.Reg_Id = RNew;
                logdev.Driver = d.Driver;
                logdev.Len = d.Len;
                logdev.Idx = d.Idx;
                logdev.L_Id = (LDevices)_ldevses.Lookup(d.L_Id.Id);
                try
                {
                    _MainSession.CommitChanges();
                }
                catch
                {
                    _MainSession.DropChanges();
                    return null;
                }
                // The pair is added only after the logical device commits, so LLog never holds the
                // Id of an unsaved row. CopyRegistrator later uses it to rebuild DB_In_LogDev
                // links.
                LLog.Add(new int[2] { d.Id, logdev.Id });
                CriteriaOperator bo1 = new BinaryOperator("Id_L", d.Id.ToString());
                XPCollection _lparams1 = new XPCollection(fdclon.Session, typeof(L_Parameters), bo1);
                XPCollection _dparams1 = new XPCollection(fdclon.Session, typeof(L_DopParameters), bo1);
                
                foreach (L_Parameters l in _lparams1)
                {
                    L_Parameters _new_l = new L_Parameters(RNew.Session);
                    _new_l.Id = ++_NLP;
                    _new_l.Id_L = logdev;
                    _new_l.ID_Par = (Lparams)_lparams.Lookup(l.ID_Par.Id);
                    _new_l.Val = l.Val;
                    _new_l.IsSelect = l.IsSelect;
                }
                try
                {
                    _MainSession.CommitChanges();
                }
                catch
                {
                    _MainSession.DropChanges();
                    return null;
                }
                foreach (L_DopParameters l in _dparams1)
                {
                    L_DopParameters _new_d = new L_DopParameters(RNew.Session);
                    _new_d.Id = ++_NDP;
                    _new_d.Id_L = logdev;
                    _new_d.ID_Par = (DopParams)_dopparams.Lookup(l.ID_Par.Id);
                    _new_d.Val = l.Val;
                }
                try
                {
                    _MainSession.CommitChanges();
                }
                catch
                {
                    _MainSession.DropChanges();
                    return null;
                }
            }
            return _new_dev;
        }
        /// <summary>
        /// создание нового проекта. скорее процедура не используется
        /// </summary>
        /// <param name="_Name">параметр1</param>
        /// <param name="_Prim">вроде тоже параметр</param>
        /// <returns></returns>
        public Projects Create_Project(string _Name, string _Prim)
        {
            // A project is created only when a user with this key exists. Otherwise the method
            // returns null.
            XPCollection _user = new XPCollection(_MainSession, typeof(Users));
            Users user = (Users)_user.Lookup("Аргоадмин");
            if (user != null)
            {
                int _NP = Get_MaxId(typeof(Projects)) + 1;
                Projects _Proj = new Projects(_MainSession);
                _Proj.Id = _NP;
                _Proj.Name = _Name;
                _Proj.Prim = _Prim;
                _Proj.Owner = (Users)_user[0];
                try
                {
                    Commit();
                    return _Proj;
                }
                catch
                {
                    _MainSession.DropChanges();
                    return null;
                }
            }
            else
                return null;
        }
        /// <summary>
        /// основная ф-я копирования версии
        /// </summary>
        /// <param name="FromVers">начальная версия - копируем ее</param>
        /// <param name="ToProj">куда копируем, если null то в текущий проект</param>
        /// <returns></returns>
        public bool CopyVersInWork(Proj_Versions FromVers, Projects ToProj = null)
        {
            // The new version is created first and registers are copied into it one by one. On the
            // first failed register the method returns false. The version and registers already
            // copied stay in the database.
            Proj_Versions NewVers = CreateVersion(FromVers, ToProj);
            if (NewVers == null)
            {
                MessageBox.Show("Не удалось создать новую версию.");
                return false;
            }
            BinaryOperator bo = new BinaryOperator("Id_ProjVers", FromVers.Id.ToString());
            XPCollection _regs = new XPCollection(FromVers.Session, typeof(Regs), bo);
            foreach (Regs R in _regs)
            {
                Regs TNR = CopyRegistrator(R, NewVers);
                if (TNR == null)
                {
                    MessageBox.Show("Не удалось скопировать регистратор с серийным номером " + R.SN.ToString() + ".");
                    return false;
                }

            }
            return true;
        }
    }
}
