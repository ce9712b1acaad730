/*
 * Wraps one value of an LPC kind and converts it to and from its text form. From and To bridge
 * ordinary C# values. ToString writes the text recursively through Write. Parse reads it back
 * through a small recursive-descent reader made of Skip, Eat and Read, and then requires that only
 * whitespace follows the value.
 */
using System;
using System.Globalization;
using System.Text;

namespace Logic.LPC
{
    // LPC值：int、float、string、LPCArray、LPCMapping之一；文本形式 12  1.5  "a\"b"  ({1,"x",})  (["k":1,2:"v",])
    public class LPCValue
    {
        /// <summary>
        /// Never reassigned after construction, so a value cannot change once it is shared.
        /// </summary>
        private readonly object v;

        internal LPCValue(object v) { this.v = v; }

        /// <summary>
        /// Floats truncate toward zero, so 2.9 gives 2 and -2.9 gives -2; strings, arrays and
        /// mappings give 0.
        /// </summary>
        public int AsInt { get { return v is int ? (int)v : v is float ? (int)(float)v : 0; } }
        /// <summary>
        /// Ints widen to float; any non-number gives 0.
        /// </summary>
        public float AsFloat { get { return v is float ? (float)v : v is int ? (int)v : 0f; } }
        /// <summary>
        /// Null unless the value is a string; AsArray and AsMapping likewise return null on a kind
        /// mismatch.
        /// </summary>
        public string AsString { get { return v as string; } }
        public LPCArray AsArray { get { return v as LPCArray; } }
        public LPCMapping AsMapping { get { return v as LPCMapping; } }
        public bool IsArray { get { return v is LPCArray; } }
        public bool IsMapping { get { return v is LPCMapping; } }

        // 把C#值包成LPCValue（Dbase.Set等用）
        internal static LPCValue From(object o)
        {
            // Null stays null instead of being wrapped, and a value that is already an LPCValue is
            // returned unchanged.
            if (o == null || o is LPCValue) return (LPCValue)o;
            // LPC has no boolean type, so true is stored as int 1 and false as int 0.
            if (o is bool) return new LPCValue((bool)o ? 1 : 0);
            // Doubles are narrowed to float and can lose precision.
            if (o is double) return new LPCValue((float)(double)o);
            if (o is int || o is float || o is string || o is LPCArray || o is LPCMapping) return new LPCValue(o);
            throw new ArgumentException("不是LPC值：" + o.GetType());
        }

        // 按T取值（Query<T>用）
        internal static T To<T>(LPCValue val)
        {
            Type t = typeof(T);
            // Asking for LPCValue returns the wrapper itself, even when it is null.
            if (t == typeof(LPCValue)) return (T)(object)val;
            // A missing value gives the type's default: 0, false or null.
            if (val == null) return default(T);
            if (t == typeof(int)) return (T)(object)val.AsInt;
            if (t == typeof(float)) return (T)(object)val.AsFloat;
            // Any nonzero number is true; a string gives false because its AsInt is 0.
            if (t == typeof(bool)) return (T)(object)(val.AsInt != 0);
            // A non-string value becomes its LPC text, so int 5 gives "5" and an array gives its
            // ({...}) form.
            if (t == typeof(string)) return (T)(object)(val.AsString ?? val.ToString());
            // Any other T is a direct cast of the wrapped object, which throws
            // InvalidCastException when the types differ.
            return (T)val.v;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, this);
            return sb.ToString();
        }

        internal static void Write(StringBuilder sb, LPCValue val)
        {
            object o = val.v;
            // The invariant culture keeps the output free of locale-specific digit grouping or
            // signs.
            if (o is int) sb.Append(((int)o).ToString(CultureInfo.InvariantCulture));
            else if (o is float)
            {
                // The round-trip "R" format keeps enough digits for Parse to get the same float
                // back, and the invariant culture keeps a dot as the separator.
                string s = ((float)o).ToString("R", CultureInfo.InvariantCulture);
                sb.Append(s);
                // A whole float such as 3 prints as "3", so ".0" is appended to make Parse read it
                // back as a float, not an int. Exponent, NaN and Infinity forms already contain a
                // marker letter and are left as they are.
                if (s.IndexOfAny(new char[] { '.', 'E', 'N', 'I' }) < 0) sb.Append(".0");
            }
            else if (o is string)
            {
                sb.Append('"');
                foreach (char c in (string)o)
                {
                    // Quotes and backslashes are escaped with a backslash, and newline, carriage
                    // return and tab get letter escapes; every other character is written as it
                    // is.
                    if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                    else if (c == '\n') sb.Append("\\n");
                    else if (c == '\r') sb.Append("\\r");
                    else if (c == '\t') sb.Append("\\t");
                    else sb.Append(c);
                }
                sb.Append('"');
            }
            else if (o is LPCArray)
            {
                sb.Append("({");
                // Every element is followed by a comma, the last one included, and Read accepts
                // that trailing comma.
                foreach (LPCValue e in ((LPCArray)o).Values) { Write(sb, e); sb.Append(','); }
                sb.Append("})");
            }
            else
            {
                LPCMapping m = (LPCMapping)o;
                sb.Append("([");
                foreach (object k in m.Keys)
                {
                    // Keys go through the same writer, so an int key prints bare and a string key
                    // quoted. This keeps 1 and "1" distinct when the text is parsed again, as in
                    // (["k":1,2:"v",]).
                    Write(sb, new LPCValue(k));
                    sb.Append(':');
                    // The boxed key is routed back to the indexer that matches its type.
                    Write(sb, k is int ? m[(int)k] : m[(string)k]);
                    sb.Append(',');
                }
                sb.Append("])");
            }
        }

