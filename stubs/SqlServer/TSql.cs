// Stand-in for SQL Server (part of stubs/SqlServer): rewrites the T-SQL that the project's code
// and scripts use into SQLite's dialect. It covers only those forms, not T-SQL as a whole.
using System.Text.RegularExpressions;

static class TSql
{
    class Tok { public string Text; public int Depth; }

    static readonly Regex Lexer = new Regex(
        @"\s+|--[^\n]*|/\*.*?\*/|N?'(?:[^']|'')*'|\[[^\]]*\]|\d+(?:\.\d+)?|[@#]?\w+|\|\||<>|<=|>=|!=|.",
        RegexOptions.Singleline);
    static readonly Regex UsDate = new Regex(@"^'(\d{1,2})/(\d{1,2})/(\d{4})'$");
    static readonly HashSet<string> ChainEnds = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        ",", ";", "=", "<", ">", "<=", ">=", "<>", "!=", "SELECT", "DISTINCT", "FROM", "WHERE", "AND", "OR", "NOT",
        "WHEN", "THEN", "ELSE", "ON", "AS", "BY", "HAVING", "SET", "VALUES", "IS", "LIKE", "IN", "UNION"
    };

    /// <summary>Rewrites one batch: names, select aliases, ISNULL, string +, dates.</summary>
    public static string Rewrite(string sql)
    {
        var toks = new List<Tok>();
        int depth = 0;
        foreach (Match m in Lexer.Matches(sql))
        {
            string t = m.Value;
            if (t.Trim() == "" || t.StartsWith("--") || t.StartsWith("/*")) continue;
            if (t.StartsWith("[")) t = t.Substring(1, t.Length - 2);
            else if (t.StartsWith("N'")) t = t.Substring(1);
            Match d = UsDate.Match(t);
            // A quoted m/d/yyyy string becomes an ISO midnight date wherever it appears, though
            // SQL Server keeps such a literal a string until it is converted.
            if (d.Success) t = $"'{d.Groups[3].Value}-{int.Parse(d.Groups[1].Value):00}-{int.Parse(d.Groups[2].Value):00} 00:00:00'";
            if (t.Equals("ISNULL", StringComparison.OrdinalIgnoreCase)) t = "IFNULL";
            bool open = t == "(" || Is(t, "CASE"), close = t == ")" || Is(t, "END");
            if (close) depth--;
            // DB.dbo.Table names: the database is an attached SQLite schema
            if (Is(t, "dbo") && toks.Count > 0 && toks[^1].Text == ".") continue;
            if (t == "." && toks.Count > 1 && toks[^1].Text == "." ) continue;
            toks.Add(new Tok { Text = t, Depth = depth });
            if (open) depth++;
        }
        SelectAliases(toks);
        StringConcat(toks);
        string text = string.Join(" ", toks.Select(t => t.Text));
        // Only DATEADD by days from GETDATE() is rewritten; other forms that SQL Server accepts
        // pass through unchanged.
        text = Regex.Replace(text, @"DATEADD \( (?:day|dd|d) , (-? ?\d+) , GETDATE \( \) \)",
            m => $"datetime('now','localtime','{m.Groups[1].Value.Replace(" ", "")} days')", RegexOptions.IgnoreCase);
        return Regex.Replace(text, @"GETDATE \( \)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
    }

    static bool Is(string t, string word) => t.Equals(word, StringComparison.OrdinalIgnoreCase);

    // "alias = expression" select items become "expression AS alias"
    static void SelectAliases(List<Tok> toks)
    {
        var inSelect = new Dictionary<int, bool>();
        bool itemStart = false;
        for (int i = 0; i < toks.Count; i++)
        {
            Tok t = toks[i];
            if (Is(t.Text, "SELECT")) { inSelect[t.Depth] = true; itemStart = true; continue; }
            if (Is(t.Text, "DISTINCT")) continue;
            bool selecting = inSelect.TryGetValue(t.Depth, out bool s) && s;
            if (Is(t.Text, "FROM")) inSelect[t.Depth] = false;
            if (selecting && t.Text == ",") { itemStart = true; continue; }
            if (itemStart && selecting && i + 1 < toks.Count && toks[i + 1].Text == "=" && Regex.IsMatch(t.Text, @"^\w+$"))
            {
                toks.RemoveRange(i, 2);
                int j = i;
                while (j < toks.Count && toks[j].Depth >= t.Depth
                       && !(toks[j].Depth == t.Depth && (toks[j].Text == "," || Is(toks[j].Text, "FROM")))) j++;
                toks.InsertRange(j, new[] { new Tok { Text = "AS", Depth = t.Depth }, new Tok { Text = t.Text, Depth = t.Depth } });
            }
            itemStart = false;
        }
    }

    // "+" is concatenation in a chain of operands that holds a string literal
    static void StringConcat(List<Tok> toks)
    {
        for (int i = 0; i < toks.Count; i++)
        {
            if (toks[i].Text != "+") continue;
            int d = toks[i].Depth, left = i, right = i;
            while (left > 0 && Operand(toks[left - 1], d)) left--;
            while (right + 1 < toks.Count && Operand(toks[right + 1], d)) right++;
            bool strings = false;
            for (int k = left; k <= right; k++)
                strings |= toks[k].Depth == d && toks[k].Text.StartsWith("'");
            // SQL Server concatenates any string operands, but here a chain of string columns
            // without a literal keeps +, which SQLite adds numerically.
            if (!strings) continue;
            for (int k = left; k <= right; k++)
                if (toks[k].Depth == d && toks[k].Text == "+") toks[k].Text = "||";
        }
    }

    static bool Operand(Tok t, int depth) =>
        t.Depth > depth || (t.Depth == depth && !ChainEnds.Contains(t.Text));
}
