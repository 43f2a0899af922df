// A replacement, written for this project, for the Kablok runtime's evaluator of program text:
// a symbol is looked up, a literal is itself, a list applies its evaluated head to its evaluated
// arguments through the same apply the compiled closures use, and the special forms quote, define,
// set!, lambda, if, begin, let, and, or and cond work as in Scheme, on streams of solutions.
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static class Evaluator
    {
        private static readonly SymbolAtom Quote = SymbolTable.getSymbol("quote"), Define = SymbolTable.getSymbol("define"),
            Set = SymbolTable.getSymbol("set!"), Lambda = SymbolTable.getSymbol("lambda"), If = SymbolTable.getSymbol("if"),
            Begin = SymbolTable.getSymbol("begin"), Let = SymbolTable.getSymbol("let"), And = SymbolTable.getSymbol("and"),
            Or = SymbolTable.getSymbol("or"), Cond = SymbolTable.getSymbol("cond"), Else = SymbolTable.getSymbol("else");
        internal static readonly SymbolAtom Dot = SymbolTable.getSymbol(".");

        public static Flowable eval(Sexp e, Environment env, Globals globals)
        {
            if (e is SymbolAtom) return env.lookupVariable((SymbolAtom)e);
            if (e is QuotedAtom) return ((QuotedAtom)e).getExpression();
            Compound c = e as Compound;
            if (c == null || c == Compound.nil) return e;
            Sexp head = c.car;
            if (head == Quote) return second(c);
            if (head == Define)
            {
                Sexp target = second(c);
                if (target is Compound)
                {
                    Compound sig = (Compound)target;
                    env.defineVariable(sig.car, new LambdaClosure(sig.cdr, c.cdr.cdr, env));
                    return sig.car;
                }
                env.defineVariable(target, c.cdr.cdr == Compound.nil ? (Flowable)Compound.nil : KStream.Force(eval(third(c), env, globals)));
                return target;
            }
            if (head == Set) { env.setVariable(second(c), KStream.Force(eval(third(c), env, globals))); return second(c); }
            if (head == Lambda) return new LambdaClosure(second(c) as Compound ?? new Compound(Dot, new Compound(second(c), Compound.nil)), c.cdr.cdr, env);
            if (head == If)
            {
                Compound rest = c.cdr.cdr;
                return eval(second(c), env, globals).flatmap(new LambdaFunction(v =>
                    v != Globals.FALSE ? eval(rest.car, env, globals)
                    : rest.cdr == Compound.nil ? (Flowable)Globals.FALSE : eval(rest.cdr.car, env, globals)));
            }
            if (head == Begin) return body(c.cdr, env, globals);
            if (head == Let)
            {
                Frame f = PairFrame.nil;
                for (Compound b = (Compound)second(c); b != Compound.nil; b = b.cdr)
                {
                    Compound pair = (Compound)b.car;
                    f = f.addBinding(new Binding(pair.car, KStream.Force(eval(pair.cdr.car, env, globals))));
                }
                return body(c.cdr.cdr, env.adjoin(f), globals);
            }
            if (head == And)
            {
                Flowable v = Globals.TRUE;
                for (Compound a = c.cdr; a != Compound.nil; a = a.cdr)
                {
                    v = KStream.Force(eval(a.car, env, globals));
                    if (v.getHead() == Globals.FALSE) return Globals.FALSE;
                }
                return v;
            }
            if (head == Or)
            {
                for (Compound a = c.cdr; a != Compound.nil; a = a.cdr)
                {
                    Flowable v = KStream.Force(eval(a.car, env, globals));
                    if (v != KStream.theEmptyStream && v.getHead() != Globals.FALSE) return v;
                }
                return Globals.FALSE;
            }
            if (head == Cond)
            {
                for (Compound a = c.cdr; a != Compound.nil; a = a.cdr)
                {
                    Compound clause = (Compound)a.car;
                    if (clause.car == Else || KStream.Force(eval(clause.car, env, globals)).getHead() != Globals.FALSE)
                        return clause.cdr == Compound.nil ? Globals.TRUE : body(clause.cdr, env, globals);
                }
                return Globals.FALSE;
            }
            Flowable fns = eval(head, env, globals);
            Flowable args = Compound.nil;
            List<Sexp> argExps = new List<Sexp>();
            for (Compound a = c.cdr; a != Compound.nil; a = a.cdr) argExps.Add(a.car);
            for (int i = argExps.Count - 1; i >= 0; i--)
                args = eval(argExps[i], env, globals).cross(Compound.consFunc, args);
            return fns.apply(args, null, globals);
        }

        /// <summary>Evaluates each expression in turn; the last gives the result.</summary>
        public static Flowable body(Compound exps, Environment env, Globals globals)
        {
            Flowable v = Compound.nil;
            for (Compound b = exps; b != Compound.nil; b = b.cdr)
            {
                if (b.cdr != Compound.nil) eval(b.car, env, globals).forceAllSolutions();
                else v = eval(b.car, env, globals);
            }
            return v;
        }

        private static Sexp second(Compound c) { return c.cdr.car; }
        private static Sexp third(Compound c) { return c.cdr.cdr.car; }
    }

    /// <summary>A function made by lambda or define in program text.</summary>
    public class LambdaClosure : ClosureAtom
    {
        private readonly Compound parameters;
        private readonly Compound bodyExps;

        public LambdaClosure(Compound parameters, Compound body, Environment env) : base(env)
        {
            this.parameters = parameters; this.bodyExps = body;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Frame f = PairFrame.nil;
            Compound p = parameters, a = args;
            while (p != Compound.nil)
            {
                if (p.car == Evaluator.Dot)
                {
                    f = f.addBinding(new Binding(p.cdr.car, a));
                    a = Compound.nil;
                    break;
                }
                if (a == Compound.nil) return Fail(exp);
                f = f.addBinding(new Binding(p.car, a.car));
                p = p.cdr; a = a.cdr;
            }
            if (a != Compound.nil) return Fail(exp);
            return Evaluator.body(bodyExps, env.adjoin(f), globals);
        }

        public override string ToString() { return "#<lambda " + parameters + ">"; }
    }
}