        // 读回ToString()的文本形式，格式不对抛FormatException
        public static LPCValue Parse(string text)
        {
            int pos = 0;
            LPCValue val = Read(text, ref pos);
            Skip(text, ref pos);
            // Rejects leftover non-whitespace text, such as a second value.
            if (pos != text.Length) throw new FormatException("LPC文本多余内容：" + text.Substring(pos));
            return val;
        }

        private static void Skip(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
        }

        private static bool Eat(string s, ref int pos, string tok)
        {
            Skip(s, ref pos);
            // On a mismatch, pos stays after the skipped whitespace; every reader skips whitespace
            // again, so nothing is lost.
            if (string.CompareOrdinal(s, pos, tok, 0, tok.Length) != 0) return false;
            pos += tok.Length;
            return true;
        }

        private static LPCValue Read(string s, ref int pos)
        {
            Skip(s, ref pos);
            // Text that ends where a value is expected, as in "({1,", raises FormatException.
            if (pos >= s.Length) throw new FormatException("LPC文本意外结束");
            if (Eat(s, ref pos, "({"))
            {
                LPCArray arr = new LPCArray();
                // The comma between elements is eaten only when present, so "({1 2})" also reads
                // as two elements. An unclosed array reaches the end-of-text error in Read.
                while (!Eat(s, ref pos, "})"))
                {
                    arr.Add(Read(s, ref pos));
                    Eat(s, ref pos, ",");
                }
                return new LPCValue(arr);
            }
            if (Eat(s, ref pos, "(["))
            {
                LPCMapping map = new LPCMapping();
                while (!Eat(s, ref pos, "])"))
                {
                    // A key is read as any value and then checked below; a float, array or mapping
                    // key is rejected.
                    object k = Read(s, ref pos).v;
                    if (!Eat(s, ref pos, ":")) throw new FormatException("LPC映射缺少:");
                    LPCValue e = Read(s, ref pos);
                    // A repeated key keeps its last value.
                    if (k is int) map[(int)k] = e;
                    else if (k is string) map[(string)k] = e;
                    else throw new FormatException("LPC映射的键只能是int或string");
                    Eat(s, ref pos, ",");
                }
                return new LPCValue(map);
            }
            if (s[pos] == '"')
            {
                StringBuilder sb = new StringBuilder();
                for (pos++; pos < s.Length && s[pos] != '"'; pos++)
                {
                    char c = s[pos];
                    // A backslash makes the next character literal, except that n, r and t become
                    // control characters, so \" and \\ round-trip with Write. A backslash at the
                    // very end runs off the text and triggers the missing-quote error.
                    if (c == '\\' && ++pos < s.Length)
                    {
                        c = s[pos];
                        c = c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c;
                    }
                    sb.Append(c);
                }
                // When the closing quote is found, pos sits on it and the post-increment steps
                // past it; reaching the end of the text without a closing quote throws.
                if (pos++ >= s.Length) throw new FormatException("LPC字符串缺少\"");
                return new LPCValue(sb.ToString());
            }
            int start = pos;
            while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '-' || s[pos] == '+' || s[pos] == '.')) pos++;
            string num = s.Substring(start, pos - start);
            int i;
            float f;
            // The integer form is tried first, so "12" becomes an int while "1.5" and "2.0" become
            // floats. A value too large for int, such as "3000000000", falls through to float.
            if (int.TryParse(num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) return new LPCValue(i);
            // An empty token, for example a stray ":" or "])" where a value belongs, fails here
            // and throws with the rest of the text.
            if (num.Length > 0 && float.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return new LPCValue(f);
            throw new FormatException("LPC文本无法识别：" + s.Substring(start));
        }
    }
}
