// A replacement, written for this project, for the Kablok runtime's built-in functions: the
// functions that the rules look up by name and never define. Globals.reinitializeKablok installs
// them in the user environment.
using System;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    /// <summary>A built-in function: a .NET delegate over the argument list.</summary>
    public class BuiltinFunction : ClosureAtom
    {
        public readonly string name;
        private readonly Func<Compound, Globals, Flowable> body;

        public BuiltinFunction(string name, Func<Compound, Globals, Flowable> body) { this.name = name; this.body = body; }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) { return body(args, globals); }

        public override string ToString() { return "#<builtin " + name + ">"; }
    }

    public static partial class Builtins
    {
        private static readonly List<KeyValuePair<string, Func<Compound, Globals, Flowable>>> table = new List<KeyValuePair<string, Func<Compound, Globals, Flowable>>>();

        static void def(string name, Func<Compound, Globals, Flowable> body)
        {
            table.Add(new KeyValuePair<string, Func<Compound, Globals, Flowable>>(name, body));
        }

        static void def1(string name, Func<Sexp, Sexp> f) { def(name, (a, g) => f(unquote(a.car))); }
        static void def2(string name, Func<Sexp, Sexp, Sexp> f) { def(name, (a, g) => f(unquote(a.car), unquote(a.cdr.car))); }

        public static void install(Environment env, Globals globals)
        {
            lock (table)
            {
                if (table.Count == 0) define();
                foreach (var kv in table) env.defineVariable(SymbolTable.getSymbol(kv.Key), new BuiltinFunction(kv.Key, kv.Value));
            }
        }

        /// <summary>The elements of a list or segment.</summary>
        public static Compound items(Sexp s)
        {
            if (s == null) return Compound.nil;
            if (s is Compound || s is SegmentAtom) return s.segmentValue();
            return new Compound(s, Compound.nil);
        }

        public static Compound list(IEnumerable<Sexp> xs)
        {
            List<Sexp> l = new List<Sexp>(xs);
            Compound r = Compound.nil;
            for (int i = l.Count - 1; i >= 0; i--) r = new Compound(l[i], r);
            return r;
        }

        public static IEnumerable<Sexp> each(Compound c)
        {
            for (; c != Compound.nil && c != null; c = c.cdr) yield return c.car;
        }

        public static Sexp segment(Compound l) { return new SegmentAtom(l, Compound.nil); }

        public static string text(Sexp s)
        {
            if (s is StringAtom) return ((StringAtom)s).toUnquotedString();
            if (s is CharacterAtom) return ((CharacterAtom)s).value.ToString();
            return s == null ? "" : s.ToString();
        }

        /// <summary>The rest of the library, in the files beside this one.</summary>
        static partial void defineLibrary();

        static void define()
        {
            defineLibrary();
            def1("null?", x => Globals.of(x == Compound.nil || (x is SegmentAtom && ((SegmentAtom)x).isEmpty())));
            def2("equal?", (x, y) => Globals.of(x == null ? y == null : x.equalp(y)));
            def2("eq?", (x, y) => Globals.of(Globals.EQ(x, y)));
            def1("not", x => Globals.of(x == Globals.FALSE));
            def("list", (a, g) => a);
            def("segment", (a, g) => segment(Compound.append(a, Compound.nil)));
            def("string-append", (a, g) => { var sb = new System.Text.StringBuilder(); foreach (var x in each(a)) sb.Append(text(unquote(x))); return new StringAtom(sb.ToString()); });
            def2("char=?", (x, y) => Globals.of(((CharacterAtom)x).value == ((CharacterAtom)y).value));
            def2("char>?", (x, y) => Globals.of(((CharacterAtom)x).value > ((CharacterAtom)y).value));
            def("throw", (a, g) => { throw new UserThrownKablokException(a.car); });
            def("error", (a, g) =>
            {
                var parts = new List<string>();
                foreach (var x in each(a)) parts.Add(text(unquote(x)));
                throw new Zenletia.Kablok.Runtime.utils.SystemRuntimeException(string.Join(" ", parts));
            });
            def("eval", (a, g) => Evaluator.eval(unquote(a.car), a.cdr != Compound.nil && a.cdr.car is Environment ? (Environment)a.cdr.car : g.THE_USER_ENVIRONMENT, g));
            def("read-from-string", (a, g) => Reader.readOne(text(unquote(a.car))));
            // (load file): evaluates the file's forms and answers the last value. A parse tree is
            // such a file: its tags build its nodes, so the rules get the tree as the objects that
            // its tags' rules make, and send them their messages.
            def("load", (a, g) =>
            {
                Flowable last = Compound.nil;
                foreach (Sexp form in Reader.readAll(System.IO.File.ReadAllText(text(a.car))))
                    last = KStream.Force(Evaluator.eval(form, g.THE_USER_ENVIRONMENT, g));
                return last;
            });
        }
    }
}
