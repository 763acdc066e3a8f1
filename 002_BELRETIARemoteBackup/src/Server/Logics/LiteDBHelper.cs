/*
 * Stores and loads the server's configuration record in a password-protected LiteDB file in the
 * application folder. Each public method opens its own database through GetDb, does one operation
 * on the ServerConfig collection, and disposes the database in a finally block, so no connection
 * outlives a call. GetServerConfig inserts a default record the first time it finds none, which
 * gives SaveServerConfig a stored record to update. Failures are logged and returned as null or
 * false rather than thrown.
 */
using LiteDB;
using NK.Utility.Library;
using NK.Utility.WinForm.Library;
using System;
using BELRETIA.RemoteBackup.Server.Logics.Models;

namespace BELRETIA.RemoteBackup.Server.Logics
{
    /// <summary>
    /// 文件数据库操作
    /// </summary>
    public class LiteDBHelper
    {
        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <returns></returns>
        private static LiteDatabase GetDb()
        {
            try
            {
                // The path is the application base directory joined with a fixed file name, so the
                // database always sits next to the executable.
                return new LiteDatabase(new ConnectionString()
                {
                    Filename = AppDomain.CurrentDomain.BaseDirectory + "ServerDb.dll",
                    Password = "YOUR_DB_PASSWORD"
                });
            }
            catch (Exception ex)
            {
                // Callers read null as "database unavailable" and return their own failure value
                // without touching any collection.
                Log.WriteLog("打开数据库出错:" + ex.Message, false);
                return null;
            }
        }
        /// <summary>
        /// 获取服务端配置信息
        /// </summary>
        /// <returns></returns>
        public static ServerConfig GetServerConfig()
        {
            var database = GetDb();
            // Returning before the try block is required, because the finally block would
            // otherwise call Dispose on null.
            if (database == null)
            {
                return null;
            }
            try
            {
                var serverConfigCollection = database.GetCollection<ServerConfig>();
                // FindOne returns the first record with a non-empty id, or null when the
                // collection has none.
                var result = serverConfigCollection
                     .FindOne(c => c.id != Guid.Empty);
                if (result == null)
                {
                    // On first run, this builds a default config with a new id, this machine's
                    // IPv4 address as host, an empty backup path and the current time, then stores
                    // it so later calls find it.
                    result = new ServerConfig();
                    result.id = Guid.NewGuid();
                    result.ServerHost = WinServiceApiHelper.GetIPv4Address();
                    result.BackUpPath = string.Empty;
                    result.UpdateTime = DateTime.Now;
                    serverConfigCollection.Insert(result);
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.WriteLog("读取配置信息出错:" + ex.Message, false);
                return null;
            }
            finally
            {
                database.Dispose();
            }
        }
        /// <summary>
        /// 保存服务端配置信息
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool SaveServerConfig(ServerConfig config)
        {
            var database = GetDb();
            if (database == null)
            {
                return false;
            }
            try
            {
                var serverConfigCollection = database.GetCollection<ServerConfig>();
                // Update locates the stored document by its key, so it returns false unless config
                // carries the id of an existing record, such as one read through GetServerConfig.
                return serverConfigCollection.Update(config);
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存配置信息出错:" + ex.Message, false);
                return false;
            }
            finally
            {
                database.Dispose();
            }
        }
    }
}
