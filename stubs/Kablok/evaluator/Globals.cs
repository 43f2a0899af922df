// A replacement, written for this project, for the Kablok runtime's global state and the
// application of function values to argument lists.
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public class Globals
    {
        public static readonly Sexp TRUE = new BooleanAtom(true);
        public static readonly Sexp FALSE = new BooleanAtom(false);

        /// <summary>The Globals most recently set up.</summary>
        public static Globals actualglobals;

        public Environment THE_USER_ENVIRONMENT;

        public Globals() { actualglobals = this; }

        /// <summary>A fresh user environment that holds the built-in functions.</summary>
        public void reinitializeKablok()
        {
            THE_USER_ENVIRONMENT = new Environment();
            Builtins.install(THE_USER_ENVIRONMENT, this);
            actualglobals = this;
        }

        /// <summary>The same object, or equal atoms of the same kind.</summary>
        public static bool EQ(Sexp a, Sexp b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a == null || b == null || a is Compound || b is Compound) return false;
            return a.GetType() == b.GetType() && a.equalp(b);
        }

        public static Sexp of(bool b) { return b ? TRUE : FALSE; }
    }

    /// <summary>Applies function values to argument lists.</summary>
    public static class Applier
    {
        /// <summary>One function: it is called as it is. Several (the clauses of a name defined more
        /// than once, newest first): each is called with the call operator, under which a clause whose
        /// arguments do not match answers the empty stream, and the first that answers gives its first
        /// solution: under the call operator a compiled clause runs its body on every frame its match
        /// answers (each split of a segment pattern), where called alone it takes the first.</summary>
        public static Flowable applyAll(Flowable fns, Compound args, Flowable exp, Globals globals)
        {
            fns = KStream.Force(fns);
            if (fns == KStream.theEmptyStream) return KStream.theEmptyStream;
            if (fns.getTail() == KStream.theEmptyStream) return applyOne(fns.getHead(), args, exp, globals);
            for (Flowable s = fns; s != KStream.theEmptyStream; s = s.getTail())
            {
                Flowable r = applyOne(s.getHead(), args, SymbolTable.CallXOperator, globals);
                if (r != KStream.theEmptyStream) return r.getHead();
            }
            return ClosureAtom.Fail(exp);
        }

        public static Flowable applyOne(Sexp f, Compound args, Flowable exp, Globals globals)
        {
            Flowable r;
            if (f is ClosureAtom) r = ((ClosureAtom)f).apply(args, exp, globals);
            else if (f is Primitive) r = ((Primitive)f).apply(args, exp);
            // A symbol applied builds the node it heads: rules bind a tag to itself beneath its
            // rewriting clause, so a node that the clause does not rewrite is built again as it was.
            else if (f is SymbolAtom) r = new Compound(f, args);
            // A value (a typed expression's slot sent as a message, e.g. a primitive type's
            // complete-name) applied to no arguments answers itself.
            else if (args == Compound.nil && f is Atom && !(f is TypedExpression)) r = f;
            // A name applied to arguments builds the list it heads, as a symbol does: the AWT rules
            // apply a method's name to its parameters and match the list it makes (awt-method?).
            else if (f is StringAtom) r = new Compound(f, args);
            else throw new Zenletia.Kablok.Runtime.utils.SystemRuntimeException("Not a function: " + f);
            return r == null ? KStream.theEmptyStream : KStream.Force(r);
        }
    }
}
