// A replacement, written for this project, for the Kablok runtime's matcher helpers.
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.matcher
{
    public class MUtils
    {
        /// <summary>Binds an argument list to a parameter pattern in a child of env. A symbol takes the
        /// arguments as a stream of values (its head is the first argument); a list binds its symbols
        /// one by one, a dotted or segment tail taking the rest. Arguments that do not fit leave the
        /// names unbound.</summary>
        public static Environment mmpat(Sexp pattern, Compound args, Environment env)
        {
            Frame frame = PairFrame.nil;
            if (args == null) args = Compound.nil;
            // A match that starts from no environment (env null) starts from the program's.
            if (env == null) env = Globals.actualglobals.THE_USER_ENVIRONMENT;
            // One argument is bound as itself (a value is a stream of one), as the maps that cast
            // the pattern variable to Sexp take it.
            if (pattern is SymbolAtom)
                frame = frame.addBinding(new Binding((SymbolAtom)pattern, args != Compound.nil && args.cdr == Compound.nil ? (Flowable)args.car : KStream.FromList(args)));
            else if (pattern is Compound)
            {
                Compound p = (Compound)pattern, a = args;
                while (p != Compound.nil && a != Compound.nil && p.car is SymbolAtom)
                {
                    frame = frame.addBinding(new Binding((SymbolAtom)p.car, a.car));
                    p = p.cdr; a = a.cdr;
                }
            }
            return env.adjoin(frame);
        }

        public static Environment mmpat(SymbolAtom pattern, Compound args, Environment env) { return mmpat((Sexp)pattern, args, env); }

        public static Environment mmpat(Zenletia.Kablok.Runtime.utils.Symbol pattern, Compound args, Environment env) { return mmpat((Sexp)(SymbolAtom)pattern, args, env); }

        /// <summary>The argument list given as a stream: its first solution.</summary>
        public static Environment mmpat(Sexp pattern, Flowable args, Environment env) { return mmpat(pattern, args == null ? Compound.nil : (Compound)args.getHead(), env); }

        /// <summary>Sends a message to an object: a typed expression answers with the method of that
        /// name; any other value is a function that takes the message's head before the arguments.</summary>
        public static Flowable theexecuting(Compound message, Flowable obj)
        {
            Sexp selector = message.car;
            return obj.flatmap(new MessageFunction(selector, message.cdr));
        }

        private sealed class MessageFunction : InternalFunction
        {
            private readonly Sexp selector; private readonly Compound extra;
            public MessageFunction(Sexp selector, Compound extra) { this.selector = selector; this.extra = extra; }
            public override Flowable applyTo(Sexp target)
            {
                TypedExpression t = target as TypedExpression;
                if (t != null && selector is SymbolAtom)
                {
                    Flowable m = t.methods.find((SymbolAtom)selector);
                    if (m != null) return m;
                }
                return new MessageSend(target, selector, extra);
            }
        }

        /// <summary>The function that calls the receiver with the message's head (and its other
        /// parts) in front of the arguments.</summary>
        private sealed class MessageSend : ClosureAtom
        {
            private readonly Sexp target; private readonly Sexp selector; private readonly Compound extra;
            public MessageSend(Sexp target, Sexp selector, Compound extra) { this.target = target; this.selector = selector; this.extra = extra; }
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                Compound all = new Compound(selector, Compound.append(extra, args));
                return target.apply(all, exp, globals);
            }
        }
    }

    public class MCastUtilsRuntime
    {
        public static Frame asFrame(Sexp s) { return (Frame)s; }
    }

    public class WfeHelper
    {
        /// <summary>The expression when it is a list headed by functor, else null.</summary>
        public static Compound wfeFunctorCheckExpression(Sexp exp, Sexp functor)
        {
            exp = wfeCheckExpression(exp);
            Compound c = exp as Compound;
            if (c == null || c == Compound.nil || c.car == null) return null;
            return c.car.equalp(functor) ? c : null;
        }

        /// <summary>The expression when it is well formed, a list (a typed expression gives its
        /// expression, a segment value the list (segment elements...) that the rules match it as),
        /// else null: the callers take what it answers as a compound.</summary>
        public static Sexp wfeCheckExpression(Sexp exp)
        {
            if (exp is TypedExpression) exp = exp.getExpression();
            if (exp is SegmentAtom) exp = new Compound(SymbolTable.getSymbol("segment"), exp.segmentValue());
            return exp as Compound;
        }
    }

    public class AMHelper
    {
        /// <summary>Whether exp is of the type: made by that type's constructor or declaring the
        /// type in its own environment (a primitive type form is vj-type and vj-primitive-type), a
        /// list headed by the type whose arguments that constructor accepts, or any value that a
        /// property bound under the type accepts (vj-constant takes a plain number or string,
        /// vj-names-reference an ($id name) node, break-statement-trans a translated (%break),
        /// net-modifier a (%public)).</summary>
        public static bool isType(Sexp type, Sexp exp, Environment env, Globals globals)
        {
            return isType((SymbolAtom)type, exp, env, globals);
        }

        public static bool isType(SymbolAtom type, Sexp exp, Environment env, Globals globals)
        {
            if (exp == null) return false;
            TypedExpression t = exp as TypedExpression;
            if (t != null && (t.constructor.type == type || t.methods != null && t.methods.declaresType(type) || t.getExpression() is Compound && ((Compound)t.getExpression()).car == type)) return true;
            Flowable defs = env.find(type) ?? KStream.theEmptyStream;
            if (defs is Clauses) defs = ((Clauses)defs).Definitions;
            for (Flowable s = defs; s != KStream.theEmptyStream; s = s.getTail())
            {
                Property p = s.getHead() as Property;
                if (p != null && p.smatch(exp, p.env ?? env, globals) != KStream.theEmptyStream) return true;
            }
            Compound c = exp as Compound;
            if (c == null || c == Compound.nil || c.car != type) return false;
            Flowable ctor = env.find(type);
            if (ctor == null) return env.isDeclaredType(type);
            for (Flowable s = ctor; s != KStream.theEmptyStream; s = s.getTail())
            {
                ClosureAtom tc = s.getHead() as ClosureAtom;
                if (tc != null && tc.match(c.cdr, tc.env ?? env, globals) != KStream.theEmptyStream) return true;
            }
            return false;
        }
    }

    /// <summary>One argument matcher: extends a frame for an expression, or answers the empty stream.</summary>
    public abstract class SchMatcherFunc : Zenletia.Kablok.Runtime.utils.DelayedCallInterface
    {
        public abstract Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals);
        public virtual Flowable call(int id, object[] state, Sexp arg) { return KStream.theEmptyStream; }
    }

    public class SchMatcherFuncList
    {
        public readonly SchMatcherFunc first;
        public readonly SchMatcherFuncList rest;
        public SchMatcherFuncList(SchMatcherFunc first, SchMatcherFuncList rest) { this.first = first; this.rest = rest; }
    }

    /// <summary>Runs every matcher of the list on the expression, each on the frames of the one before.</summary>
    public class MatchSchArgs
    {
        public Flowable apply(SchMatcherFuncList matchers, Sexp exp, object frame, Environment env, Globals globals)
        {
            Flowable frames = (Flowable)(frame ?? PairFrame.nil);
            for (SchMatcherFuncList m = matchers; m != null && frames != KStream.theEmptyStream; m = m.rest)
            {
                SchMatcherFunc f = m.first;
                frames = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(new Step(f, exp, env, globals), 0));
            }
            return frames;
        }

        private sealed class Step : Zenletia.Kablok.Runtime.utils.DelayedCallInterface
        {
            private readonly SchMatcherFunc f; private readonly Sexp exp; private readonly Environment env; private readonly Globals globals;
            public Step(SchMatcherFunc f, Sexp exp, Environment env, Globals globals) { this.f = f; this.exp = exp; this.env = env; this.globals = globals; }
            public Flowable call(int id, object[] state, Sexp frame) { return f.match(exp, (Frame)frame, env, globals); }
        }
    }

    /// <summary>Flatmapped over the frames of a match: binds the matched expression under the name.</summary>
    public class SchMatcherInternalFunction : InternalFunction
    {
        private readonly SymbolAtom name; private readonly Sexp exp;
        public SchMatcherInternalFunction(SymbolAtom name, SchMatcherFuncList matchers, Sexp exp, Environment env)
        {
            this.name = name; this.exp = exp;
        }
        public override Flowable applyTo(Sexp frame) { return ((Frame)frame).addBinding(new Binding(name, exp)); }
    }
}
