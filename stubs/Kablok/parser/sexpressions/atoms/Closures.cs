// A replacement, written for this project, for the Kablok runtime's function values: compiled
// closures, type constructors, properties and the typed expressions that constructors build.
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.atoms
{
    /// <summary>A function value that takes an argument list.</summary>
    public abstract class Apply : InternalFunction
    {
        public abstract Flowable apply(Compound args, Flowable exp, Globals globals);
    }

    public abstract class EvalAtom : Apply { }

    public abstract class ClosureAtom : EvalAtom, Ifable
    {
        /// <summary>The environment the closure was made in.</summary>
        public Environment env;
        public Globals globals;

        protected ClosureAtom() { }
        protected ClosureAtom(Environment env) { this.env = env; }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) { return Fail(exp); }

        public Environment getEnvironment() { return env; }
        public override Flowable call(int id, object[] state, Sexp arg) { return KStream.theEmptyStream; }

        /// <summary>As a function over stream elements, the closure is applied to each element.</summary>
        public override Flowable applyTo(Sexp x) { return apply(new Compound(x, Compound.nil), null, globals ?? Globals.actualglobals); }
        public virtual Flowable ifmethod(int label, Environment env, Globals globals) { return KStream.theEmptyStream; }
        public virtual Flowable match(Compound args, Environment env, Globals globals) { return KStream.theEmptyStream; }
        public virtual Flowable smatch(Sexp exp, Environment env, Globals globals) { return KStream.theEmptyStream; }
        public virtual void execbody(Environment env, Globals globals) { }

        /// <summary>What a closure answers when its arguments do not match.</summary>
        public static Flowable Fail(Flowable exp)
        {
            if (exp == parser.SymbolTable.CallXOperator) return KStream.theEmptyStream;
            if (exp is SymbolAtom) return exp;
            throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }

        public override string ToString() { return "#<closure " + GetType().Name + ">"; }
    }

    /// <summary>A constructor of typed expressions: applied to arguments that its match accepts, it
    /// builds an expression of its type whose methods execbody defines.</summary>
    public class TypeConstructor : ClosureAtom
    {
        public SymbolAtom type;
        /// <summary>The tag the constructor is given: the objects it makes are written, and matched,
        /// as nodes of that tag, whatever type a subclass then sets.</summary>
        private readonly SymbolAtom tag;

        public TypeConstructor() { }
        public TypeConstructor(SymbolAtom type) { this.type = type; this.tag = type; }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (this.globals == null) this.globals = globals;
            Environment home = env ?? (globals ?? Globals.actualglobals).THE_USER_ENVIRONMENT;
            Flowable frames = match(args, home, globals);
            if (frames == KStream.theEmptyStream || frames == null) return Fail(exp);
            Sexp functor = tag ?? type ?? (Sexp)SymbolTable.getSymbol(GetType().Name);
            return frames.flatmap(new GenericInternalFunction(new Builder(this, functor, args, home, globals), 0));
        }

        private sealed class Builder : DelayedCallInterface
        {
            private readonly TypeConstructor ctor; private readonly Sexp functor; private readonly Compound args;
            private readonly Environment home; private readonly Globals globals;
            public Builder(TypeConstructor ctor, Sexp functor, Compound args, Environment home, Globals globals)
            { this.ctor = ctor; this.functor = functor; this.args = args; this.home = home; this.globals = globals; }
            public Flowable call(int id, object[] state, Sexp frame)
            {
                // The methods see the object they belong to as self.
                Environment methods = home.adjoin((Frame)frame);
                TypedExpression made = new TypedExpression(ctor, new Compound(functor, args), methods);
                methods.defineVariable(SymbolTable.getSymbol("self"), made);
                ctor.execbody(methods, globals);
                return made;
            }
        }
    }

    /// <summary>A property: a closure that matches one expression through smatch.</summary>
    public class Property : ClosureAtom
    {
        /// <summary>The type the property belongs to.</summary>
        public SymbolAtom type;

        public Property() { }
        public Property(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (args == Compound.nil || args.cdr != Compound.nil) return Fail(exp);
            Flowable r = smatch(args.car, env, globals);
            return r == KStream.theEmptyStream ? Fail(exp) : r;
        }
    }
}

namespace Zenletia.Kablok.Runtime.parser.sexpressions
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>An expression made by a type constructor; its methods live in its own environment.</summary>
    public class TypedExpression : Atom
    {
        public readonly TypeConstructor constructor;
        private readonly Sexp expression;
        public readonly Environment methods;

        public TypedExpression(TypeConstructor constructor, Sexp expression, Environment methods)
        { this.constructor = constructor; this.expression = expression; this.methods = methods; }

        public override bool typedExpressionp() { return true; }
        public override Sexp getExpression() { return expression; }
        public override bool equalp(Sexp other) { return other is TypedExpression && expression.equalp(((TypedExpression)other).expression); }
        public override int GetHashCode() { return expression.GetHashCode(); }
        public override string ToString() { return expression.ToString(); }
    }
}
