/*
 * Stores a server configuration record in a password-protected LiteDB file in the application base
 * directory. Each public call opens its own database through GetDb and disposes it in a finally
 * block, so no connection is held between calls. GetServerConfig seeds a default record on first
 * use, which gives SaveServerConfig an existing id to update; open or query failures are logged
 * and reported as null or false.
 */
using LiteDB;
using NK.Utility.Library;
using NK.Utility.WinForm.Library;
using BELRETIA.RemoteBackup.Server.Logics.Models;
using System;

namespace BELRETIA.RemoteBackup.Server.Logics
{
    public class LiteDBHelper
    {
        private static LiteDatabase GetDb()
        {
            //Open database (or create if not exits)
            try
            {
                return new LiteDatabase(new ConnectionString
                {
                    Filename = AppDomain.CurrentDomain.BaseDirectory + "ServerDb.dll",
                    Password = "YOUR_DB_PASSWORD"
                });
            }
            catch (Exception ex)
            {
                Log.WriteLog("打开数据库出错:" + ex.Message, false);
                return null;
            }
        }

        /// <summary>
        /// 获取服务端配置
        /// </summary>
        /// <returns></returns>
        public static ServerConfig GetServerConfig()
        {
            LiteDatabase liteDb = GetDb();
            if (liteDb == null)
            {
                return null;
            }

            try
            {
                var col = liteDb.GetCollection<ServerConfig>();
                // Any record with a non-empty id counts, and if several exist, whichever LiteDB
                // finds first is returned.
                ServerConfig serverConfig = col.FindOne(c => c.id != Guid.Empty);
                if (serverConfig == null)
                {
                    // The default record holds the local IPv4 address, an empty backup path and
                    // the current time, and it is inserted so that later reads and updates find
                    // it.
                    serverConfig = new ServerConfig();
                    serverConfig.id = Guid.NewGuid();
                    serverConfig.ServerHost = WinServiceApiHelper.GetIPv4Address();
                    serverConfig.BackUpPath = string.Empty;
                    serverConfig.UpdateTime = DateTime.Now;
                    col.Insert(serverConfig);
                 
                }

                return serverConfig;
            }
            catch (Exception ex)
            {
                Log.WriteLog("读取配置信息出错:" + ex.Message, false);
                return null;
            }
            finally
            {
                liteDb.Dispose();
            }
        }

        /// <summary>
        /// 保存服务端配置
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool SaveServerConfig(ServerConfig config)
        {
            LiteDatabase liteDb = GetDb();
            if (liteDb == null)
            {
                return false;
            }

            try
            {
                var col = liteDb.GetCollection<ServerConfig>();
               
                // Update matches by id and returns false when no stored record has that id, so a
                // config not obtained from GetServerConfig is not saved.
                return  col.Update(config);
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存配置信息出错:" + ex.Message, false);
                return false;
            }
            finally
            {
                liteDb.Dispose();
            }
        }

    }
}
