// A replacement, written for this project, for the Kablok runtime's bridge to .NET values.
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.kni
{
    public class ImportUtils
    {
        /// <summary>The text of a string value (a symbol gives its name).</summary>
        public static string unWrapString(Flowable value)
        {
            Sexp s = value == null ? null : value.getHead();
            if (s is StringAtom) return ((StringAtom)s).toUnquotedString();
            return s == null ? null : s.ToString();
        }

        /// <summary>A .NET object as a value: strings and numbers as atoms, anything else wrapped.</summary>
        public static Sexp wrapObject(object o)
        {
            if (o is Sexp) return (Sexp)o;
            if (o is string) return new StringAtom((string)o);
            if (o is int || o is long) return new IntegerAtom(System.Convert.ToInt64(o));
            if (o is bool) return Zenletia.Kablok.Runtime.evaluator.Globals.of((bool)o);
            return new NativeTypedExpression(o);
        }

        public static Sexp wrapObject(object o, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return wrapObject(o); }
    }
}
