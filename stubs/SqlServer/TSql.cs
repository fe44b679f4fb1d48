// Stand-in for Microsoft SQL Server: the T-SQL to SQLite translation (TDS 7.4 server side over SQLite).
// A tokenizer-level rewriter, not a parser: it splits batches into statements and rewrites the little that SQLite lacks.
using System.Text;

namespace SqlServerStandIn;

enum Tk { Word, Str, Num, Var, Sym }

/// <summary>A token; Space tells whether white space or a comment stood before it.</summary>
readonly record struct Token(Tk Kind, string Text, bool Space = true)
{
    public string Upper => Text.ToUpperInvariant();
    public bool Is(string s) => string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
}

static class TSql
{
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "CREATE", "ALTER", "DROP", "IF", "BEGIN",
        "COMMIT", "ROLLBACK", "PRINT", "EXEC", "EXECUTE", "TRUNCATE", "USE", "RETURN", "WHILE", "SAVE",
    };
    static readonly HashSet<string> TextTypes = new(StringComparer.OrdinalIgnoreCase)
        { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };
    static readonly HashSet<string> CastToText = new(StringComparer.OrdinalIgnoreCase)
        { "datetime", "datetime2", "date", "smalldatetime", "time", "uniqueidentifier" };

    public static List<Token> Tokenize(string sql)
    {
        var list = new List<Token>();
        bool space = false;
        for (int i = 0; i < sql.Length;)
        {
            char c = sql[i], n = i + 1 < sql.Length ? sql[i + 1] : '\0';
            if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
            if (c == '-' && n == '-') { i = sql.IndexOf('\n', i) is var e and >= 0 ? e : sql.Length; space = true; continue; }
            if (c == '/' && n == '*') { i = sql.IndexOf("*/", i + 2) is var e and >= 0 ? e + 2 : sql.Length; space = true; continue; }
            int start = i;
            Tk kind;
            if (c == '\'' || (c is 'N' or 'n' && n == '\''))
            {
                if (c != '\'') start = ++i;                                 // N'..' is just '..' to SQLite
                for (i++; i < sql.Length && !(sql[i] == '\'' && (i + 1 >= sql.Length || sql[i + 1] != '\'')); i++)
                    if (sql[i] == '\'') i++;
                i++;
                kind = Tk.Str;
            }
            else if (c is '[' or '"')
            {
                char close = c == '[' ? ']' : '"';
                for (i++; i < sql.Length && !(sql[i] == close && (i + 1 >= sql.Length || sql[i + 1] != close)); i++)
                    if (sql[i] == close) i++;
                i++;
                kind = Tk.Word;
            }
            else if (c == '0' && n is 'x' or 'X')                           // binary literal 0x.. is X'..' to SQLite
            {
                for (i += 2; i < sql.Length && Uri.IsHexDigit(sql[i]); i++) { }
                list.Add(new Token(Tk.Num, $"X'{sql[(start + 2)..i]}'", space));
                space = false;
                continue;
            }
            else if (char.IsDigit(c) || c == '.' && char.IsDigit(n))
            {
                while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < sql.Length && sql[i] is 'e' or 'E')
                    for (i++; i < sql.Length && (char.IsDigit(sql[i]) || sql[i] is '+' or '-'); i++) { }
                kind = Tk.Num;
            }
            else if (char.IsLetter(c) || c is '_' or '#' or '@')
            {
                for (i++; i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '#' or '@' or '$'); i++) { }
                kind = c == '@' ? Tk.Var : Tk.Word;
            }
            else
            {
                i += n == '=' && c is '<' or '>' or '!' or '+' or '-' or '*' or '/' || c == '<' && n == '>' || c == '|' && n == '|' ? 2 : 1;
                kind = Tk.Sym;
            }
            list.Add(new Token(kind, sql[start..Math.Min(i, sql.Length)], space));
            space = false;
        }
        return list;
    }

    /// <summary>Splits a batch into statements: at semicolons, and where a statement keyword starts a new one.</summary>
    public static List<List<Token>> Split(List<Token> tokens)
    {
        var all = new List<List<Token>>();
        var cur = new List<Token>();
        int depth = 0;
        foreach (var t in tokens)
        {
            if (t.Text == "(") depth++;
            if (t.Text == ")") depth--;
            if (depth == 0 && t.Text == ";" || depth == 0 && t.Kind == Tk.Word && Starters.Contains(t.Text) && cur.Count > 0 && !Continues(cur, t))
            {
                if (cur.Count > 0) all.Add(cur);
                cur = [];
                if (t.Text == ";") continue;
            }
            cur.Add(t);
        }
        if (cur.Count > 0) all.Add(cur);
        return all;
    }

    /// <summary>Whether a statement keyword belongs to the statement so far (INSERT .. SELECT, UPDATE .. SET, ON DELETE ..).</summary>
    static bool Continues(List<Token> cur, Token t)
    {
        string first = cur[0].Upper, prev = cur[^1].Upper, prev2 = cur.Count > 1 ? cur[^2].Upper : "";
        return t.Upper switch
        {
            "SELECT" => prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" or "AS"
                        || first == "INSERT" && !cur.Any(x => x.Is("VALUES") || x.Is("SELECT")),
            "DELETE" or "UPDATE" => prev == "ON",
            "SET" => prev2 == "ON" && prev is "DELETE" or "UPDATE" || first == "UPDATE" && !cur.Any(x => x.Is("SET")),
            "IF" => prev is "TABLE" or "VIEW" or "INDEX" or "TRIGGER",
            "DROP" => first == "ALTER",
            _ => false,
        };
    }

    /// <summary>Index of the parenthesis closing the one at <paramref name="open"/>.</summary>
    public static int Match(List<Token> s, int open)
    {
        int depth = 0;
        for (int i = open; i < s.Count; i++)
        {
            if (s[i].Text == "(") depth++;
            else if (s[i].Text == ")" && --depth == 0) return i;
        }
        throw new SqlError(102, "Incorrect syntax: unbalanced parentheses.");
    }

    /// <summary>Splits at the commas outside parentheses.</summary>
    public static List<List<Token>> Commas(IEnumerable<Token> s)
    {
        var all = new List<List<Token>> { new() };
        int depth = 0;
        foreach (var t in s)
        {
            if (t.Text == "(") depth++;
            if (t.Text == ")") depth--;
            if (depth == 0 && t.Text == ",") all.Add([]); else all[^1].Add(t);
        }
        return all;
    }

    public static string Join(IEnumerable<Token> s)
    {
        var sb = new StringBuilder();
        foreach (var t in s)
        {
            if (sb.Length > 0 && (t.Space || IsWordChar(sb[^1]) && IsWordChar(t.Text[0]))) sb.Append(' ');
            sb.Append(t.Text);
        }
        return sb.ToString();
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '@' or '[' or ']' or '\'' or '"';
    }

    static Token W(string text) => new(Tk.Word, text);

    /// <summary>Rewrites one statement for SQLite; sysVar gives the value of @@ROWCOUNT and the like, vars the variables' values.</summary>
    public static string Translate(List<Token> stmt, Func<string, string> sysVar, IReadOnlyDictionary<string, object> vars)
    {
        bool IsText(Token x) => x.Kind == Tk.Str || x.Kind == Tk.Var && vars.TryGetValue(x.Text, out var v) && v is string;
        var s = new List<Token>(stmt);
        var o = new List<Token>();
        var limits = new Stack<(int Depth, List<Token> Expr)>();
        int depth = 0;
        for (int i = 0; i < s.Count; i++)
        {
            var t = s[i];
            string u = t.Upper;
            Token Next(int k) => i + k < s.Count ? s[i + k] : new Token(Tk.Sym, "");
            if (u is "DBO" or "[DBO]" && Next(1).Text == "." || u is "COLLATE" or "TEXTIMAGE_ON"
                || u == "ON" && Next(1).Upper is "PRIMARY" or "[PRIMARY]" && !Next(2).Is("KEY"))
                i++;                                                        // dbo. prefix, COLLATE x, ON [PRIMARY]
            else if (u is "CLUSTERED" or "NONCLUSTERED") { }
            else if (u == "WITH" && Next(1).Text == "(") i = Match(s, i + 1); // table hints, index options
            else if (t.Text == "(" && Next(1).Is("MAX") && Next(2).Text == ")") i += 2;
            else if (t.Text == "+" && (o.Count > 0 && IsText(o[^1]) || IsText(Next(1))))
                o.Add(t with { Text = "||" });                              // string concatenation next to a string
            else if (u == "ISNULL" && Next(1).Text == "(") o.Add(t with { Text = "IFNULL" });
            else if (u == "SCOPE_IDENTITY") o.Add(t with { Text = "last_insert_rowid" });
            else if (u == "@@IDENTITY") o.AddRange([t with { Text = "last_insert_rowid" }, new(Tk.Sym, "(", false), new(Tk.Sym, ")", false)]);
            else if (u.StartsWith("@@")) o.Add(new Token(Tk.Num, sysVar(u), t.Space));
            else if (i == 0 && (u is "DELETE" && !Next(1).Is("FROM") || u is "INSERT" && !Next(1).Is("INTO")))
                o.AddRange([t, W(u == "DELETE" ? "FROM" : "INTO")]);
            else if (u is "DATEADD" or "DATEDIFF" && Next(1).Text == "(" && Next(2).Kind == Tk.Word)
            {
                o.Add(t);
                s[i + 2] = new Token(Tk.Str, $"'{Next(2).Text.ToLowerInvariant()}'");  // the date part is a word in T-SQL
            }
            else if (u == "CONVERT" && Next(1).Text == "(")                 // CONVERT(type, x [, style]) -> CAST(x AS type)
            {
                int end = Match(s, i + 1);
                var args = Commas(s.Skip(i + 2).Take(end - i - 2));
                s.RemoveRange(i, end - i + 1);
                // A third, style argument is dropped, so CONVERT with a style gives the plain CAST
                // form, unlike SQL Server, which formats dates and numbers by that style.
                s.InsertRange(i, [W("CAST"), new(Tk.Sym, "(", false), .. args[1], W("AS"), .. args[0], new(Tk.Sym, ")", false)]);
                i--;
            }
            else if (CastToText.Contains(t.Text.Trim('[', ']')) && o.Count > 0 && o[^1].Is("AS") && Next(1).Text is ")" or "(")
            {
                o.Add(t with { Text = "TEXT" });                            // dates are text in SQLite
                if (Next(1).Text == "(") i = Match(s, i + 1);
            }
            else if (u == "SELECT" && (Next(1).Is("TOP") || Next(1).Upper is "DISTINCT" or "ALL" && Next(2).Is("TOP")))
            {
                o.Add(t);
                if (!Next(1).Is("TOP")) o.Add(s[++i]);
                int end = Next(2).Text == "(" ? Match(s, i + 2) : i + 2;    // TOP (n) / TOP n -> LIMIT n at the end of this SELECT
                limits.Push((depth, s.GetRange(i + 2, end - i - 1)));
                i = end;
                // TOP n PERCENT is refused here, unlike SQL Server, which returns that share of
                // the rows.
                if (Next(1).Is("PERCENT")) throw new SqlError(102, "TOP .. PERCENT is not supported by the stand-in.");
            }
            else
            {
                if (t.Text == ")" && limits.Count > 0 && limits.Peek().Depth == depth)
                    o.AddRange([W("LIMIT"), .. limits.Pop().Expr]);
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                o.Add(t);
            }
        }
        while (limits.Count > 0) o.AddRange([W("LIMIT"), .. limits.Pop().Expr]);
        return o.Count > 2 && o[0].Is("CREATE") && o[1].Is("TABLE") ? CreateTable(o) : Join(o);
    }

    /// <summary>CREATE TABLE with T-SQL types: IDENTITY, timestamp/rowversion, case-insensitive text.</summary>
    static string CreateTable(List<Token> s)
    {
        int open = s.FindIndex(t => t.Text == "("), close = Match(s, open);
        string table = s[open - 1].Text.Trim('[', ']', '"'), identity = null, rowVersion = null;
        var items = Commas(s.GetRange(open + 1, close - open - 1));
        var columns = new List<List<Token>>();
        foreach (var item in items)
        {
            string first = item[0].Upper;
            if (first is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK") { columns.Add(item); continue; }
            if (first is "TIMESTAMP" or "ROWVERSION" && (item.Count == 1 || item[1].Upper is "NOT" or "NULL"))
                item.Insert(0, W("[timestamp]"));                           // a bare timestamp column is named timestamp
            var type = item[1] with { Text = item[1].Text.Trim('[', ']') };
            int typeEnd = item.Count > 2 && item[2].Text == "(" ? Match(item, 2) + 1 : 2;
            var rest = item.Skip(typeEnd).ToList();
            var col = new List<Token> { item[0], type };
            int id = rest.FindIndex(t => t.Is("IDENTITY"));
            if (id >= 0)
            {
                identity = item[0].Text.Trim('[', ']', '"');
                // The seed and increment of IDENTITY(seed, step) are dropped, so numbering starts
                // at 1 and steps by 1 under SQLite's AUTOINCREMENT, unlike SQL Server, which
                // honours them.
                rest.RemoveRange(id, id + 1 < rest.Count && rest[id + 1].Text == "(" ? Match(rest, id + 1) - id + 1 : 1);
                int pk = rest.FindIndex(t => t.Is("PRIMARY"));
                if (pk >= 0) rest.RemoveRange(pk, 2);
                col = [item[0], W("INTEGER"), W("PRIMARY"), W("KEY"), W("AUTOINCREMENT")];
            }
            else if (type.Upper is "TIMESTAMP" or "ROWVERSION")
            {
                rowVersion = item[0].Text.Trim('[', ']', '"');
                rest.RemoveAll(t => t.Is("NOT"));
                // A row version here is eight random bytes, set by the default on insert and by
                // the trigger on update, unlike SQL Server, where it is a database-wide counter
                // that only grows, so these values say nothing about order.
                rest.AddRange(Tokenize("DEFAULT (randomblob(8))"));
            }
            else
            {
                col.AddRange(item.GetRange(2, typeEnd - 2));
                // SQLite's NOCASE folds only ASCII letters, so accented letters still compare by
                // case here, unlike SQL Server's case-insensitive collation.
                if (TextTypes.Contains(type.Text)) col.AddRange([W("COLLATE"), W("NOCASE")]);
            }
            columns.Add([.. col, .. rest]);
        }
        if (identity != null)                                               // the identity column is the primary key already
            columns.RemoveAll(c => c.FindIndex(t => t.Is("PRIMARY")) is var pk and >= 0 && c[0].Upper is "CONSTRAINT" or "PRIMARY"
                && c.Skip(pk).Where(t => t.Kind == Tk.Word && !t.Is("PRIMARY") && !t.Is("KEY") && !t.Is("ASC") && !t.Is("DESC"))
                    .Select(t => t.Text.Trim('[', ']', '"')).SequenceEqual([identity], StringComparer.OrdinalIgnoreCase));
        var sql = Join(s.Take(open + 1)) + string.Join(",", columns.Select(c => " " + Join(c))) + ")" + Join(s.Skip(close + 1));
        if (rowVersion != null)                                             // a new timestamp value on every update
            sql += $";CREATE TRIGGER [{table}_{rowVersion}] AFTER UPDATE ON [{table}] FOR EACH ROW WHEN NEW.[{rowVersion}] IS OLD.[{rowVersion}]"
                 + $" BEGIN UPDATE [{table}] SET [{rowVersion}] = randomblob(8) WHERE rowid = NEW.rowid; END";
        return sql;
    }
}
