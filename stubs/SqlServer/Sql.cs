// Stands in for SQL Server: the databases (one SQLite file each) and the little T-SQL -> SQLite
// translation that this project's SQL needs, plus running statements and typing their results.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>Column kinds sent to the client: INTN(4), INTN(8), FLTN(8), NVARCHAR, DATETIMEN, BITN.</summary>
enum Kind { Int, BigInt, Float, Text, Date, Bit }

/// <summary>One statement's outcome: a result set (Names != null) or a row count (Affected, -1 for none).</summary>
class Result
{
    public string[] Names;
    public Kind[] Kinds;
    public List<object[]> Rows;
    public long Affected = -1;
    public ushort Command; // DONE CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
}

/// <summary>The data folder: master plus one NAME.db SQLite file per database.</summary>
class Databases
{
    public readonly string Folder;

    public Databases(string folder)
    {
        Folder = Path.GetFullPath(folder);
        Directory.CreateDirectory(Folder);
        Create("master");
    }

    public List<string> Names() =>
        Directory.GetFiles(Folder, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();

    /// <summary>The stored spelling of a database name (names compare without regard to case), or null.</summary>
    public string Find(string name) => Names().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));

    public string Create(string name)
    {
        if (!Regex.IsMatch(name, @"^[\w\-]+$")) throw new ArgumentException($"Invalid database name '{name}'.");
        lock (this)
        {
            var found = Find(name);
            if (found != null) return found;
            using (var c = Open(name)) { using var cmd = c.CreateCommand(); cmd.CommandText = "PRAGMA user_version = 1"; cmd.ExecuteNonQuery(); }
            return name;
        }
    }

    public SqliteConnection Open(string name)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(Folder, name + ".db"), DefaultTimeout = 30 }.ToString());
        c.Open();
        return c;
    }

    /// <summary>Runs a .sql file into a database (made when missing): batches split on GO lines, statements on ';'.</summary>
    public int RunScript(string db, string text)
    {
        db = Create(db);
        int n = 0;
        using var c = Open(db);
        foreach (var batch in Regex.Split(text, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            foreach (var stmt in Sql.Statements(batch)) { Sql.Run(c, stmt, null, this); n++; }
        return n;
    }
}

static class Sql
{
    const RegexOptions I = RegexOptions.IgnoreCase;
    static readonly Regex Placeholder = new("\u0001(\\d+)\u0002");

    /// <summary>Translates a T-SQL batch and splits it into SQLite statements.</summary>
    public static List<string> Statements(string tsql)
    {
        // Mask string literals and [names] (comments are dropped) so that the rewrites below
        // and the split on ';' only see SQL text.
        var parts = new List<string>();
        var m = new StringBuilder();
        for (int i = 0; i < tsql.Length;)
        {
            char c = tsql[i], next = i + 1 < tsql.Length ? tsql[i + 1] : '\0';
            int end;
            if (c == '\'')
            {
                end = i + 1;
                while (end < tsql.Length && !(tsql[end] == '\'' && (end + 1 >= tsql.Length || tsql[end + 1] != '\''))) end += tsql[end] == '\'' ? 2 : 1;
                end = Math.Min(end + 1, tsql.Length);
            }
            else if (c == '[') { end = tsql.IndexOf(']', i); end = end < 0 ? tsql.Length : end + 1; }
            else if (c == '-' && next == '-') { end = tsql.IndexOf('\n', i); i = end < 0 ? tsql.Length : end; m.Append(' '); continue; }
            else if (c == '/' && next == '*') { end = tsql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = end < 0 ? tsql.Length : end + 2; m.Append(' '); continue; }
            else { m.Append(c); i++; continue; }
            m.Append('\u0001').Append(parts.Count).Append('\u0002');
            parts.Add(tsql[i..end]);
            i = end;
        }
        string s = m.ToString();

        s = Regex.Replace(s, @"\s*\bWITH\s*\(\s*NOLOCK\s*\)", "", I);
        s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", I);
        s = Regex.Replace(s, @"\b(BIG)?INT(EGER)?\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?\s+PRIMARY\s+KEY(\s+CLUSTERED)?",
            "INTEGER PRIMARY KEY AUTOINCREMENT", I);
        s = ConvertDate(s);
        // '+' next to a string literal is string concatenation.
        s = Regex.Replace(s, "(?<=\u0001(\\d+)\u0002\\s*)\\+|\\+(?=\\s*\u0001(\\d+)\u0002)",
            x => parts[int.Parse(x.Groups[1].Success ? x.Groups[1].Value : x.Groups[2].Value)][0] == '\'' ? "||" : "+");

        return s.Split(';')
            .Select(p => Placeholder.Replace(p, x => parts[int.Parse(x.Groups[1].Value)]).Trim())
            .Where(p => p.Length > 0).ToList();
    }

    /// <summary>CONVERT(DATE, x) -> datetime(date(x)): the day at 00:00:00, as DATETIME text is stored.</summary>
    static string ConvertDate(string s)
    {
        var re = new Regex(@"\bCONVERT\s*\(\s*DATE\s*,", I);
        for (var x = re.Match(s); x.Success; x = re.Match(s))
        {
            int depth = 1, j = x.Index + x.Length;
            for (; j < s.Length && depth > 0; j++) depth += s[j] == '(' ? 1 : s[j] == ')' ? -1 : 0;
            string inner = s[(x.Index + x.Length)..(j - 1)];
            s = s[..x.Index] + "datetime(date(" + inner.Trim() + "))" + s[j..];
        }
        return s;
    }

    public static string DateText(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    /// <summary>Runs one translated statement. Throws on errors (SqliteException and others).</summary>
    public static Result Run(SqliteConnection c, string stmt, Dictionary<string, object> pars, Databases dbs)
    {
        var create = Regex.Match(stmt, @"^CREATE\s+DATABASE\s+\[?([^\]\s]+)\]?$", I);
        if (create.Success)
        {
            if (dbs.Find(create.Groups[1].Value) != null) throw new InvalidOperationException($"Database '{create.Groups[1].Value}' already exists. Choose a different database name.");
            dbs.Create(create.Groups[1].Value);
            return new Result();
        }
        if (Regex.IsMatch(stmt, @"\bsys\s*\.\s*databases\b", I)) FillSysDatabases(c, dbs);

        using var cmd = c.CreateCommand();
        cmd.CommandText = stmt;
        if (pars != null)
            foreach (var (name, v) in pars)
                cmd.Parameters.AddWithValue(name, v switch
                {
                    null => DBNull.Value,
                    DateTime d => DateText(d),
                    bool b => b ? 1L : 0L,
                    decimal m => (double)m,
                    Guid g => g.ToString(),
                    _ => v,
                });

        string verb = Regex.Match(stmt, @"^\w+").Value.ToUpperInvariant();
        var res = new Result
        {
            Command = verb switch { "SELECT" => (ushort)0xC1, "INSERT" => (ushort)0xC3, "DELETE" => (ushort)0xC4, "UPDATE" => (ushort)0xC5, _ => (ushort)0 }
        };
        using var r = cmd.ExecuteReader();
        if (r.FieldCount == 0)
        {
            if (res.Command >= 0xC3) res.Affected = r.RecordsAffected;
            return res;
        }
        int n = r.FieldCount;
        res.Names = new string[n];
        var decl = new string[n];
        for (int i = 0; i < n; i++)
        {
            res.Names[i] = r.GetName(i);
            try { decl[i] = r.GetDataTypeName(i).ToUpperInvariant(); } catch (InvalidOperationException) { decl[i] = ""; }
        }
        res.Rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            res.Rows.Add(row);
        }
        res.Affected = res.Rows.Count;
        res.Kinds = new Kind[n];
        for (int i = 0; i < n; i++) res.Kinds[i] = Type(decl[i], res.Rows, i);
        return res;
    }

    static void FillSysDatabases(SqliteConnection c, Databases dbs)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT 1 FROM pragma_database_list WHERE name = 'sys'";
        if (cmd.ExecuteScalar() == null)
        {
            cmd.CommandText = "ATTACH DATABASE ':memory:' AS sys; CREATE TABLE sys.databases (name NVARCHAR(128), database_id INT)";
            cmd.ExecuteNonQuery();
        }
        cmd.CommandText = "DELETE FROM sys.databases";
        cmd.ExecuteNonQuery();
        cmd.CommandText = "INSERT INTO sys.databases VALUES (@n, @i)";
        var names = dbs.Names();
        names.Remove("master");
        names.Insert(0, "master");
        for (int i = 0; i < names.Count; i++)
        {
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@n", names[i]);
            cmd.Parameters.AddWithValue("@i", i + 1);
            cmd.ExecuteNonQuery();
        }
    }

    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm" };

    /// <summary>
    /// A column's kind from its declared type, kept only when every value fits it; otherwise (and
    /// for expressions) from the values: integers -> INT (BIGINT past 32 bits), numbers -> FLOAT,
    /// anything else or no value at all -> NVARCHAR. Values are converted in place.
    /// </summary>
    static Kind Type(string decl, List<object[]> rows, int i)
    {
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        bool allLong = vals.All(v => v is long), allNum = vals.All(v => v is long || v is double);
        bool fits32 = vals.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue);
        Kind k;
        if (decl.Contains("INT") && allLong) k = decl.Contains("BIGINT") || !fits32 ? Kind.BigInt : Kind.Int;
        else if (decl == "BIT" && vals.All(v => v is long l && (l == 0 || l == 1))) k = Kind.Bit;
        else if ((decl.Contains("DATE") || decl.Contains("TIME")) && vals.All(v => v is string t && DateTime.TryParseExact(t, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))) k = Kind.Date;
        else if (Regex.IsMatch(decl, "REAL|FLOA|DOUB|DEC|NUM|MONEY") && allNum) k = Kind.Float;
        else if (Regex.IsMatch(decl, "CHAR|TEXT|CLOB")) k = Kind.Text;
        else if (vals.Count > 0 && allLong) k = fits32 ? Kind.Int : Kind.BigInt;
        else if (vals.Count > 0 && allNum) k = Kind.Float;
        else k = Kind.Text;

        foreach (var row in rows)
        {
            var v = row[i];
            if (v == null) continue;
            row[i] = k switch
            {
                Kind.Int => (object)(int)(long)v,
                Kind.BigInt => (long)v,
                Kind.Bit => (long)v != 0,
                Kind.Float => Convert.ToDouble(v, CultureInfo.InvariantCulture),
                Kind.Date => DateTime.ParseExact((string)v, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None),
                _ => v is byte[] b ? Convert.ToHexString(b) : Convert.ToString(v, CultureInfo.InvariantCulture),
            };
        }
        return k;
    }
}
