/*
 * Stores and reads program settings in a local SQLite file through a static connection that all
 * instances share. SQL_Connect(bool) opens sql_conn, the get and set methods run their queries on
 * it, and SQL_Close closes it, so callers must connect first. tb_environ is handled as a
 * single-row table: each setter counts its rows, then either updates every row or inserts one row
 * holding only its own column. Each getter reads every row and keeps the last value. The overloads
 * that take a connection let a caller open and close a separate connection that it owns.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Diagnostics;

using clsLog;
using clsCommon;
using clsLang;
using clsGlobal;

namespace clsSQLite
{
	public class clsSQLite
	{
        clsCommon.main refCommon = new clsCommon.main();
        clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// Static, so every clsSQLite instance uses this same connection, and a failed connect
        /// clears it for all of them.
        /// </summary>
        public static SQLiteConnection sql_conn;
        /// <summary>
        /// Built once, when the instance is constructed, from the global program-data folder.
        /// </summary>
        string sql_szConn = @"Data Source=" + clsGlobal.clsGlobal.g_ProgramDataProdFolder + @"\ransom.db3";

        /// <summary>
        /// Opening an SQLite connection with default settings creates the database file if it does
        /// not exist. If the connect fails, sql_conn is null, so SQL_Close catches the resulting
        /// exception and logs it.
        /// </summary>
        public void CreateData()
        {
            SQL_Connect(true);
            Trace.WriteLine("Enter ... Create Data");

            SQL_Close();
        }

        /// <summary>
        /// On failure, sets the shared sql_conn to null, shows the error box only when asked,
        /// always writes the exception to the log, and returns false.
        /// </summary>
        public Boolean SQL_Connect(Boolean bDisplayMessage)
        {
            try
            {
                sql_conn = new SQLiteConnection(sql_szConn);
                sql_conn.Open();
               
                return true;
            }
            catch (Exception ex)
            {
                sql_conn = null;
                if (bDisplayMessage)
                {
                    String szText = clsLang.clsLang.msg_db_error;
                    refCommon.ShowMyMessageBox(null, szText + "\n" + ex.Message, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");

                }
                string szMessage;
                szMessage = string.Format("Exception on SQL_Connect. DB={0} Eror={1}", sql_szConn, ex.Message);
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);

                return false;
            }
        }
        /// <summary>
        /// The argument is passed as a full connection string such as "Data Source=...", not as a
        /// bare file path. The caller owns the returned connection and closes it with
        /// SQL_Close(SQLiteConnection). The method returns null after logging a failure.
        /// </summary>
        public SQLiteConnection SQL_Connect(String szDBPath)
        {
            SQLiteConnection tmpConn = null;
            try
            {
                tmpConn = new SQLiteConnection(szDBPath);
                tmpConn.Open();

                return tmpConn;
            }
            catch (Exception ex)
            {
                tmpConn = null;
                string szMessage;
                szMessage = string.Format("Exception on SQL_Connect. DB={0} Eror={1}", szDBPath, ex.Message);
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
                return null ;
            }
        }

        /// <summary>
        /// Any exception, including the one raised when sql_conn is null, is logged and reported as
        /// false.
        /// </summary>
        public Boolean SQL_Close()
        {
            try
            {
                sql_conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                string szMessage;
                szMessage = string.Format("Exception on SQL_Close. DB={0} Eror={1}", sql_szConn, ex.Message);
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
                return false;
            }
        }
        public Boolean SQL_Close(SQLiteConnection tmpConn)
        {
            try
            {
                tmpConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                string szMessage;
                szMessage = string.Format("Exception on SQL_Close. Eror={0}", ex.Message);
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Tests only whether sql_conn is null, not whether it is open. When it is null, an error
        /// box is shown and false is returned.
        /// </summary>
        public Boolean IsConnectionDB(Boolean bDisplayMessage)
        {
            if (sql_conn == null)
            {
                clsCommon.main refCommon = new clsCommon.main();
                String szText = clsLang.clsLang.msg_db_error;
                refCommon.ShowMyMessageBox(null, szText, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");

                return false;
            }
            return true;
        }
        /// <summary>
        /// A null test only; an existing connection counts as connected even if it is closed.
        /// </summary>
        public Boolean IsConnectionDB(SQLiteConnection tmpConn)
        {
            if (tmpConn == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Count first, then write. The update has no WHERE clause, so it changes every row. The
        /// status is written into the SQL as integer text; for example, 3 gives "update tb_environ
        /// set status =3".
        /// </summary>
        public Boolean SetRegisterStstus(int dwStatus)
        {
            int dwSearchIndex = 0;
            string szQuery = "select count(*) from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();

            if (dwSearchIndex > 0)
            {
                szQuery = "update tb_environ  set status =" + dwStatus.ToString() + " ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.ExecuteNonQuery();
            }
            else 
            {
                szQuery = "insert into tb_environ (status) values ( " + dwStatus.ToString() + ") ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.ExecuteNonQuery();
            }
            
            return true;
        }

        /// <summary>
        /// With no rows, dwStatus stays 0; with several rows, the last one wins. The method returns
        /// true unless a query or the cast throws.
        /// </summary>
        public Boolean GetStatusCode(ref int dwStatus )
        {
            dwStatus = 0;
            string szQuery = "select status from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // The direct (int) cast unboxes the reader value, so it needs the provider to
                // return an Int32 for this column.
                dwStatus = (int)reader["status"];
            }
            reader.Close();
            return true;
        }
        /// <summary>
        /// Same count-then-update-or-insert pattern as SetRegisterStstus, but the key is passed as
        /// a command parameter instead of being put into the SQL text.
        /// </summary>
        public Boolean SetRegisterRandomKey(String szRandomKey)
        {
            int dwSearchIndex = 0;
            string szQuery = "select count(*) from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();

            if (dwSearchIndex > 0)
            {
                szQuery = "update tb_environ  set data03 = @data03 ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.Parameters.AddWithValue("@data03", szRandomKey);
                command.ExecuteNonQuery();
            }
            else
            {
                szQuery = "insert into tb_environ (data03) values ( @data03) ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.Parameters.AddWithValue("@data03", szRandomKey);
                command.ExecuteNonQuery();
            }
            return true;
        }        
        /// <summary>
        /// Gives "" when there are no rows; a NULL column also gives "" through ToString of DBNull.
        /// </summary>
        public Boolean GetRandomKey(ref String szRandomKey)
        {
            szRandomKey = "";
            string szQuery = "select data03 from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                szRandomKey = reader["data03"].ToString();
            }
            reader.Close();
            return true;
        }
        /// <summary>
        /// Sets the global save-to-server flag before any database work. The flag is stored in
        /// data04 as the text "1" or "0", next to the password in data02.
        /// </summary>
        public Boolean SetRegisterPassword(String szPassword, Boolean IsSaveToServer)
        {
            int dwSearchIndex = 0;
            clsGlobal.clsGlobal.g_IsSavePasswordToServer = IsSaveToServer;
            String IsMergeServer;
            if (clsGlobal.clsGlobal.g_IsSavePasswordToServer) 
                IsMergeServer = "1";
            else 
                IsMergeServer = "0";

            string szQuery = "select count(*) from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();

            if (dwSearchIndex > 0)
            {
                szQuery = "update tb_environ  set data02 = @data02,      data04 = @data04 ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.Parameters.AddWithValue("@data02", szPassword);
                command.Parameters.AddWithValue("@data04", IsMergeServer);
                command.ExecuteNonQuery();
            }
            else
            {
                szQuery = "insert into tb_environ (data02, data04) values ( @data02, @data04) ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.Parameters.AddWithValue("@data02", szPassword);
                command.Parameters.AddWithValue("@data04", IsMergeServer);
                command.ExecuteNonQuery();
            }

            
        
            return true;
        }
        /// <summary>
        /// Also restores the global flag. Only the exact text "0" sets it false; for example, an
        /// empty table leaves IsMergeServer as "", so the flag becomes true.
        /// </summary>
        public Boolean GetPassword(ref String szPassword)
        {
            String IsMergeServer = "";
            szPassword = "";
            string szQuery = "select data02, data04 from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                szPassword = reader["data02"].ToString();
                IsMergeServer = reader["data04"].ToString();
            }
            reader.Close();

            if (IsMergeServer == "0")
            {
            	clsGlobal.clsGlobal.g_IsSavePasswordToServer = false;
            }
            else
            {
            	clsGlobal.clsGlobal.g_IsSavePasswordToServer = true;
            }
            return true;
        }

        /// <summary>
        /// Same count-then-update-or-insert pattern, writing only column data01.
        /// </summary>
        public Boolean SetRegisterProdInfo(String szProdInfo)
        {
            int dwSearchIndex = 0;
            string szQuery = "select count(*) from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();

            if (dwSearchIndex > 0)
            {
                szQuery = "update tb_environ  set data01 = @data01 ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.Parameters.AddWithValue("@data01", szProdInfo);
                command.ExecuteNonQuery();
            }
            else
            {
                szQuery = "insert into tb_environ (data01) values ( @data01) ";
                command = new SQLiteCommand(szQuery, sql_conn);
                command.Parameters.AddWithValue("@data01", szProdInfo);
                command.ExecuteNonQuery();
            }
            return true;
        }
        /// <summary>
        /// Gives "" when there are no rows, and the last row's data01 when there are several.
        /// </summary>
        public Boolean GetProdInfo(ref String szProdInfo)
        {
            szProdInfo = "";
            string szQuery = "select data01 from tb_environ ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                szProdInfo = reader["data01"].ToString();
            }
            reader.Close();
            return true;
        }

        /// <summary>
        /// True if tb_foldercontrol has any row at all. Otherwise true if any predefined folder is
        /// marked denyaccess or readonly. The second query runs only when the first count is 0.
        /// </summary>
        public Boolean IsExistFolderControl()
        {
            int dwSearchIndex = 0;
            string szQuery = "select count(*) from tb_foldercontrol ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();

            if (dwSearchIndex >= 1)
            {
                return true;
            }

            szQuery = "select count(*) from tb_predefined_folder  where denyaccess= 1 or readonly = 1";
            command = new SQLiteCommand(szQuery, sql_conn);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();
            if (dwSearchIndex >= 1)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True if tb_processcontrol has any row. Otherwise true if any predefined process has deny
        /// = 1.
        /// </summary>
        public Boolean IsExistProcesControl()
        {
            int dwSearchIndex = 0;
            string szQuery = "select count(*) from tb_processcontrol ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();

            if (dwSearchIndex >= 1)
            {
                return true;
            }

            szQuery = "select count(*) from tb_predefined_process  where deny = 1 ";
            command = new SQLiteCommand(szQuery, sql_conn);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();
            if (dwSearchIndex >= 1)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Reads lock_usb from every row and keeps the last one; only the exact value 1 gives true.
        /// An empty table gives false, and a NULL value makes GetInt32 throw.
        /// </summary>
        public Boolean IsExistUSBLock()
        {
            int dwSearchIndex = 0;
            string szQuery = "select lock_usb from tb_devicecontrol ";
            SQLiteCommand command = new SQLiteCommand(szQuery, sql_conn);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                dwSearchIndex = reader.GetInt32(0);
            }
            reader.Close();


            if (dwSearchIndex == 1)
            {
                return true;
            }

            return false;
        }
    }
}
