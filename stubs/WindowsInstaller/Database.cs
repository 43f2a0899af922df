// A stand-in, written for this project, for Windows Installer databases (Microsoft.WindowsInstaller):
// the members that PatchExec calls, on a plain text file that a run can read back.
// The file has a section "[SummaryInformation]" of "Name=Value" lines and a section "[Table]" for
// each table: a line of its column names, then one line a row, fields separated by tabs; a field
// set from a Stream holds the stream's bytes in base64.
// SQL: INSERT INTO `T` (`A`, ...) VALUES (?, ...); DELETE FROM `T` WHERE `A` = ?;
// SELECT `A` FROM `T` [WHERE `B` = 'v' [AND ...]]. A table is made by its first INSERT.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.WindowsInstaller
{
    [Flags]
    public enum DatabaseOpenMode
    {
        ReadOnly = 0,
        Direct = 2,
        CreateDirect = 4,
        Patchfile = 32
    }

    public class Database : IDisposable
    {
        static readonly string[] SummaryNames = { "RevisionNumber", "Template", "LastSavedBy", "WordCount" };

        readonly string path;
        readonly DatabaseOpenMode mode;
        readonly ArrayList tableNames = new ArrayList();
        readonly Hashtable tables = new Hashtable(); // name -> ArrayList of string[]: the columns, then the rows
        internal readonly Hashtable Summary = new Hashtable();

        internal Database(string path, DatabaseOpenMode mode)
        {
            this.path = path;
            this.mode = mode;
            if((mode & DatabaseOpenMode.CreateDirect) == 0)
                Load();
        }

        /// <summary>
        /// The updateCount argument is ignored here, while Windows Installer uses it as the most
        /// properties the summary information may update.
        /// </summary>
        public SummaryInfo SummaryInformation(int updateCount)
        {
            return new SummaryInfo(this, false);
        }

        public void Execute(string sql, Record record)
        {
            Match insert = Regex.Match(sql, @"^\s*INSERT INTO `(\w+)` \((.*)\) VALUES \((.*)\)\s*$");
            // Only these INSERT and DELETE shapes run here. A DELETE on a table that was never
            // inserted into does nothing, while Windows Installer reports an error for a table
            // that does not exist.
            Match delete = Regex.Match(sql, @"^\s*DELETE FROM `(\w+)` WHERE `(\w+)` = \?\s*$");
            if(insert.Success)
            {
                string[] columns = Names(insert.Groups[2].Value);
                string table = insert.Groups[1].Value;
                // Here a table comes into being with its first INSERT, while Windows Installer
                // needs the table to exist already and fails otherwise.
                if(tables[table] == null)
                {
                    tableNames.Add(table);
                    tables[table] = new ArrayList(new object[] { columns });
                }
                string[] row = new string[columns.Length];
                for(int i = 0; i < row.Length; i++)
                    row[i] = FieldText(record[i + 1]);
                ((ArrayList)tables[table]).Add(row);
            }
            else if(delete.Success && tables[delete.Groups[1].Value] != null)
            {
                ArrayList rows = (ArrayList)tables[delete.Groups[1].Value];
                int column = Array.IndexOf((string[])rows[0], delete.Groups[2].Value);
                for(int i = rows.Count - 1; i > 0; i--)
                    if(((string[])rows[i])[column] == FieldText(record[1]))
                        rows.RemoveAt(i);
            }
            else if(!delete.Success)
                throw new NotSupportedException("The stand-in does not run this SQL: " + sql);
        }

        /// <summary>The first field of the first row selected, or null.</summary>
        public object ExecuteScalar(string sql)
        {
            Match select = Regex.Match(sql, @"^\s*SELECT `(\w+)` FROM `(\w+)`(?: WHERE (.+))?\s*$");
            if(!select.Success)
                throw new NotSupportedException("The stand-in does not run this SQL: " + sql);
            ArrayList rows = (ArrayList)tables[select.Groups[2].Value];
            if(rows == null)
                return null;
            int column = Array.IndexOf((string[])rows[0], select.Groups[1].Value);
            for(int i = 1; i < rows.Count; i++)
                if(Matches((string[])rows[0], (string[])rows[i], select.Groups[3].Value))
                    return ((string[])rows[i])[column];
            return null;
        }

        /// <summary>Whether a row of the table meets the query, a WHERE condition such as `Property` = 'Name'.</summary>
        public bool RowExists(string table, string query)
        {
            ArrayList rows = (ArrayList)tables[table];
            for(int i = 1; rows != null && i < rows.Count; i++)
                if(Matches((string[])rows[0], (string[])rows[i], query))
                    return true;
            return false;
        }

        public void Commit()
        {
            if(mode != DatabaseOpenMode.ReadOnly)
                Save();
        }

        /// <summary>
        /// This does nothing here, while the library's Dispose closes the database handle.
        /// </summary>
        public void Dispose()
        {
        }

        internal void Save()
        {
            StringBuilder text = new StringBuilder();
            text.Append("[SummaryInformation]\n");
            foreach(string name in SummaryNames)
                if(Summary[name] != null)
                    text.Append(name).Append('=').Append(Summary[name]).Append('\n');
            foreach(string table in tableNames)
            {
                text.Append('[').Append(table).Append("]\n");
                foreach(string[] row in (ArrayList)tables[table])
                    text.Append(string.Join("\t", row)).Append('\n');
            }
            File.WriteAllText(path, text.ToString());
        }

        void Load()
        {
            ArrayList rows = null;
            foreach(string line in File.ReadAllLines(path))
            {
                Match section = Regex.Match(line, @"^\[(.+)\]$");
                if(section.Success)
                {
                    rows = section.Groups[1].Value == "SummaryInformation" ? null : new ArrayList();
                    if(rows != null)
                    {
                        tableNames.Add(section.Groups[1].Value);
                        tables[section.Groups[1].Value] = rows;
                    }
                }
                else if(rows != null && line.Length > 0)
                    rows.Add(line.Split('\t'));
                else if(line.IndexOf('=') > 0)
                    Summary[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
        }

        static string[] Names(string list)
        {
            MatchCollection names = Regex.Matches(list, @"`(\w+)`");
            string[] result = new string[names.Count];
            for(int i = 0; i < result.Length; i++)
                result[i] = names[i].Groups[1].Value;
            return result;
        }

        static bool Matches(string[] columns, string[] row, string condition)
        {
            foreach(Match term in Regex.Matches(condition ?? "", @"`(\w+)`\s*=\s*'([^']*)'"))
            {
                int column = Array.IndexOf(columns, term.Groups[1].Value);
                if(column < 0 || row[column] != term.Groups[2].Value)
                    return false;
            }
            return true;
        }

        static string FieldText(object value)
        {
            Stream stream = value as Stream;
            if(stream == null)
                return value == null ? "" : value.ToString();
            MemoryStream bytes = new MemoryStream();
            stream.CopyTo(bytes);
            return Convert.ToBase64String(bytes.ToArray());
        }
    }

    public class SummaryInfo : IDisposable
    {
        readonly Database database;
        readonly bool toFile;

        internal SummaryInfo(Database database, bool toFile)
        {
            this.database = database;
            this.toFile = toFile;
            RevisionNumber = (string)database.Summary["RevisionNumber"];
            Template = (string)database.Summary["Template"];
            LastSavedBy = (string)database.Summary["LastSavedBy"];
            WordCount = database.Summary["WordCount"] == null ? 0 : int.Parse((string)database.Summary["WordCount"]);
        }

        public string RevisionNumber { get; set; }
        public string Template { get; set; }
        public string LastSavedBy { get; set; }
        public int WordCount { get; set; }

        /// <summary>Keeps the values in the database; one opened from a file name is written back at once.</summary>
        public void Persist()
        {
            database.Summary["RevisionNumber"] = RevisionNumber;
            database.Summary["Template"] = Template;
            database.Summary["LastSavedBy"] = LastSavedBy;
            database.Summary["WordCount"] = WordCount.ToString();
            if(toFile)
                database.Save();
        }

        /// <summary>
        /// This does nothing here, while the library releases the summary information handle.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class Record : IDisposable
    {
        readonly object[] fields;

        public Record(int fieldCount)
        {
            fields = new object[fieldCount + 1];
        }

        /// <summary>Field 0 is the template for ToString; the others hold strings or streams.</summary>
        public object this[int field]
        {
            get { return fields[field]; }
            set { fields[field] = value; }
        }

        /// <summary>The template with each [n] replaced by field n.</summary>
        public override string ToString()
        {
            return Regex.Replace(fields[0] as string ?? "", @"\[(\d+)\]", delegate(Match m)
            {
                int field = int.Parse(m.Groups[1].Value);
                return field < fields.Length && fields[field] != null ? fields[field].ToString() : "";
            });
        }

        /// <summary>
        /// This does nothing here, while the library releases the record handle.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
