// STAND-IN request and reply helpers of the trading-server stand-in (see Server.cs).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UtilCommon.IO;

namespace TradeServer
{
    public class Request
    {
        public Request(string name, IEnumerable<XElement> tags, State state)
        {
            Name = name;
            State = state;
            Tags = new Row();
            foreach (XElement tag in tags) Tags[tag.Name.LocalName] = tag.Value;
        }

        public string Name { get; private set; }
        public Row Tags { get; private set; }
        public State State { get; private set; }
        public Session Session { get; private set; }

        public string UserId
        {
            get { return Session == null ? this["U"] : Session.UserId; }
        }

        public string this[string tag]
        {
            get { return Tags[tag] ?? ""; }
        }

        public long Long(string tag)
        {
            return Tags.Long(tag);
        }

        public double Double(string tag)
        {
            return Tags.Double(tag);
        }

        /// <summary>The rows of the table that belong to the user (column U).</summary>
        public IEnumerable<Row> Mine(string table)
        {
            return State.Table(table).Where(row => row["U"] == UserId);
        }

        /// <summary>True when every given request tag is empty or equals the row's column of the same name.</summary>
        public bool Matches(Row row, params string[] tags)
        {
            return tags.All(t => this[t] == "" || this[t] == row[t]);
        }

        /// <summary>Null when SI names an open session of the user U (when U is sent), else the refusal text.</summary>
        internal string CheckSession()
        {
            Session = State.FindSession(Long("SI"));
            if (Session == null || (this["U"] != "" && this["U"] != Session.UserId))
            {
                Session = null;
                return "会话无效";
            }
            return null;
        }
    }

    public class BinaryRequest
    {
        public BinaryRequest(InputStreamConvert input, OutputStreamConvert output, State state)
        {
            In = input;
            Out = output;
            State = state;
        }

        public InputStreamConvert In { get; private set; }
        public OutputStreamConvert Out { get; private set; }
        public State State { get; private set; }
    }

    public static class Reply
    {
        public static XElement Tag(string name, object value)
        {
            return new XElement(name, value == null ? "" : value.ToString());
        }

        public static XElement Ok(params object[] extra)
        {
            return new XElement("RESULT", Tag("RETCODE", 0), Tag("MESSAGE", ""), extra);
        }

        /// <summary>RESULT with the given columns of the row as tags.</summary>
        public static XElement Fields(Row row, params string[] columns)
        {
            return Ok(columns.Select(c => Tag(c, row[c])));
        }

        public static XElement Error(long code, string message)
        {
            return new XElement("RESULT", Tag("RETCODE", code), Tag("MESSAGE", message));
        }

        public static XElement Rec(Row row, params string[] columns)
        {
            return new XElement("REC", (columns.Length == 0 ? row.Keys.ToArray() : columns).Select(c => Tag(c, row[c])));
        }

        public static XElement[] List(IEnumerable<Row> rows, params XElement[] resultExtra)
        {
            return new[] { Ok(resultExtra), new XElement("RESULTLIST", rows.Select(r => Rec(r))) };
        }

        /// <summary>RESULT and the rows, each with only the given columns.</summary>
        public static XElement[] Pick(IEnumerable<Row> rows, params string[] columns)
        {
            return List(rows.Select(row => row.Pick(columns)));
        }

        /// <summary>RESULT with the total under totalTag, and one page of rows (pageNo from 1; pageSize &lt;= 0 = all).</summary>
        public static XElement[] Page(IEnumerable<Row> rows, long pageNo, long pageSize, string totalTag = "TTLREC", params string[] columns)
        {
            List<Row> all = rows.ToList();
            IEnumerable<Row> page = pageSize <= 0 ? all : all.Skip((int)((System.Math.Max(pageNo, 1) - 1) * pageSize)).Take((int)pageSize);
            return new[] { Ok(Tag(totalTag, all.Count)), new XElement("RESULTLIST", page.Select(r => Rec(r, columns))) };
        }
    }
}
