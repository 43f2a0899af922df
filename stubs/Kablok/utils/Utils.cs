// A replacement, written for this project, for the Kablok runtime's callbacks and program bases.
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.utils
{
    /// <summary>A call back into compiled code: label id with the saved state and the current element.</summary>
    public interface DelayedCallInterface
    {
        Flowable call(int id, object[] state, Sexp arg);
    }

    /// <summary>The branches of a compiled if.</summary>
    public interface Ifable
    {
        Flowable ifmethod(int label, Environment env, Globals globals);
    }

    /// <summary>The name of a variable, as some compiled code casts it.</summary>
    public interface Symbol { }

    /// <summary>Applied to an element e, calls target.call(id, state, e).</summary>
    public class GenericInternalFunction : InternalFunction
    {
        private readonly DelayedCallInterface target;
        private readonly int id;
        private readonly object[] state;

        public GenericInternalFunction(DelayedCallInterface target, int id, params object[] state)
        {
            this.target = target; this.id = id; this.state = state;
        }

        public override Flowable applyTo(Sexp x) { return target.call(id, state, x); }
        public override Flowable call(int id, object[] state, Sexp arg) { return target.call(id, state, arg); }
    }

    /// <summary>Combines two elements through target.call(id, state, (x y)).</summary>
    public class BinaryInternalFunction : InternalFunction
    {
        private readonly DelayedCallInterface target;
        private readonly int id;
        private readonly object[] state;

        public BinaryInternalFunction(DelayedCallInterface target, int id, params object[] state)
        {
            this.target = target; this.id = id; this.state = state;
        }

        public override Flowable combine(Sexp x, Sexp y) { return target.call(id, state, new Compound(x, new Compound(y, Compound.nil))); }
    }

    /// <summary>A delayed stream: the first read calls target.call(id, state, null) and keeps the result.</summary>
    public class GenericPromise : KStream, Forzable, DelayedCallInterface
    {
        private readonly DelayedCallInterface target;
        private readonly int id;
        private readonly object[] state;
        private Flowable value;

        public GenericPromise(DelayedCallInterface target, int id, params object[] state)
        {
            this.target = target; this.id = id; this.state = state;
        }

        public Flowable force()
        {
            if (value == null) value = KStream.Force(target.call(id, state, null) ?? theEmptyStream);
            return value;
        }

        public override Sexp getHead() { return force().getHead(); }
        public override Flowable getTail() { return force().getTail(); }

        public Flowable call(int id, object[] state, Sexp arg) { return target.call(id, state, arg); }
    }

    /// <summary>The function of a compiled if: for each condition value it runs the then label, or
    /// the else label when the value is #f.</summary>
    public class ifinternalfunction : InternalFunction
    {
        private readonly int thenLabel, elseLabel;
        private readonly Ifable target;
        private readonly Environment env;
        private readonly Globals globals;

        public ifinternalfunction(int thenLabel, int elseLabel, Ifable target, Environment env, Globals globals)
        {
            this.thenLabel = thenLabel; this.elseLabel = elseLabel; this.target = target; this.env = env; this.globals = globals;
        }

        public override Flowable applyTo(Sexp x)
        {
            return target.ifmethod(x != Globals.FALSE ? thenLabel : elseLabel, env, globals);
        }
    }

    /// <summary>Flatmapped over a handler closure: applies it to the thrown value.</summary>
    public class KCatchInternalFunction : InternalFunction
    {
        private readonly Exception exception;
        private readonly Globals globals;

        public KCatchInternalFunction(Exception exception, Globals globals) { this.exception = exception; this.globals = globals; }

        public override Flowable applyTo(Sexp handler)
        {
            UserThrownKablokException u = exception as UserThrownKablokException;
            Sexp thrown = u != null ? u.type : new StringAtom(exception.Message);
            return handler.apply(new Compound(thrown, Compound.nil), null, globals);
        }
    }

    /// <summary>A module of compiled rules; initialize defines its functions in the environment.</summary>
    public abstract class FileBase
    {
        public virtual int initialize(Environment env, Globals globals) { return 0; }
    }

    /// <summary>A program of compiled rules: mainmethod sets up the runtime and defines the program's
    /// functions; evaluate runs program text in the environment it made.</summary>
    public abstract class MainBase
    {
        public Globals globals;
        public Environment env;

        public abstract Flowable mainmethod(SegmentAtom arguments);

        public Globals getGlobals() { return globals; }

        /// <summary>Sets the program up once.</summary>
        public void initialize()
        {
            if (env == null) mainmethod(new SegmentAtom(Compound.nil, Compound.nil));
        }

        /// <summary>Reads each expression of the text and evaluates it in the program's environment;
        /// answers the last value.</summary>
        public Sexp evaluate(string text)
        {
            initialize();
            Sexp last = Compound.nil;
            foreach (Sexp e in Zenletia.Kablok.Runtime.parser.Reader.readAll(text))
                last = Evaluator.eval(e, env, globals).forceAllSolutions();
            return last;
        }
    }
}
