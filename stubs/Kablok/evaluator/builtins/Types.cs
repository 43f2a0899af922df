// A replacement, written for this project, for the Kablok runtime's built-in tests of a value's
// kind and the equality operators = and <> (equal?, eq? and not are in Builtins.cs).
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static partial class Builtins
    {
        static void defineTypes()
        {
            lib1("string?", x => Globals.of(x is StringAtom));
            lib1("number?", x => Globals.of(isNumber(x)));
            lib1("real?", x => Globals.of(isNumber(x)));
            lib1("integer?", x => Globals.of(x is IntegerAtom || x is FloatAtom && System.Math.Floor(((FloatAtom)x).value) == ((FloatAtom)x).value));
            lib1("symbol?", x => Globals.of(x is SymbolAtom));
            lib1("boolean?", x => Globals.of(x is BooleanAtom));
            // Made by a type constructor, or a .NET object carried as a value.
            lib1("typed?", x => Globals.of(x != null && x.typedExpressionp()));
            // = compares numbers (and characters by code) by value, anything else as equal? does;
            // <> is its negation.
            lib2("=", (x, y) => Globals.of(equalValues(x, y)));
            lib2("<>", (x, y) => Globals.of(!equalValues(x, y)));
        }

        static bool isNumber(Sexp x) { return x is IntegerAtom || x is FloatAtom; }

        static bool equalValues(Sexp x, Sexp y)
        {
            if (isNumeric(x) && isNumeric(y)) return compare(x, y) == 0;
            return same(x, y);
        }
    }
}
