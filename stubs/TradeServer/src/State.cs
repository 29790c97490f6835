// STAND-IN state of the trading-server stand-in (see Server.cs).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TradeServer
{
    /// <summary>One record: column (wire tag) to value; a missing column reads "".</summary>
    public class Row : Dictionary<string, string>
    {
        public new string this[string key]
        {
            get { string value; return TryGetValue(key, out value) ? value : ""; }
            set { base[key] = value; }
        }

        public Row Copy()
        {
            Row row = new Row();
            foreach (KeyValuePair<string, string> pair in this) row[pair.Key] = pair.Value;
            return row;
        }

        /// <summary>A new row with only the given columns, in that order.</summary>
        public Row Pick(params string[] columns)
        {
            Row row = new Row();
            foreach (string column in columns) row[column] = this[column];
            return row;
        }

        /// <summary>The column as a number (0 when it is not one).</summary>
        public long Long(string column)
        {
            long value;
            return long.TryParse(this[column], NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>The column as a number (0 when it is not one).</summary>
        public double Double(string column)
        {
            double value;
            return double.TryParse(this[column], NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }

    public class Session
    {
        public long Id { get; set; }
        public string UserId { get; set; }
        public Row User { get; set; }
    }

    /// <summary>The in-memory tables and sessions, seeded from an XML file (&lt;Seed&gt;&lt;Include file=""/&gt;&lt;Table name=""&gt;&lt;Row col=""/&gt;).</summary>
    public class State
    {
        private readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>();
        private readonly Dictionary<long, Session> sessions = new Dictionary<long, Session>();
        private readonly Dictionary<string, long> ids = new Dictionary<string, long>();

        public readonly object Sync = new object();

        public List<Row> Users
        {
            get { return Table("User"); }
        }

        public static State Load(string file)
        {
            State state = new State();
            state.Read(Path.GetFullPath(file));
            return state;
        }

        private void Read(string file)
        {
            XElement seed = XElement.Load(file);
            foreach (XElement include in seed.Elements("Include"))
            {
                string included = Path.Combine(Path.GetDirectoryName(file), (string)include.Attribute("file"));
                if (File.Exists(included)) Read(included);
            }
            foreach (XElement table in seed.Elements("Table"))
            {
                List<Row> rows = Table((string)table.Attribute("name"));
                foreach (XElement element in table.Elements("Row"))
                {
                    Row row = new Row();
                    foreach (XAttribute attribute in element.Attributes()) row[attribute.Name.LocalName] = attribute.Value;
                    rows.Add(row);
                }
            }
        }

        public List<Row> Table(string name)
        {
            List<Row> rows;
            if (!tables.TryGetValue(name, out rows))
            {
                tables[name] = rows = new List<Row>();
            }
            return rows;
        }

        /// <summary>A new id for the named sequence, starting at 100001.</summary>
        public long NextId(string name)
        {
            long id;
            ids.TryGetValue(name, out id);
            ids[name] = id = (id == 0 ? 100001 : id + 1);
            return id;
        }

        public Session OpenSession(Row user)
        {
            Session session = new Session { Id = NextId("Session"), UserId = user["U"], User = user };
            sessions[session.Id] = session;
            return session;
        }

        public void CloseSession(long id)
        {
            sessions.Remove(id);
        }

        public Session FindSession(long id)
        {
            Session session;
            return sessions.TryGetValue(id, out session) ? session : null;
        }

        /// <summary>The session when it is open and belongs to the user, else null.</summary>
        public Session CheckSession(string user, long si)
        {
            Session session = FindSession(si);
            return session != null && session.UserId == user ? session : null;
        }
    }
}
