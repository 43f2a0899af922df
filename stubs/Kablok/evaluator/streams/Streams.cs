// A replacement, written for this project, for the Kablok runtime's streams. Every value is a
// stream of solutions: an expression is a one-element stream of itself; KStream.theEmptyStream is
// the one "no solution". Combinators compute their first solution at once (so a caller can compare
// the result with theEmptyStream) and the rest only when asked.
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator.streams
{
    public interface Flowable
    {
        Sexp getHead();
        Flowable getTail();
        bool isSingletonStream();
        Flowable flatmap(InternalFunction f);
        Flowable flatmap(Zenletia.Kablok.Runtime.utils.DelayedCallInterface f);
        Flowable cross(InternalFunction combiner, Flowable rest);
        Flowable interleave(Flowable later);
        Flowable interleave(Zenletia.Kablok.Runtime.utils.DelayedCallInterface later);
        Flowable interleave(Zenletia.Kablok.Runtime.utils.GenericPromise later);
        Flowable apply(Flowable args, Flowable exp, Globals globals);
        Flowable apply(Flowable args);
        Flowable applyCallXFunctor(Flowable args, Globals globals);
        Sexp forceAllSolutions();
        bool equalp(Sexp other);
        Compound cons(Flowable rest);
    }

    /// <summary>A delayed stream: its elements are computed when it is first read.</summary>
    public interface Forzable : Flowable
    {
        Flowable force();
    }

    public abstract class KStream : Flowable
    {
        public static readonly Flowable theEmptyStream = new EmptyStream();

        public abstract Sexp getHead();
        public abstract Flowable getTail();

        public virtual bool isSingletonStream()
        {
            return this != theEmptyStream && getTail() == theEmptyStream;
        }

        public Flowable flatmap(InternalFunction f)
        {
            if (this is Sexp && this != theEmptyStream)
            {
                Flowable one = f.applyTo((Sexp)this);
                return one == null ? theEmptyStream : Force(one);
            }
            Flowable s = this;
            while (s != theEmptyStream)
            {
                Flowable r = f.applyTo(s.getHead());
                if (r == null) r = theEmptyStream;
                Flowable rest = s.getTail();
                // The last element's result stands alone, as a single expression's does.
                if (r != theEmptyStream)
                    return rest == theEmptyStream ? Force(r) : Append(r, () => rest.flatmap(f));
                s = rest;
            }
            return theEmptyStream;
        }

        public Flowable flatmap(Zenletia.Kablok.Runtime.utils.DelayedCallInterface f)
        {
            return flatmap(f as InternalFunction ?? new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f, 0));
        }

        /// <summary>Every combination of an element of this stream with an element of rest, joined by
        /// the combiner: with cons it prepends one element, with append it splices a whole list.</summary>
        public Flowable cross(InternalFunction combiner, Flowable rest)
        {
            if (rest == null) rest = Compound.nil;
            if (rest == theEmptyStream) return theEmptyStream;
            return flatmap(new LambdaFunction(x => rest.flatmap(new LambdaFunction(y => combiner.combine(x, y)))));
        }

        /// <summary>Alternates between the elements of this stream and those of the later one, so an
        /// infinite first branch cannot starve the second.</summary>
        public Flowable interleave(Flowable later)
        {
            if (later == null) return this;
            if (this == theEmptyStream) return Force(later);
            Flowable tail = getTail();
            return new ConsStream(getHead(), () => Force(later).interleave(tail));
        }

        public Flowable interleave(Zenletia.Kablok.Runtime.utils.DelayedCallInterface later)
        {
            return interleave(later as Flowable ?? new Zenletia.Kablok.Runtime.utils.GenericPromise(later, 0));
        }

        public Flowable interleave(Zenletia.Kablok.Runtime.utils.GenericPromise later)
        {
            return interleave((Flowable)later);
        }

        /// <summary>Applies every function of this stream to every argument list of args.</summary>
        public Flowable apply(Flowable args, Flowable exp, Globals globals)
        {
            if (args == null) args = Compound.nil;
            Flowable fns = this;
            return args.flatmap(new LambdaFunction(a => Applier.applyAll(fns, (Compound)a, exp, globals)));
        }

        public Flowable apply(Flowable args) { return apply(args, null, Globals.actualglobals); }

        public Flowable applyCallXFunctor(Flowable args, Globals globals)
        {
            return apply(args, Zenletia.Kablok.Runtime.parser.SymbolTable.CallXOperator, globals);
        }

        /// <summary>Runs every solution (for their side effects) and answers the last one, or nil.</summary>
        public Sexp forceAllSolutions()
        {
            Sexp last = Compound.nil;
            Flowable s = this;
            while (s != theEmptyStream)
            {
                last = s.getHead();
                s = s.getTail();
            }
            return last;
        }

        public virtual bool equalp(Sexp other)
        {
            Sexp h = getHead();
            return h == null ? other == null : h.equalp(other);
        }

        public Compound cons(Flowable rest)
        {
            Sexp tail = rest == null ? Compound.nil : rest.getHead();
            return new Compound(getHead(), tail as Compound ?? Compound.nil);
        }

        internal static Flowable Force(Flowable f)
        {
            while (f is Forzable)
                f = ((Forzable)f).force();
            return f ?? theEmptyStream;
        }

        /// <summary>The elements of first followed by those of the rest, computed when reached.</summary>
        public static Flowable Append(Flowable first, Func<Flowable> rest)
        {
            first = Force(first);
            if (first == theEmptyStream) return Force(rest());
            Flowable tail = first.getTail();
            if (tail == theEmptyStream) return new ConsStream(first.getHead(), rest);
            return new ConsStream(first.getHead(), () => Append(tail, rest));
        }

        /// <summary>A stream over the elements of a list.</summary>
        public static Flowable FromList(Compound list)
        {
            if (list == null || list == Compound.nil) return theEmptyStream;
            return new ConsStream(list.car, () => FromList(list.cdr));
        }
    }

    /// <summary>The one "no solution". It is an expression too, as the rules cast a match result
    /// to Sexp before comparing it with theEmptyStream.</summary>
    internal sealed class EmptyStream : Sexp
    {
        public override Sexp getHead() { return null; }
        public override Flowable getTail() { return this; }
        public override bool isSingletonStream() { return false; }
        public override bool equalp(Sexp other) { return false; }
        public override string ToString() { return "#<empty-stream>"; }
    }

    /// <summary>A stream whose first element is known and whose rest is computed once, when read.</summary>
    public sealed class ConsStream : KStream
    {
        private readonly Sexp head;
        private Func<Flowable> restThunk;
        private Flowable rest;

        public ConsStream(Sexp head, Func<Flowable> rest)
        {
            this.head = head;
            this.restThunk = rest;
        }

        public override Sexp getHead() { return head; }

        public override Flowable getTail()
        {
            if (restThunk != null)
            {
                rest = Force(restThunk());
                restThunk = null;
            }
            return rest;
        }
    }

    /// <summary>A pair cell: every expression is one, and so is every non-empty result stream of a match.</summary>
    public abstract class InputPair : KStream
    {
        public Sexp car;
        public Compound cdr;
    }

    /// <summary>A function value: flatmap applies it to one element, cross to two. Closures are
    /// function values too.</summary>
    public class InternalFunction : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom, Zenletia.Kablok.Runtime.utils.DelayedCallInterface
    {
        /// <summary>Scratch slot for the environment a flatmap callback has just adjoined; it must be
        /// read right after it is written.</summary>
        public static Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult;

        private readonly InternalFunction inner;

        public InternalFunction() { }

        public InternalFunction(InternalFunction inner) { this.inner = inner; }

        public virtual Flowable applyTo(Sexp x)
        {
            return inner != null ? inner.applyTo(x) : x;
        }

        public virtual Flowable combine(Sexp x, Sexp y)
        {
            return inner != null ? inner.combine(x, y) : x;
        }

        public virtual Flowable call(int id, object[] state, Sexp arg)
        {
            return applyTo(arg);
        }

        public override string ToString() { return "#<function " + GetType().Name + ">"; }
    }

    public sealed class LambdaFunction : InternalFunction
    {
        private readonly Func<Sexp, Flowable> one;
        private readonly Func<Sexp, Sexp, Flowable> two;
        public LambdaFunction(Func<Sexp, Flowable> one) { this.one = one; }
        public LambdaFunction(Func<Sexp, Sexp, Flowable> two) { this.two = two; }
        public override Flowable applyTo(Sexp x) { return one(x); }
        public override Flowable combine(Sexp x, Sexp y) { return two(x, y); }
    }
}
