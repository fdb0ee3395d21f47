/*
 * Keeps a web crawler's work queue in an Access database through the Jet OLE DB provider. It uses
 * two tables: dbURL holds one row per discovered URL, and updatefiles holds download jobs grouped
 * by sourceUrl. Every method opens its own connection inside a lock on one shared object, runs a
 * single statement or a DataSet fill-and-update, discards any exception and closes the connection.
 * A URL row moves from not-parsed to parsed when getNextURL claims it, and finishRes marks it
 * finished; seturlViewFailure and resetTimeoutUrl send it back to not-parsed or to ignore,
 * comparing parserTimes with cwsConfig.failureLimit. Download jobs follow the same claim, finish
 * and timeout pattern by sourceUrl, and the counters and progress bars in cwsConfig are updated
 * after the writes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace CWS
{
    static class dbAcc
    {
        /// <summary>
        /// Built once when the class is first used, from cwsConfig.getdbName(). A database name
        /// that changes after that point is not picked up, because this static field is never
        /// rebuilt.
        /// </summary>
        public static string connectionString = "provider=Microsoft.Jet.OLEDB.4.0;data source=" + cwsConfig.getdbName();
        /// <summary>
        /// Every method in this class locks this one object, so only one database operation from
        /// this class runs at a time within the process. The claim-and-mark steps in getNextURL and
        /// getNextUpdateFile depend on this: the select and the following status update cannot
        /// interleave with another caller.
        /// </summary>
        static string Lock_db = "";

        /// <summary>
        /// Queues a newly found URL as not-parsed, with parserTimes 0, an empty newName, its
        /// pathNav from cwsConfig.getNavPath and needReflush false. The parent page's encoding is
        /// stored so that getMyEncording can fall back to it. A URL that fails cwsConfig.IsValidURL
        /// is dropped without touching the database.
        /// </summary>
        public static void addNew(string url, string parentEncording)
        {
            // Backslashes become forward slashes before validation and storage, so "a\b.htm" is
            // stored as "a/b.htm". Later lookups by url only match if callers pass the same
            // forward-slash form.
            url = url.Replace("\\", "/");
            if (!cwsConfig.IsValidURL(url))
                return;
            string cmdStr = "insert into dbURL("
                + "url,"
                + "status,"
                + "parserTimes,"
                + "newName,"
                + "pathNav,"
                + "needReflush,"
                + "parentencording"
                + ") values(?,"
                + cwsConfig.URL_IS_NOT_PARSER + ",0,'',?,false,?)";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            // OLE DB binds "?" placeholders by position, not by name. The three AddWithValue calls
            // must therefore stay in the same order as the "?" marks in the values list: url, then
            // pathNav, then parentencording.
            cmd.Parameters.AddWithValue("@url", url);
            cmd.Parameters.AddWithValue("@pathNav", cwsConfig.getNavPath(url));
            cmd.Parameters.AddWithValue("@parentencording", parentEncording);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    // Incremented only when the insert succeeds. If it raises an OleDbException,
                    // the catch below skips this line and the total is left unchanged.
                    cwsConfig.cwsAllUrlCount++;
                }
                catch (OleDbException)
                {
                }
                finally
                {
                    cn.Close();
                }  
            }
            // Runs outside the lock and after the try block, so the progress bar refreshes even
            // when the insert failed.
            cwsConfig.reflushProgressBarUrl();
        }
        public static void addInvalid_PathDeap(string url, string parentEncording)
        {
            url = url.Replace("\\", "/");
            string filename = url.Substring(url.LastIndexOf("/") + 1);
            if (!cwsConfig.IsValidURL(url))
                return;
            string cmdStr = "insert into dbURL("
                + "url,"
                + "status,"
                + "parserTimes,"
                + "newName,"
                + "pathNav,"
                + "needReflush,"
                + "parentencording"
                + ") values(?,"
                + cwsConfig.URL_IS_OUT_PATH + ",0,?,?,false,?)";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@url", url);
            // Positional order again: url, newName, pathNav, parentencording, matching the four
            // "?" marks in the statement above.
            cmd.Parameters.AddWithValue("@newName", filename);
            cmd.Parameters.AddWithValue("@pathNav", cwsConfig.getNavPath(url));
            cmd.Parameters.AddWithValue("@parentencording", parentEncording);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cwsConfig.cwsAllUrlCount++;
                }
                catch (OleDbException)
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            cwsConfig.reflushProgressBarUrl();
        }
        /// <summary>
        /// Marks an already stored URL as out-of-size and sets its newName to the last path
        /// segment, worked out as in addInvalid_PathDeap. There is no validity check here. If no
        /// row has this url, the update changes nothing and raises no error.
        /// </summary>
        public static void setInvalid_FileSize(string url)
        {
            url = url.Replace("\\", "/");
            string filename = url.Substring(url.LastIndexOf("/") + 1);
            string cmdStr = "update dbURL set "
                + "status=" + cwsConfig.URL_IS_OUT_SIZE + ", "
                + "newName=? "
                + "where url=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            // newName is added first because its "?" comes before the one in the where clause.
            cmd.Parameters.AddWithValue("@newName", filename);
            cmd.Parameters.AddWithValue("@url", url);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch
                {

                }
                finally
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// Returns true only when exactly one row with this url has the finished status. Zero
        /// matches, two or more matches, or any exception all give false. The url is not normalised
        /// here, so it must already use forward slashes to match stored rows.
        /// </summary>
        public static bool IsValidSource(string fURL)
        {
            bool res = false;
            int count = 0;
            string cmdStr = "select count(*) from dbURL"
                + " where status=" + cwsConfig.URL_IS_FINISH
                + " and url=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@url", fURL);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    // The unboxing cast needs the scalar to come back as a 32-bit integer. If it
                    // does not, the exception is caught and count stays 0, which makes the result
                    // false.
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            if (count == 1)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Returns the parentencording value of the first row matching url. It returns "" when
        /// there is no such row, when the column is DBNull (DBNull.ToString gives ""), or when any
        /// error occurs.
        /// </summary>
        public static string getParentEncording(string url)
        {
            string encording = "";
            string cmdstr = "select * from dbURL where url=?";
            OleDbConnection connection = new OleDbConnection(connectionString);
            OleDbCommand command = new OleDbCommand(cmdstr, connection);
            command.Parameters.AddWithValue("@url", url);
            OleDbDataReader dr;
            lock (Lock_db)
            {
                try
                {
                    command.Connection.Open();
                    dr = command.ExecuteReader();
                    if (dr.Read())
                    {
                        encording = dr["parentencording"].ToString();
                    }
                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
            return encording;
        }
        /// <summary>
        /// Resolves the encoding to use for a stored URL. It tries the row's own encording value
        /// first, then parentencording, and finally "utf-8". For example, an empty encording with
        /// parentencording "gb2312" returns "gb2312". The "utf-8" default applies only when a row
        /// was found; an unknown url or an error still returns "".
        /// </summary>
        public static string getMyEncording(string url)
        {
            string encording = "";
            string cmdstr = "select * from dbURL where url=?";
            OleDbConnection connection = new OleDbConnection(connectionString);
            OleDbCommand command = new OleDbCommand(cmdstr, connection);
            command.Parameters.AddWithValue("@url", url);
            OleDbDataReader dr;
            lock (Lock_db)
            {
                try
                {
                    command.Connection.Open();
                    dr = command.ExecuteReader();
                    if (dr.Read())
                    {
                        encording = dr["encording"].ToString();
                        if (encording.Equals(""))
                        {
                            encording = dr["parentencording"].ToString();
                        }
                        if (encording.Equals(""))
                        {
                            encording = "utf-8";
                        }
                    }
                    dr.Close();
                }
                catch
                {

                }
                finally
                {
                    connection.Close();
                }
            }
            return encording;
        }
        /// <summary>
        /// Records the encoding found for a page so that getMyEncording prefers it over the
        /// parent's. Parameters are positional: encording first, then url.
        /// </summary>
        public static void setMyEncording(string url,string encording)
        {
            string cmdStr = "update dbURL set encording=? where url=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@encording", encording);
            cmd.Parameters.AddWithValue("@url", url);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// Claims one not-parsed URL for a worker. It fills a one-row DataSet, marks that row
        /// parsed, stamps startTime, adds one to parserTimes and writes the row back through the
        /// update that the command builder generates. All of this runs under the lock, so two
        /// threads in this process cannot claim the same row. It returns false, with url left as
        /// "", when no row is waiting or any step throws.
        /// </summary>
        public static bool getNextURL(ref string url)
        {
            bool finded = false;
            // Cleared first so that a caller reading url after a false return sees "" and not its
            // previous value.
            url = "";
            OleDbConnection connection;
            OleDbDataAdapter adapter;
            DataSet ds;
            //get dbLock
            lock (Lock_db)
            {
                connection = new OleDbConnection(connectionString);
                try
                {
                    connection.Open();
                    //select the next URL
                    adapter = new OleDbDataAdapter("SELECT top 1 * FROM dbURL where status=" + cwsConfig.URL_IS_NOT_PARSER, connection);
                    // Generates the UPDATE statement that adapter.Update below uses to write the
                    // changed row back.
                    OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);
                    ds = new DataSet();
                    adapter.Fill(ds, "dbURL");
                    //set the URL status to parsered
                    if (ds.Tables["dbURL"].Rows.Count > 0)
                    {
                        url = ds.Tables["dbURL"].Rows[0]["url"].ToString();
                        ds.Tables["dbURL"].Rows[0]["status"] = cwsConfig.URL_IS_PARSER;
                        ds.Tables["dbURL"].Rows[0]["startTime"] = DateTime.Now;
                        // The column is read as Int16 and incremented, so 2 becomes 3.
                        // seturlViewFailure and resetTimeoutUrl compare this count with
                        // failureLimit to decide between retrying and ignoring the URL.
                        ds.Tables["dbURL"].Rows[0]["parserTimes"] = Convert.ToInt16(ds.Tables["dbURL"].Rows[0]["parserTimes"]) + 1;
                        adapter.Update(ds, "dbURL");
                        finded = true;
                    }
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
            return finded;
        }
        /// <summary>
        /// Marks the url finished, which is the state IsValidSource and getFinishCount look for.
        /// The finished counter goes up whenever the statement runs without an exception, whether
        /// or not a row matched, and the progress bar is refreshed afterwards outside the lock.
        /// </summary>
        public static void finishRes(string url)
        {
            string cmdStr = "update dbURL set status=" + cwsConfig.URL_IS_FINISH + " where url=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@url", url);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cwsConfig.cwsFinishUrlCount++;
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            cwsConfig.reflushProgressBarUrl();
        }
        /// <summary>
        /// Sets needReflush to true on the matching row. This is the only place in this class that
        /// sets it to true; addNew and addInvalid_PathDeap insert rows with false.
        /// </summary>
        public static void setReflush(string url)
        {
            string cmdStr = "update dbURL set needReflush=true where url=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@url", url);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// Returns the stored pathNav and newName for url, and true when a row exists. When newName
        /// comes back empty, whether because there is no row, an error occurred, or the row holds
        /// the '' that addNew stores, a name is derived from the URL. The derivation removes
        /// cwsConfig.rootURL.Length characters from the front, then keeps the text after the last
        /// "/".
        /// </summary>
        public static bool getFileInfo(string url,ref string pathNav, ref string newName)
        {
            pathNav = "";
            newName = "";
            bool finded = false;
            OleDbConnection connection;
            OleDbDataAdapter adapter;
            DataSet ds;
            int size;
            lock (Lock_db)
            {
                connection = new OleDbConnection(connectionString);
                try
                {
                    connection.Open();
                    adapter = new OleDbDataAdapter("SELECT * FROM dbURL where url=?", connection);
                    adapter.SelectCommand.Parameters.AddWithValue("@url", url);
                    OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);
                    ds = new DataSet();
                    adapter.Fill(ds, "dbURL");
                    size = ds.Tables["dbURL"].Rows.Count;
                    if (size > 0)
                    {
                        pathNav = ds.Tables["dbURL"].Rows[0]["pathNav"].ToString();
                        newName = ds.Tables["dbURL"].Rows[0]["newName"].ToString();
                        finded = true;
                    }
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
            if (newName.Equals(""))
            {
                newName = url.Substring(cwsConfig.rootURL.Length);
                newName = newName.Substring(newName.LastIndexOf("/") + 1);
            }
            return finded;
        }
        /// <summary>
        /// Overwrites newName for an existing row, so getFileInfo stops deriving the name from the
        /// URL. Parameters are positional: newName, then url.
        /// </summary>
        public static void setFileInfo(string url,string newName)
        {
            string cmdStr = "update dbURL set newName=? where url=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@newName", newName);
            cmd.Parameters.AddWithValue("@url", url);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// Counts every row in dbURL, whatever its status. It returns 0 on any error.
        /// </summary>
        public static int getAllCount()
        {
            int count = 0;
            string cmdStr = "select count(*) from dbURL";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            return count;
        }
        /// <summary>
        /// Counts only rows with the finished status. It returns 0 on any error.
        /// </summary>
        public static int getFinishCount()
        {
            int count = 0;
            string cmdStr = "select count(*) from dbURL where status=" + cwsConfig.URL_IS_FINISH;
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {

                }
                finally
                {
                    cn.Close();
                }
            }
            return count;
        }
        /// <summary>
        /// Counts rows still waiting to be claimed. Rows already claimed by getNextURL have the
        /// parsed status and are not included.
        /// </summary>
        public static int getLeftCount()
        {
            int count = 0;
            string cmdStr = "select count(*) from dbURL where status=" + cwsConfig.URL_IS_NOT_PARSER;
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {

                }
                finally
                {
                    cn.Close();
                }
            }
            return count;
        }
        /// <summary>
        /// Handles a URL whose processing failed after getNextURL claimed it. If parserTimes is
        /// still at or below failureLimit the row returns to not-parsed for another try; otherwise
        /// it is set to ignore. With failureLimit 3, a row at parserTimes 3 is retried, and the
        /// claim after that raises it to 4, so the next failure ignores it. A URL therefore gets at
        /// most failureLimit + 1 attempts.
        /// </summary>
        public static void seturlViewFailure(string url)
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            OleDbDataAdapter adapter;
            DataSet ds;
            lock (Lock_db)
            {
                try
                {
                    connection.Open();
                    adapter = new OleDbDataAdapter("SELECT * FROM dbURL where url=?", connection);
                    adapter.SelectCommand.Parameters.AddWithValue("@url", url);
                    OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);
                    ds = new DataSet();
                    adapter.Fill(ds, "dbURL");
                    if (ds.Tables["dbURL"].Rows.Count > 0)
                    {
                        // Converted to Int32 because the column value may come back from the
                        // provider as a narrower integer type.
                        if (Convert.ToInt32(ds.Tables["dbURL"].Rows[0]["parserTimes"]) <= cwsConfig.failureLimit)
                        {
                            ds.Tables["dbURL"].Rows[0]["status"] = cwsConfig.URL_IS_NOT_PARSER;
                        }
                        else
                        {
                            ds.Tables["dbURL"].Rows[0]["status"] = cwsConfig.URL_IS_IGNORE;
                        }
                        adapter.Update(ds, "dbURL");
                    }
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Recovers URLs whose claim has gone stale: rows still in the parsed status whose
        /// startTime is more than waitTime seconds old by Jet's datediff("s", startTime, now). Each
        /// one is retried or ignored under the same parserTimes rule as seturlViewFailure. All the
        /// rows are written back with one adapter.Update call.
        /// </summary>
        public static void resetTimeoutUrl()
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            OleDbDataAdapter adapter;
            OleDbCommandBuilder cmdBuilder;
            DataSet ds;
            lock (Lock_db)
            {
                try
                {
                    connection.Open();
                    // Convert.ToInt16 rounds the seconds to a whole number, so 90.0 becomes 90. A
                    // waitTime above 32767 seconds throws an OverflowException here, inside the
                    // try block, so no rows are reset.
                    adapter = new OleDbDataAdapter("SELECT * FROM dbURL where status=" + cwsConfig.URL_IS_PARSER + " and datediff(\"s\",startTime,now)>" + Convert.ToInt16(cwsConfig.waitTime.TotalSeconds), connection);
                    cmdBuilder = new OleDbCommandBuilder(adapter);
                    // The builder's UPDATE is assigned explicitly here, while the other
                    // fill-and-update methods let the builder supply it when Update is called.
                    // Both ways write back the changed status values.
                    adapter.UpdateCommand = cmdBuilder.GetUpdateCommand();
                    ds = new DataSet();
                    adapter.Fill(ds, "dbURL");
                    int size = ds.Tables["dbURL"].Rows.Count;
                    for (int i = 0; i < size; i++)
                    {
                        if (Convert.ToInt32(ds.Tables["dbURL"].Rows[i]["parserTimes"]) <= cwsConfig.failureLimit)
                        {
                            ds.Tables["dbURL"].Rows[i]["status"] = cwsConfig.URL_IS_NOT_PARSER;
                        }
                        else
                        {
                            ds.Tables["dbURL"].Rows[i]["status"] = cwsConfig.URL_IS_IGNORE;
                        }
                    }
                    adapter.Update(ds, "dbURL");
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Returns true when no row is not-parsed or parsed, meaning every URL is finished, ignored
        /// or out of range. An empty table also returns true. So does any exception, because count
        /// then stays at 0.
        /// </summary>
        public static bool IsAllURLFinish()
        {
            bool res = false;
            int count = 0;
            string cmdStr = "select count(*) from dbURL"
                + " where status=" + cwsConfig.URL_IS_NOT_PARSER
                + " or status=" + cwsConfig.URL_IS_PARSER;
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            if (count == 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Queues one download job linking sourceUrl to a target and a start and end point. Several
        /// rows may share a sourceUrl, and getNextUpdateFile claims them as one group. The two
        /// integers are placed in the SQL text as numbers, while the two URLs go in as positional
        /// parameters in the order sourceUrl, targUrl.
        /// </summary>
        public static void AddNewUpdatefile(string sourceUrl, string targUrl, int startpoint, int endpoint)
        {
            //add the resource to database
            string cmdStr = "insert into updatefiles("
                + "sourceUrl,"
                + "targUrl,"
                + "startpoint,"
                + "endpoint,"
                + "status,"
                + "updateTimes"
                + ") values(?,?,"
                + startpoint.ToString() + "," + endpoint.ToString() + ","
                + cwsConfig.NOT_UPDATED + ",0)";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@sourceUrl", sourceUrl);
            cmd.Parameters.AddWithValue("@targUrl", targUrl);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (OleDbException)
                {
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// Returns true when no job row is not-updated or updating. As with IsAllURLFinish, an
        /// empty table or an exception also gives true.
        /// </summary>
        public static bool IsAllFilesUpdated()
        {
            bool res = false;
            int count = 0;
            string cmdStr = "select count(*) from updatefiles"
                + " where status=" + cwsConfig.NOT_UPDATED
                + " or status=" + cwsConfig.UPDATING;
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            if (count == 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Applies the stale-claim logic of resetTimeoutUrl to download jobs. It uses updateTime as
        /// the age limit, compares updateTimes with updateFailureLimit, and sets either not-updated
        /// or failed-update. The same Int16 conversion applies, so an updateTime above 32767
        /// seconds throws, the exception is caught, and nothing is reset.
        /// </summary>
        public static void resetTimeOutFileUpdate()
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            OleDbDataAdapter adapter;
            DataSet ds;
            lock (Lock_db)
            {
                try
                {
                    connection.Open();
                    adapter = new OleDbDataAdapter("SELECT * FROM updatefiles where status="
                        + cwsConfig.UPDATING + " and datediff(\"s\",startTime,now)>" + Convert.ToInt16(cwsConfig.updateTime.TotalSeconds), connection);
                    OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);
                    ds = new DataSet();
                    adapter.Fill(ds, "updatefiles");
                    int size = ds.Tables["updatefiles"].Rows.Count;
                    for (int i = 0; i < size; i++)
                    {
                        if (Convert.ToInt32(ds.Tables["updatefiles"].Rows[i]["updateTimes"]) <= cwsConfig.updateFailureLimit)
                        {
                            ds.Tables["updatefiles"].Rows[i]["status"] = cwsConfig.NOT_UPDATED;
                        }
                        else
                        {
                            ds.Tables["updatefiles"].Rows[i]["status"] = cwsConfig.FAILED_UPDATE;
                        }
                    }
                    adapter.Update(ds, "updatefiles");
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Claims every job row of one source. The subquery takes the sourceUrl of one not-updated
        /// row, and the outer query returns all rows with that sourceUrl whatever their status.
        /// Each row adds a UrlClass (target, startpoint, endpoint) to targUrlList, which is
        /// appended to and never cleared. Each row is then set to updating, stamped with startTime
        /// and has updateTimes increased by one. sourceUrl is only assigned when a row is found, so
        /// on a false return it keeps the caller's value.
        /// </summary>
        public static bool getNextUpdateFile(ref string sourceUrl, ref  List<UrlClass> targUrlList)
        {
            bool finded = false;
            OleDbConnection connection;
            OleDbDataAdapter adapter;
            DataSet ds;
            int size;
            //get dbLock
            lock (Lock_db)
            {
                connection = new OleDbConnection(connectionString);
                try
                {
                    connection.Open();
                    adapter = new OleDbDataAdapter("select * from updatefiles where sourceUrl = (select top 1 sourceUrl from updatefiles where status="
                        + cwsConfig.NOT_UPDATED + ")", connection);
                    OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);
                    ds = new DataSet();
                    adapter.Fill(ds, "updatefiles");
                    size = ds.Tables["updatefiles"].Rows.Count;
                    if (size > 0)
                    {
                        sourceUrl = ds.Tables["updatefiles"].Rows[0]["sourceUrl"].ToString();
                        finded = true;
                    }
                    // Example: rows (s1, t1, 0, 99) and (s1, t2, 100, 199) add two entries to the
                    // list and mark both rows updating in the same Update call.
                    for (int i = 0; i < size; i++)
                    {
                        targUrlList.Add(new UrlClass(ds.Tables["updatefiles"].Rows[i]["targUrl"].ToString(),
                            Convert.ToInt32(ds.Tables["updatefiles"].Rows[i]["startpoint"]),
                            Convert.ToInt32(ds.Tables["updatefiles"].Rows[i]["endpoint"])));
                        ds.Tables["updatefiles"].Rows[i]["status"] = cwsConfig.UPDATING;
                        ds.Tables["updatefiles"].Rows[i]["startTime"] = DateTime.Now;
                        ds.Tables["updatefiles"].Rows[i]["updateTimes"] = Convert.ToInt16(ds.Tables["updatefiles"].Rows[i]["updateTimes"]) + 1;
                    }
                    adapter.Update(ds, "updatefiles");
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }
            return finded;
        }
        /// <summary>
        /// Marks every job row of this sourceUrl as updated. The remaining-file counter goes down
        /// by one on any successful execution, even when no row matched, and the file progress bar
        /// is refreshed outside the lock.
        /// </summary>
        public static void finishUpdate(string url)
        {
            string cmdStr = "update updatefiles set status=" + cwsConfig.UPDATED + " where sourceUrl=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@sourceUrl", url);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cwsConfig.cwsLeftFileCount--;
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            cwsConfig.reflushProgressBarFile();
        }
        /// <summary>
        /// Counts distinct sourceUrl values by counting the rows of a derived table. Three job rows
        /// spread over two sources give 2.
        /// </summary>
        public static int getAllUpdateFile()
        {
            int count = 0;
            string cmdStr = "select count(*) from (select distinct sourceUrl from updatefiles)";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {

                }
                finally
                {
                    cn.Close();
                }
            }
            return count;
        }
        /// <summary>
        /// Counts distinct sources that still have at least one not-updated row. A source whose
        /// rows are all updating or updated is not counted.
        /// </summary>
        public static int getLeftUpdateFile()
        {
            int count = 0;
            string cmdStr = "select count(*) from (select distinct sourceUrl from updatefiles where status=" + cwsConfig.NOT_UPDATED + ")";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    count = (int)cmd.ExecuteScalar();
                }
                catch
                {

                }
                finally
                {
                    cn.Close();
                }
            }
            return count;
        }
        /// <summary>
        /// Marks every job row of this source as an invalid file. It then decrements the same
        /// counter and refreshes the same progress bar as finishUpdate, so either outcome removes
        /// one source from the remaining count.
        /// </summary>
        public static void setInvalidDownFile(string fURL)
        {
            string cmdStr = "update updatefiles set status=" + cwsConfig.INVALID_FILE + " where sourceUrl=?";
            OleDbConnection cn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand(cmdStr, cn);
            cmd.Parameters.AddWithValue("@sourceUrl", fURL);
            lock (Lock_db)
            {
                try
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cwsConfig.cwsLeftFileCount--;
                }
                catch
                {
                }
                finally
                {
                    cn.Close();
                }
            }
            cwsConfig.reflushProgressBarFile();
        }
    }
}
