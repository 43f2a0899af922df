/*
 * Rewrites one matched call expression into a new expression tree, as a callable closure over its
 * creation environment. apply binds the argument pattern and hands the first bound expression to
 * Match, which tries an instance-call shape, then a static-call shape, then a catch-all, in that
 * order. Each matcher returns either a frame of bindings or KStream.theEmptyStream as its failure
 * signal, and nested matchers pass the same frame down and extend it. A successful frame is
 * adjoined to the environment so that Target and the builder functions can be looked up from it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose apply runs the pattern match and the tree rewrite below.
    /// </summary>
    public class com_ms_directX_DirectSoundBuffer_getVolume
        : ClosureAtom
    {
        /// <summary>
        /// Keeps env as the closure's environment, which apply matches against.
        /// </summary>
        public com_ms_directX_DirectSoundBuffer_getVolume(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The exp parameter is not read here; only args is matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment
            bindings = null;
            // Matches args against the ArgsPattern variable in this closure's environment, and
            // Match then reads that variable back from the resulting bindings.
            bindings = MUtils.mmpat(MapSymbols.Names.ArgsPattern, args, this.env);
            return Match(bindings, globals);
        }
        /// <summary>
        /// The first matcher that yields a frame decides the result, and later matchers are not
        /// tried.
        /// </summary>
        public Flowable Match(Environment env, Globals globals)
        {
            // pattern bindings
            Sexp
            eaddr_name = (Sexp)env.lookupVariable(MapSymbols.Names.ArgsPattern).getHead();

            // pattern matching parts
            Flowable
            frame = null;

            // aux variables environment
            Frame
            frame0 = PairFrame.nil;

            // The instance-call shape is tried first, so an expression that matches it never
            // reaches the static or catch-all branches.
            if ((frame = MatchInstanceCall(eaddr_name, frame0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frame.getHead());
                // Builds, through cons lists, roughly (MakeInvocation (MakeMemberAccess
                // (MakeExpression Target) VolumeMember) (MakeArguments)), with each builder
                // applied to its own argument list.
                return env.lookupVariable(MapSymbols.Names.MakeInvocation).apply(env.lookupVariable(MapSymbols.Names.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Names.MakeExpression).apply(env.lookupVariable(MapSymbols.Names.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Constants.VolumeMember.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Names.MakeArguments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((frame = MatchStaticCall(eaddr_name, frame0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frame.getHead());
                // Builds a static invocation whose argument list is, in order: FALSE, a type
                // access made from the type name and namespace builders, VolumeMember, the static
                // arguments and the node info.
                return env.lookupVariable(MapSymbols.Names.MakeStaticInvocation).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Names.MakeTypeAccess).apply(env.lookupVariable(MapSymbols.Names.MakeTypeName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Names.MakeTypeNamespace).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, MapSymbols.Constants.VolumeMember.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Names.MakeStaticArguments).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Names.MakeNodeInfo).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((frame = MatchAny(eaddr_name, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frame.getHead());
                // In the catch-all case the frame from MatchAny is adjoined, but the result is the
                // empty list.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and returns the given frame unchanged, adding no bindings.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Checks the functor against the static-call name and passes the remaining arguments on. A
        /// failed check gives the empty stream.
        /// </summary>
        public Flowable MatchStaticCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Names.StaticCallFunctor)) != null)
                return MatchStaticCallArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// A static call matches only when nothing follows the functor.
        /// </summary>
        public Flowable MatchStaticCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Performs the same functor check as above, but for instance calls.
        /// </summary>
        public Flowable MatchInstanceCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Names.InstanceCallFunctor)) != null)
                return MatchInstanceCallArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchInstanceCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument, and that argument must itself be a this-access.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchThisAccess(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchThisAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Names.ThisAccessFunctor)) != null)
                return MatchThisAccessArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchThisAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two parts. For example, (a b) binds Target to a and TargetInfo to
            // b. Any other length fails.
            if (exp.Length() == 2)
            {
                // addBinding returns the extended frame, so cframe is reassigned at each step.
                cframe = cframe.addBinding(new Binding(MapSymbols.Names.Target, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MapSymbols.Names.TargetInfo, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }		
            else
                return KStream.theEmptyStream;
        }
    }
}
