// A replacement, written for this project, for the Kablok runtime's built-in arithmetic and
// comparisons. Integers stay integers; a real anywhere makes the result real. A character counts
// as its code, as the rules compare the characters of a string with codes (65, 90, 304).
using System.Globalization;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static partial class Builtins
    {
        static void defineNumbers()
        {
            lib("+", (a, g) => fold(a, new IntegerAtom(0), (x, y) => x + y, (x, y) => x + y));
            lib("*", (a, g) => fold(a, new IntegerAtom(1), (x, y) => x * y, (x, y) => x * y));
            lib("-", (a, g) => a.cdr == Compound.nil ? fold(new Compound(new IntegerAtom(0), a), null, (x, y) => x - y, (x, y) => x - y)
                                                      : fold(a.cdr, a.car, (x, y) => x - y, (x, y) => x - y));
            // Division of integers that divide evenly stays an integer; anything else is real.
            lib("/", (a, g) => a.cdr == Compound.nil ? divide(new IntegerAtom(1), a.car) : fold(a.cdr, a.car, divide));
            lib("<", (a, g) => Globals.of(chain(a, c => c < 0)));
            lib("<=", (a, g) => Globals.of(chain(a, c => c <= 0)));
            lib(">", (a, g) => Globals.of(chain(a, c => c > 0)));
            lib(">=", (a, g) => Globals.of(chain(a, c => c >= 0)));
            // Scheme's: modulo takes the divisor's sign, remainder the dividend's, quotient truncates.
            lib2("remainder", (x, y) => new IntegerAtom(integer(x) % integer(y)));
            lib2("modulo", (x, y) => { long n = integer(x), d = integer(y), m = n % d; return new IntegerAtom(m != 0 && (m < 0) != (d < 0) ? m + d : m); });
            lib2("quotient", (x, y) => new IntegerAtom(integer(x) / integer(y)));
            // (number->string n [radix]).
            lib("number->string", (a, g) =>
            {
                Sexp n = a.car, radix = arg(a, 1);
                if (radix != null && n is IntegerAtom) return new StringAtom(System.Convert.ToString(((IntegerAtom)n).value, (int)integer(radix)).ToUpperInvariant());
                return new StringAtom(toNumber(n).ToString());
            });
            // (string->number s [radix]): the number the text spells, or #f.
            lib("string->number", (a, g) =>
            {
                Sexp s = a.car, radix = arg(a, 1);
                if (isNumber(s)) return s;
                string t = text(s);
                if (radix != null && integer(radix) != 10)
                {
                    try { return new IntegerAtom(System.Convert.ToInt64(t, (int)integer(radix))); }
                    catch (System.Exception) { return Globals.FALSE; }
                }
                long l;
                if (long.TryParse(t, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return new IntegerAtom(l);
                double d;
                if (t.IndexOfAny("0123456789".ToCharArray()) >= 0
                    && double.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out d))
                    return new FloatAtom(d);
                return Globals.FALSE;
            });
        }

        static bool isNumeric(Sexp x) { return x is IntegerAtom || x is FloatAtom || x is CharacterAtom; }

        /// <summary>The value as a number: an integer or a real atom.</summary>
        static Sexp toNumber(Sexp x)
        {
            if (x is IntegerAtom || x is FloatAtom) return x;
            if (x is CharacterAtom) return new IntegerAtom(((CharacterAtom)x).value);
            throw new SystemRuntimeException("Not a number: " + (x == null ? "null" : x.ToString()));
        }

        static long integer(Sexp x)
        {
            Sexp n = toNumber(x);
            if (n is IntegerAtom) return ((IntegerAtom)n).value;
            return (long)((FloatAtom)n).value;
        }

        static double real(Sexp n) { return n is IntegerAtom ? ((IntegerAtom)n).value : ((FloatAtom)n).value; }

        static Sexp fold(Compound args, Sexp start, System.Func<long, long, long> onIntegers, System.Func<double, double, double> onReals)
        {
            return fold(args, start, (x, y) => x is IntegerAtom && y is IntegerAtom
                ? (Sexp)new IntegerAtom(onIntegers(((IntegerAtom)x).value, ((IntegerAtom)y).value))
                : new FloatAtom(onReals(real(x), real(y))));
        }

        static Sexp fold(Compound args, Sexp start, System.Func<Sexp, Sexp, Sexp> op)
        {
            Sexp acc = start == null ? null : toNumber(start);
            foreach (Sexp x in each(args)) acc = acc == null ? toNumber(x) : op(acc, toNumber(x));
            return acc;
        }

        static Sexp divide(Sexp x, Sexp y)
        {
            x = toNumber(x); y = toNumber(y);
            if (x is IntegerAtom && y is IntegerAtom)
            {
                long n = ((IntegerAtom)x).value, d = ((IntegerAtom)y).value;
                if (d != 0 && n % d == 0) return new IntegerAtom(n / d);
            }
            return new FloatAtom(real(x) / real(y));
        }

        /// <summary>The order of two values: numbers (and characters) by value, anything else by
        /// its text.</summary>
        static int compare(Sexp x, Sexp y)
        {
            if (isNumeric(x) && isNumeric(y))
            {
                Sexp a = toNumber(x), b = toNumber(y);
                if (a is IntegerAtom && b is IntegerAtom) return ((IntegerAtom)a).value.CompareTo(((IntegerAtom)b).value);
                return real(a).CompareTo(real(b));
            }
            if (x is StringAtom && y is StringAtom || x is SymbolAtom && y is SymbolAtom)
                return string.CompareOrdinal(text(x), text(y));
            return real(toNumber(x)).CompareTo(real(toNumber(y)));
        }

        /// <summary>Whether each neighbouring pair of arguments is in the order the test asks for.</summary>
        static bool chain(Compound args, System.Func<int, bool> ok)
        {
            for (Compound c = args; c != Compound.nil && c.cdr != Compound.nil; c = c.cdr)
                if (!ok(compare(c.car, c.cdr.car))) return false;
            return true;
        }
    }
}
