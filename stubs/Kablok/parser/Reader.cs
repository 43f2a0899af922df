// A replacement, written for this project, for the Kablok runtime's reader: the text syntax of
// program text and of the parse trees (.ast) that the migration loads. Lists (...), segments [...],
// strings with escapes, integers and reals, characters #\c, #t and #f, 'quote and symbols.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser
{
    public class Reader
    {
        private readonly string text;
        private int pos;

        private Reader(string text) { this.text = text ?? ""; }

        /// <summary>Every expression of the text, in order.</summary>
        public static List<Sexp> readAll(string text)
        {
            Reader r = new Reader(text);
            List<Sexp> all = new List<Sexp>();
            while (r.skip()) all.Add(r.read());
            return all;
        }

        /// <summary>The first expression of the text.</summary>
        public static Sexp readOne(string text)
        {
            Reader r = new Reader(text);
            if (!r.skip()) throw new FormatException("No expression to read");
            return r.read();
        }

        private bool skip()
        {
            while (pos < text.Length)
            {
                char c = text[pos];
                if (char.IsWhiteSpace(c)) pos++;
                else if (c == ';') { while (pos < text.Length && text[pos] != '\n') pos++; }
                else return true;
            }
            return false;
        }

        private Sexp read()
        {
            if (!skip()) throw new FormatException("Unexpected end of text");
            char c = text[pos];
            switch (c)
            {
                case '(': pos++; return readList(')');
                case '[': pos++; { Compound l = readList(']'); return new SegmentAtom(l, Compound.nil); }
                case ')': case ']': throw new FormatException("Unexpected '" + c + "' at " + pos);
                case '\'': pos++; return new QuotedAtom(read());
                case '"': pos++; return readString();
            }
            if (c == '#' && pos + 1 < text.Length && text[pos + 1] == '\\') { pos += 2; return readChar(); }
            return readToken();
        }

        private Compound readList(char close)
        {
            List<Sexp> items = new List<Sexp>();
            while (true)
            {
                if (!skip()) throw new FormatException("Missing '" + close + "'");
                if (text[pos] == close) { pos++; break; }
                items.Add(read());
            }
            Compound l = Compound.nil;
            for (int i = items.Count - 1; i >= 0; i--) l = new Compound(items[i], l);
            return l;
        }

        private Sexp readString()
        {
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length) throw new FormatException("Missing '\"'");
                char c = text[pos++];
                if (c == '"') break;
                if (c == '\\' && pos < text.Length)
                {
                    char e = text[pos++];
                    switch (e)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 't': sb.Append('\t'); break;
                        case 'r': sb.Append('\r'); break;
                        default: sb.Append(e); break;
                    }
                }
                else sb.Append(c);
            }
            return new StringAtom(sb.ToString());
        }

        private Sexp readChar()
        {
            int start = pos;
            pos++;
            while (pos < text.Length && char.IsLetter(text[pos]) && char.IsLetter(text[start])) pos++;
            string name = text.Substring(start, pos - start);
            switch (name)
            {
                case "space": return new CharacterAtom(' ');
                case "newline": return new CharacterAtom('\n');
                case "tab": return new CharacterAtom('\t');
                case "return": return new CharacterAtom('\r');
            }
            if (name.Length > 1) { pos = start + 1; }
            return new CharacterAtom(text[start]);
        }

        private Sexp readToken()
        {
            int start = pos;
            while (pos < text.Length && !char.IsWhiteSpace(text[pos]) && "()[]\";".IndexOf(text[pos]) < 0) pos++;
            string tok = text.Substring(start, pos - start);
            if (tok == "#t") return Globals.TRUE;
            if (tok == "#f") return Globals.FALSE;
            long l;
            if (long.TryParse(tok, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return new IntegerAtom(l);
            double d;
            if (tok.IndexOfAny(new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }) >= 0
                && double.TryParse(tok, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out d))
                return new FloatAtom(d);
            return SymbolTable.getSymbol(tok);
        }
    }
}
