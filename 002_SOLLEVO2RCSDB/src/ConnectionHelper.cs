/*
 * Builds XPO data access from one fixed connection string, either by installing a global default
 * data layer or by returning a provider or data layer the caller manages.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace SOLLEVO._2RCS_DB {
    public static class ConnectionHelper {
        public const string ConnectionString = @"XpoProvider=MSAccess;Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Deny None;data source=D:\_C#_projects\RCC\SOLLEVO.2RCC_Cfg\SOLLEVO.2RCC_Cfg\bin\Debug\ArgoDB.mdb;user id=;password=;";

        public static void Connect(AutoCreateOption autoCreateOption) {
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(ConnectionString, autoCreateOption);
            // Clearing the default Session makes the next default Session use the new data layer
            // instead of one built on the old layer.
            XpoDefault.Session = null;
        }
        public static IDataStore GetConnectionProvider(AutoCreateOption autoCreateOption) {
            return XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption);
        }
        /// <summary>
        /// The out array holds objects the caller must dispose when disconnecting.
        /// </summary>
        public static IDataStore GetConnectionProvider(AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect) {
            return XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption, out objectsToDisposeOnDisconnect);
        }
        public static IDataLayer GetDataLayer(AutoCreateOption autoCreateOption) {
            return XpoDefault.GetDataLayer(ConnectionString, autoCreateOption);
        }
    }
}
