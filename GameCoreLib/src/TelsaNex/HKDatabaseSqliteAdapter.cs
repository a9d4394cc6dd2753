/*
 * Wraps the shared SQLiteDB instance to read all_data.db from the streaming assets folder and
 * turns rows into objects by reflection. InitData sets the database name and location and
 * subscribes OnError to SQLite errors, and CloseDatabase unsubscribes it after disposing. The
 * query methods run SQL through ExecuteReader. SyncData walks every row, and for each one
 * SyncFields creates an instance of the named type and copies each public field from the column
 * with the same name, converting it to the field's type. Small helpers return a tip text by id, a
 * random name and a random loading tip.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;
using System;
using SQLiteDatabase;
using XLua;
using System.Reflection;
using System.Text;
namespace TelsaNex
{
    /// <summary>
    /// 数据库适配器
    /// </summary>
    public class HKDatabaseSqliteAdapter : IDatabaseAdapter
    {
        public HKDatabaseSqliteAdapter()
        {
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData() {
            // The database file is looked up in the streaming assets folder.
            databasePath = Application.streamingAssetsPath;
            db.DBName = DATA_BASE_NAME;
            db.DBLocation = databasePath;

            //错误监听
            SQLiteEventListener.onError += this.OnError;
        }

        //-------------------------------------------------------------------
        public void CloseDatabase() {
            // db was taken from SQLiteDB.Instance when the adapter was built.
            if (db != null) {
                db.Dispose();

                //错误监听
                SQLiteEventListener.onError -= this.OnError;
            }
        }
        //-------------------------------------------------------------------
        public List<object> GetData(string _sql, string _typeFullName)
        {
            // Returns null for empty input or a null reader, but returns an empty list when the
            // query matches no rows.
            if (string.IsNullOrEmpty(_sql))
            {
                return null;
            }
            if (string.IsNullOrEmpty(_typeFullName))
            {
                return null;
            }

            DBReader reader = db.ExecuteReader(_sql);
            // Passing object as the type argument lets any type name be materialized.
            List<object> result = SyncData<object>(reader, _typeFullName);

            return result;
        }

        //-------------------------------------------------------------------
        public void GetData<T>(string _sql, string _typeFullName, Action<List<T>> _completeEvent)
        {
            // The callback is skipped on empty input or a null reader, but it still runs with an
            // empty list when no rows match.
            if (string.IsNullOrEmpty(_sql))
            {
                return;
            }
            if (string.IsNullOrEmpty(_typeFullName))
            {
                return;
            }

            DBReader reader = db.ExecuteReader(_sql);
            List<T> result = SyncData<T>(reader, _typeFullName);
            if (result != null && _completeEvent != null)
            {
                _completeEvent(result);
            }
        }

        //-------------------------------------------------------------------
        public void GetSingleData<T>(string _sql, string _typeFullName, Action<T> _completeEvent)
        {
            // Only the first row is used. The cast to T throws InvalidCastException if
            // _typeFullName names a type that is not T.
            DBReader reader = db.ExecuteReader(_sql);
            if (reader != null && reader.Read())
            {
                object result = SyncFields(_typeFullName, reader);
                if (result != null && _completeEvent != null)
                {
                    _completeEvent((T)result);
                }
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// 错误返回
        /// </summary>
        /// <param name="_errorMessage"></param>
        public void OnError(string _errorMessage)
        {
            Debug.LogError("Database error = " + _errorMessage);
        }

        //-------------------------------------------------------------------
        public void OpenDatabase(string _dbName) {
            if (db.Exists) {
                // Connects by the DBName set in InitData, and only when db.Exists is true;
                // otherwise nothing happens.
                db.ConnectToDefaultDatabase(db.DBName,false);
            }
        }

        //-------------------------------------------------------------------
        private object SyncFields(string _typeFullName, DBReader _reader)
        {
            if (_reader == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(_typeFullName))
            {
                return null;
            }

            // CreateInstance searches only the executing assembly and needs a public parameterless
            // constructor. An unknown name yields null, and SyncData then skips the row.
            object result = Assembly.GetExecutingAssembly().CreateInstance(_typeFullName);
            if (result != null)
            {

                FieldInfo[] fileds = GetFieldsByFullName(_typeFullName, result);
                foreach (FieldInfo field in fileds)
                {
                    object value;
                    value = null;
                    try
                    {
                        // A field is read from the column whose name equals the field's name.
                        value = _reader.GetValue(field.Name);
                        // NULL columns leave the field at its default value.
                        if (value != null && value != DBNull.Value)
                        {
                            // The value is narrowed to the field's type, e.g. 5L becomes 5 for an
                            // int field. An out-of-range value throws OverflowException, which is
                            // logged and rethrown below. Field types not listed get the raw value,
                            // and SetValue throws if that value is incompatible.
                            if (field.FieldType == typeof(int))
                            {
                                value = Convert.ToInt32(value);
                            }
                            else if (field.FieldType == typeof(short))
                            {
                                value = Convert.ToInt16(value);
                            }
                            else if (field.FieldType == typeof(float))
                            {
                                value = Convert.ToSingle(value);
                            }
                            else if (field.FieldType == typeof(byte))
                            {
                                value = Convert.ToByte(value);
                            }
                            else if (field.FieldType == typeof(long))
                            {
                                value = Convert.ToInt64(value);
                            }
                            else if (field.FieldType == typeof(string))
                            {
                                // Turns the two characters backslash and n into a real line break,
                                // so "a\nb" displays on two lines.
                                value = (string)Convert.ToString(value).Replace("\\n", "\n");
                            }
                            else if (field.FieldType == typeof(bool))
                            {
                                // For numeric values, any non-zero number converts to true.
                                value = Convert.ToBoolean(value);
                            }

                            field.SetValue(result, value);
                        }
                    }
                    catch
                    {
                        Debug.LogError("sync data base erro = " + field.Name + "    type full name " + _typeFullName);
                        // The rethrow ends the whole table load instead of skipping the field.
                        throw;
                    }
                }

            }

            return result;
        }

        //-------------------------------------------------------------------
        private FieldInfo[] GetFieldsByFullName(string _fullTypeName, object _obj)
        {
            FieldInfo[] fileds = null;
            if (!string.IsNullOrEmpty(_fullTypeName))
            {
                var objType = _obj.GetType();

                // With DataExtendParent, public fields inherited from base types are filled too;
                // otherwise only fields declared on the type itself are filled.
                if (objType.GetCustomAttributes(typeof(DataExtendParentAttribute), false).Length > 0)
                {
                    fileds = objType.GetFields(BindingFlags.Public | BindingFlags.Instance);
                }
                else
                {
                    fileds = objType.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                }
            }

            return fileds;
        }

        //-------------------------------------------------------------------
        private List<T> SyncData<T>(DBReader _reader, string _typeFulLName)
        {
            if (_reader == null)
            {
                return null;
            }

            List<T> result = new List<T>();
            // One object is built per row, and rows whose object is null are dropped, so the count
            // can be lower than the number of rows.
            while (_reader.Read())
            {
                var obj = this.SyncFields(_typeFulLName, _reader);
                if (obj != null)
                {
                    result.Add((T)obj);
                }
            }
            return result;
        }


         /// <summary>
        /// 根据表ID获取文本
        /// </summary>
        /// <param name="_id">配置ID</param>
        /// <returns></returns>
        public string GetErrorTips(int _id) {

            string result = null;
            if (db != null) {
                // Reads value_i18n from the first row with the matching id; the result is null
                // when no row matches or db is null.
                DBReader reader = db.ExecuteReader(string.Format("select * from table_tip_msg where id = {0}", _id));
                if (reader.Read()) {
                    result = reader.GetStringValue("value_i18n");
                }
            }
            return result;
        }

        //-------------------------------------------------------------------
        public string RandomName(int _sex) {
            if (db != null) {
                StringBuilder nameBuilder = new StringBuilder();
                // The prefix and the suffix come from two separate random rows, so they are picked
                // independently.
                DBReader reader = db.ExecuteReader("select * from random_name order by random() limit 1");
                if (reader.Read()) {
                    nameBuilder.Append(reader.GetStringValue("prefix").Trim());
                }

                // A _sex of 0 selects the gril column; any other value selects boy.
                if (_sex == 0) {
                    reader = db.ExecuteReader("select gril from random_name order by random() limit 1");
                } else {
                    reader = db.ExecuteReader("select boy from random_name order by random() limit 1");
                }

                if (reader.Read())
                {
                    string suffix = reader.GetStringValue(_sex == 0 ? "gril" : "boy");
                    nameBuilder.Append(suffix.Trim());
                    // Both parts are trimmed and joined, e.g. " Ab " and "cd " give "Abcd".
                    return nameBuilder.ToString();
                }
            }
            // Returns null when no suffix row is found, even if a prefix was read.
            return null;
        }

        public string RandomTips() {
            // Returns an empty string when loading_tips has no rows.
            DBReader reader = db.ExecuteReader("select * from loading_tips order by random() limit 1");
            string result = string.Empty;
            if (reader.Read()) {
                result = reader.GetStringValue("tip_des_i18n").Trim();
            }

            return result;
        }

        private const string DATA_BASE_NAME = "all_data.db";//数据库名称

        string databasePath = string.Empty;

        /// <summary>
        /// The field initializer takes the singleton, so every adapter shares the same SQLiteDB.
        /// </summary>
        SQLiteDB db = SQLiteDB.Instance;

    }
}
