// 替代 Jet OLE DB 提供程序（Microsoft.Jet.OLEDB.4.0）的桩。Mono 没有实现 System.Data.OleDb，Jet 是
// Windows 组件，本机无法取得。这里只有 dbAcc 调用的类型与成员，编译进程序代替 System.Data 中的同名类型，
// 实际工作交给 SQLite（Mono.Data.Sqlite），并按 Jet 的方式回答 dbAcc 中的 SQL。
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 语句执行失败（例如 url 重复）时抛出，包装 SQLite 的异常。
    /// </summary>
    public class OleDbException : Exception
    {
        /// <summary>
        /// In this stub the exception derives directly from Exception and has a public constructor,
        /// whereas the OleDbException in System.Data derives from DbException and has no public
        /// constructor, so a catch of DbException does not see these.
        /// </summary>
        public OleDbException(string message, Exception inner) : base(message, inner) { }

        internal static T run<T>(Func<T> work)
        {
            try { return work(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }
    }

    public class OleDbConnection
    {
        internal SqliteConnection inner;

        public OleDbConnection(string connectionString)
        {
            // data source 是 Windows 风格的路径，换成本机的分隔符；文件不存在时 Open 报错，与 Jet 相同。
            string path = Regex.Match(connectionString, "data source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            // Only the data source keyword is read here, and Provider and every other key are
            // ignored; the real class chooses its provider from the string.
            SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
            csb.DataSource = path.Replace('\\', Path.DirectorySeparatorChar);
            csb.FailIfMissing = true;
            inner = new SqliteConnection(csb.ToString());
        }

        public void Open()
        {
            OleDbException.run(() => { inner.Open(); return 0; });
        }

        public void Close()
        {
            inner.Close();
        }
    }

    public class OleDbCommand
    {
        internal SqliteCommand inner;
        public OleDbConnection Connection { get; private set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
            : this(new SqliteCommand(jetSql(cmdText), connection.inner))
        {
            Connection = connection;
        }

        internal OleDbCommand(SqliteCommand command)
        {
            inner = command;
            Parameters = new OleDbParameterCollection(command);
        }

        public int ExecuteNonQuery()
        {
            return OleDbException.run(() => inner.ExecuteNonQuery());
        }

        /// <summary>
        /// count(*) 在 Jet 中是 Int32，SQLite 返回 Int64。
        /// </summary>
        public object ExecuteScalar()
        {
            object r = OleDbException.run(() => inner.ExecuteScalar());
            // Every Int64 result is narrowed, not only count(*), and a value above int.MaxValue
            // makes Convert.ToInt32 throw OverflowException.
            return (r is long) ? (object)Convert.ToInt32(r) : r;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(OleDbException.run(() => inner.ExecuteReader()));
        }

        /// <summary>
        /// 把 Jet 的 SQL 改写为 SQLite 的：select top n 改为 limit n（子查询中加在它的括号内），
        /// datediff("s",a,b) 改为 b 与 a 相差的秒数，now 是本地时间。true/false 两者相同。
        /// </summary>
        static string jetSql(string sql)
        {
            sql = Regex.Replace(sql, "datediff\\(\"s\",(\\w+),(\\w+)\\)",
                m => "(" + seconds(m.Groups[2].Value) + "-" + seconds(m.Groups[1].Value) + ")", RegexOptions.IgnoreCase);
            Match top;
            // The real command passes SQL to the provider unchanged. Here "select top 5 id from t"
            // becomes "select id from t limit 5". In "x in (select top 5 id from t)" the scan
            // stops at the unmatched closing parenthesis, so limit 5 lands inside it.
            while ((top = Regex.Match(sql, "select\\s+top\\s+(\\d+)\\s+", RegexOptions.IgnoreCase)).Success)
            {
                int start = top.Index + top.Length, end = sql.Length, depth = 0;
                for (int i = start; i < sql.Length; i++)
                {
                    if (sql[i] == '(') depth++;
                    else if (sql[i] == ')' && depth-- == 0) { end = i; break; }
                }
                sql = sql.Substring(0, top.Index) + "select " + sql.Substring(start, end - start)
                    + " limit " + top.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        static string seconds(string arg)
        {
            return arg.Equals("now", StringComparison.OrdinalIgnoreCase)
                ? "strftime('%s','now','localtime')" : "strftime('%s'," + arg + ")";
        }
    }

    /// <summary>
    /// Jet 的参数按加入的顺序对应 SQL 中的 ?，名称不起作用。
    /// </summary>
    public class OleDbParameterCollection
    {
        SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        public void AddWithValue(string parameterName, object value)
        {
            SqliteParameter p = new SqliteParameter();
            p.Value = value;
            command.Parameters.Add(p);
        }
    }

    public class OleDbDataReader
    {
        SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            inner = reader;
        }

        public bool Read()
        {
            return inner.Read();
        }

        public object this[string name]
        {
            get { return inner[name]; }
        }

        public void Close()
        {
            inner.Close();
        }
    }

    public class OleDbDataAdapter
    {
        internal SqliteDataAdapter inner;
        public OleDbCommand SelectCommand { get; private set; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
            inner = new SqliteDataAdapter(SelectCommand.inner);
        }

        public OleDbCommand UpdateCommand
        {
            set { inner.UpdateCommand = value.inner; }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return OleDbException.run(() => inner.Fill(dataSet, srcTable));
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return OleDbException.run(() => inner.Update(dataSet, srcTable));
        }
    }

    /// <summary>
    /// 为数据适配器生成写回改动行的语句，表须有主键。
    /// </summary>
    public class OleDbCommandBuilder
    {
        SqliteCommandBuilder inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.inner);
        }

        public OleDbCommand GetUpdateCommand()
        {
            return new OleDbCommand(OleDbException.run(() => inner.GetUpdateCommand()));
        }
    }
}
