// T-SQL → MariaDB rewriting of statement text, limited to the forms the program's own SQL uses and MariaDB
// lacks. A lexer keeps string literals and comments intact; parentheses become nested groups so that each
// SELECT is rewritten at its own level (the pager tables of 007, 014 and 017 nest derived tables three deep).
// Passed through unchanged because MariaDB takes them as they are: getdate()/newid() (stored functions in the
// database), N'...' literals, unquoted Chinese identifiers, derived tables with AS aliases, @name parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    static class TSql
    {
        enum Kind { Space, Comment, Str, Ident, Word, Punct, Group }

        sealed class Node
        {
            public Kind Kind;
            public string Text;
            public List<Node> Kids;     // Group: the contents between ( and )
            public Node(Kind kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) => Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            public bool IsPunct(string p) => Kind == Kind.Punct && Text == p;
        }

        static readonly HashSet<string> SelectListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "from", "into", "where", "group", "order", "having", "union", "limit" };
        static readonly HashSet<string> CharTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "varchar", "nvarchar", "char", "nchar" };

        public static string Rewrite(string sql)
        {
            int i = 0;
            var tree = Nest(Lex(sql), ref i);
            RewriteLevel(tree);
            var sb = new StringBuilder(sql.Length + 16);
            Flatten(tree, sb);
            return sb.ToString();
        }

        static List<Node> Lex(string s)
        {
            var list = new List<Node>();
            for (int i = 0; i < s.Length;)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Node(Kind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && At(s, i + 1) == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    list.Add(new Node(Kind.Comment, s.Substring(start, i - start)));
                }
                else if (c == '/' && At(s, i + 1) == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    list.Add(new Node(Kind.Comment, s.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
                {
                    // String literal ('' escapes a quote). T-SQL has no backslash escapes, MariaDB has:
                    // backslashes are doubled so that text the program concatenates (017's Store_Log op) stays as written.
                    if (c != '\'') i++;
                    i++;
                    var lit = new StringBuilder(s.Substring(start, i - start));
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && At(s, i + 1) == '\'') { lit.Append("''"); i += 2; }
                        else if (s[i] == '\'') { i++; break; }
                        else { lit.Append(s[i] == '\\' ? "\\\\" : s[i].ToString()); i++; }
                    }
                    list.Add(new Node(Kind.Str, lit.Append('\'').ToString()));
                }
                else if (c == '[')
                {
                    // [id] bracket identifiers (014/017/007 pager tables select [id]) become `id`.
                    var name = new StringBuilder();
                    for (i++; i < s.Length; i++)
                    {
                        if (s[i] == ']' && At(s, i + 1) == ']') { name.Append(']'); i++; }
                        else if (s[i] == ']') { i++; break; }
                        else name.Append(s[i]);
                    }
                    list.Add(new Node(Kind.Ident, "`" + name.ToString().Replace("`", "``") + "`"));
                }
                else if (c == '`' || c == '"')
                {
                    int end = s.IndexOf(c, i + 1);
                    i = end < 0 ? s.Length : end + 1;
                    // Double-quoted text is passed on as a string, which MariaDB reads as a
                    // literal by default, while SQL Server under SqlClient's default
                    // QUOTED_IDENTIFIER ON reads it as an identifier.
                    list.Add(new Node(c == '`' ? Kind.Ident : Kind.Str, s.Substring(start, i - start)));
                }
                else if (IsWordChar(c))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    list.Add(new Node(Kind.Word, s.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    i += two == ">=" || two == "<=" || two == "<>" || two == "!=" ? 2 : 1;
                    list.Add(new Node(Kind.Punct, s.Substring(start, i - start)));
                }
            }
            return list;
        }

        static char At(string s, int i) => i < s.Length ? s[i] : '\0';
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        static List<Node> Nest(List<Node> flat, ref int i)
        {
            var level = new List<Node>();
            while (i < flat.Count)
            {
                var n = flat[i++];
                if (n.IsPunct("(")) { var g = new Node(Kind.Group, null); g.Kids = Nest(flat, ref i); level.Add(g); }
                else if (n.IsPunct(")")) return level;
                else level.Add(n);
            }
            return level;
        }

        static void Flatten(List<Node> level, StringBuilder sb)
        {
            foreach (var n in level)
            {
                if (n.Kind == Kind.Group) { sb.Append('('); Flatten(n.Kids, sb); sb.Append(')'); }
                else sb.Append(n.Text);
            }
        }

        static bool Significant(Node n) => n.Kind != Kind.Space && n.Kind != Kind.Comment;

        static int NextSig(List<Node> level, int i)
        {
            for (i++; i < level.Count; i++) if (Significant(level[i])) return i;
            return -1;
        }

        static void RewriteLevel(List<Node> level)
        {
            foreach (var n in level) if (n.Kind == Kind.Group) RewriteLevel(n.Kids);
            for (int i = 0; i < level.Count; i++)
            {
                var n = level[i];
                int next = NextSig(level, i);
                bool call = next > 0 && level[next].Kind == Kind.Group;
                // isnull(x, 0) → ifnull(x, 0): 017's 仓库库存/可出库存 stock columns.
                if (call && n.Is("isnull")) n.Text = "ifnull";
                // convert(varchar(50), x) → cast(x as char(50)): 007's customer-type lookup in vw_Store_KeyandValue.
                else if (call && n.Is("convert")) RewriteConvert(level, i, next);
                else if (n.Is("select")) RewriteSelect(level, i);
            }
        }

        static void RewriteConvert(List<Node> level, int at, int groupAt)
        {
            var args = Split(level[groupAt].Kids);
            var type = args[0].Where(Significant).ToList();
            // Only conversions to varchar, nvarchar, char or nchar are rewritten; a convert to any
            // other type goes to MariaDB as written.
            if (args.Count < 2 || type.Count == 0 || !CharTypes.Contains(type[0].Text ?? "")) return;
            string length = type.Count > 1 && type[1].Kind == Kind.Group ? Text(type[1].Kids).Trim() : "";
            string target = length.Length == 0 || length.Equals("max", StringComparison.OrdinalIgnoreCase) ? "char" : "char(" + length + ")";
            string expr = Text(args[1]).Trim();
            string style = args.Count > 2 ? Text(args[2]).Trim() : "";
            // Style 120 is the only style honoured: with any other style the third argument is
            // dropped and a plain cast is made, where SQL Server formats the value by that style.
            string result = style == "120"
                // convert(varchar(n), date, 120) → 'yyyy-mm-dd hh:mi:ss', cut to n (the form the brief names as typical)
                ? "left(date_format(" + expr + ", '%Y-%m-%d %H:%i:%s'), " + (length.Length == 0 || target == "char" ? "30" : length) + ")"
                : "cast(" + expr + " as " + target + ")";
            level[at] = new Node(Kind.Word, result);
            level.RemoveRange(at + 1, groupAt - at);
        }

        static void RewriteSelect(List<Node> level, int selectAt)
        {
            int i = NextSig(level, selectAt);
            if (i > 0 && (level[i].Is("distinct") || level[i].Is("all"))) i = NextSig(level, i);

            // select top N ... → select ... LIMIT N at the end of that statement (only a leading TOP, no PERCENT/TIES).
            if (i > 0 && level[i].Is("top"))
            {
                int countAt = NextSig(level, i);
                if (countAt > 0)
                {
                    var count = level[countAt];
                    string limit = count.Kind == Kind.Group ? Text(count.Kids).Trim() : count.Text;
                    int end = level.FindIndex(selectAt, n => n.IsPunct(";"));
                    if (end < 0) end = level.Count;
                    level.InsertRange(end, new[] { new Node(Kind.Space, " "), new Node(Kind.Word, "LIMIT"), new Node(Kind.Space, " "), new Node(Kind.Word, limit) });
                    level.RemoveRange(i, countAt - i + 1);
                    i = i < level.Count && Significant(level[i]) ? i : NextSig(level, i);
                }
            }
            if (i < 0) return;

            // The select list runs to FROM (or the end of the statement) at this level; items split at commas.
            int stop = i;
            while (stop < level.Count && !(level[stop].Kind == Kind.Word && SelectListEnd.Contains(level[stop].Text)) && !level[stop].IsPunct(";"))
                stop++;
            var items = Split(level.GetRange(i, stop - i));
            var rebuilt = new List<Node>();
            for (int k = 0; k < items.Count; k++)
            {
                if (k > 0) rebuilt.Add(new Node(Kind.Punct, ","));
                rebuilt.AddRange(AliasFirst(items[k]));
            }
            level.RemoveRange(i, stop - i);
            level.InsertRange(i, rebuilt);
        }

        /// <summary>
        /// T-SQL's "alias = expr" select item → "expr AS alias": 序号='' (007, 014, 017), 客户类型=(select …) (007),
        /// 仓库库存=(…) and 可出库存=(…) (017). MariaDB would read it as a comparison.
        /// </summary>
        static List<Node> AliasFirst(List<Node> item)
        {
            int first = item.FindIndex(Significant);
            if (first < 0) return item;
            var name = item[first];
            int eq = item.FindIndex(first + 1, Significant);
            bool alias = eq > 0 && item[eq].IsPunct("=") && (name.Kind == Kind.Ident || (name.Kind == Kind.Word && !name.Text.StartsWith("@")));
            if (!alias) return item;
            var result = item.GetRange(0, first);
            int exprAt = item.FindIndex(eq + 1, Significant);
            if (exprAt < 0) return item;
            int last = item.FindLastIndex(Significant);
            result.AddRange(item.GetRange(exprAt, last - exprAt + 1));
            result.Add(new Node(Kind.Word, " AS " + name.Text));
            result.AddRange(item.GetRange(last + 1, item.Count - last - 1));
            return result;
        }

        static List<List<Node>> Split(List<Node> nodes)
        {
            var parts = new List<List<Node>> { new List<Node>() };
            foreach (var n in nodes)
            {
                if (n.IsPunct(",")) parts.Add(new List<Node>());
                else parts[parts.Count - 1].Add(n);
            }
            return parts;
        }

        static string Text(List<Node> nodes)
        {
            var sb = new StringBuilder();
            Flatten(nodes, sb);
            return sb.ToString();
        }
    }
}
