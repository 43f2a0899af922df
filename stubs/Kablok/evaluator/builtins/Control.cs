// A replacement, written for this project, for the Kablok runtime's built-in functions: the entry
// that installs the library of the files beside this one, the helpers they share, and the
// constructors of the rules' small records (epair, bag, threesome, cuarteto, elems).
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static partial class Builtins
    {
        static partial void defineLibrary()
        {
            defineSegments();
            defineTypes();
            defineNumbers();
            defineStrings();
            defineHashTables();
            defineOutput();
            defineRecords();
        }

        /// <summary>Registers a built-in whose arguments are taken as values: a quoted datum that
        /// compiled code passes as it is (a QuotedAtom) stands for the datum itself.</summary>
        static void lib(string name, Func<Compound, Globals, Flowable> body) { def(name, (a, g) => body(unquote(a), g)); }
        static void lib1(string name, Func<Sexp, Sexp> f) { lib(name, (a, g) => f(a.car)); }
        static void lib2(string name, Func<Sexp, Sexp, Sexp> f) { lib(name, (a, g) => f(a.car, a.cdr.car)); }

        public static Sexp unquote(Sexp x) { return x is QuotedAtom ? x.getExpression() : x; }

        internal static Compound unquote(Compound a)
        {
            if (a == null) return Compound.nil;
            bool quoted = false;
            for (Compound c = a; c != Compound.nil; c = c.cdr) if (c.car is QuotedAtom) { quoted = true; break; }
            if (!quoted) return a;
            Compound r = Compound.nil;
            for (Compound c = a.reverse(); c != Compound.nil; c = c.cdr) r = new Compound(unquote(c.car), r);
            return r;
        }

        /// <summary>The i-th argument (from 0), or null when there are fewer.</summary>
        static Sexp arg(Compound a, int i)
        {
            for (; i > 0 && a != Compound.nil; i--) a = a.cdr;
            return a == Compound.nil ? null : a.car;
        }

        /// <summary>Whether a value counts as true: anything but #f.</summary>
        static bool truthy(Flowable r)
        {
            r = KStream.Force(r);
            return r != KStream.theEmptyStream && r.getHead() != Globals.FALSE;
        }

        /// <summary>The records the rules build and match by their head: (epair a b ...) gives the
        /// list (epair a b ...) itself; (elems name type ...) is the method record that the
        /// applet prelude lists.</summary>
        static void defineRecords()
        {
            foreach (string name in new[] { "epair", "bag", "threesome", "cuarteto", "elems" })
            {
                SymbolAtom head = SymbolTable.getSymbol(name);
                lib(name, (a, g) => new Compound(head, a));
            }
        }
    }
}
