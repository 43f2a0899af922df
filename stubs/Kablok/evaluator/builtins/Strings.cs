// A replacement, written for this project, for the Kablok runtime's built-in functions on strings,
// characters and symbols (string-append is in Builtins.cs). Where a string is asked for, a symbol
// gives its name and a character itself.
using System.Text;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static partial class Builtins
    {
        static void defineStrings()
        {
            // (string c ...): the string of the characters (a character code or a string stands
            // for its characters).
            lib("string", (a, g) =>
            {
                StringBuilder sb = new StringBuilder();
                foreach (Sexp x in each(a)) sb.Append(x is IntegerAtom ? ((char)((IntegerAtom)x).value).ToString() : text(x));
                return new StringAtom(sb.ToString());
            });
            lib("string=?", (a, g) =>
            {
                for (Compound c = a; c != Compound.nil && c.cdr != Compound.nil; c = c.cdr)
                    if (text(c.car) != text(c.cdr.car)) return Globals.FALSE;
                return Globals.TRUE;
            });
            lib1("string-length", x => new IntegerAtom(text(x).Length));
            // (substring s start [end]).
            lib("substring", (a, g) =>
            {
                string s = text(a.car);
                int start = index(arg(a, 1));
                Sexp end = arg(a, 2);
                return new StringAtom(end == null ? s.Substring(start) : s.Substring(start, index(end) - start));
            });
            lib1("string-upcase", x => new StringAtom(text(x).ToUpperInvariant()));
            lib1("string-downcase", x => new StringAtom(text(x).ToLowerInvariant()));
            // Each word with its first letter upper case and the others lower case.
            lib1("string-capitalize", x =>
            {
                StringBuilder sb = new StringBuilder();
                bool inWord = false;
                foreach (char c in text(x))
                {
                    sb.Append(inWord ? char.ToLowerInvariant(c) : char.ToUpperInvariant(c));
                    inWord = char.IsLetterOrDigit(c);
                }
                return new StringAtom(sb.ToString());
            });
            // (make-string n [c]): n copies of c, a space when none is given.
            lib("make-string", (a, g) =>
            {
                Sexp c = arg(a, 1);
                int n = index(a.car);
                return new StringAtom(new string(c == null ? ' ' : character(c), n < 0 ? 0 : n));
            });
            lib1("symbol->string", x => new StringAtom(text(x)));
            lib1("string->symbol", x => SymbolTable.getSymbol(text(x)));
            lib1("integer->char", x => x is CharacterAtom ? x : new CharacterAtom(character(x)));
            lib1("char->integer", x => new IntegerAtom(character(x)));
            lib1("char-downcase", x => new CharacterAtom(char.ToLowerInvariant(character(x))));
        }

        static char character(Sexp x)
        {
            if (x is CharacterAtom) return ((CharacterAtom)x).value;
            if (x is StringAtom && text(x).Length == 1) return text(x)[0];
            return (char)integer(x);
        }
    }
}
