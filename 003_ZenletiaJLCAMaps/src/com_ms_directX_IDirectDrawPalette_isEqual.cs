/*
 * Implements a callable policy rule that matches its arguments against patterns and builds a
 * result from the first one that fits. apply binds the incoming arguments under m60892 through
 * MUtils.mmpat. evaluateRules takes the head of that binding and tries three matchers in order,
 * stopping at the first whose result is not KStream.theEmptyStream. Each matcher threads a Frame
 * of variable bindings. The first pattern matches a nested term through a flatmap whose
 * continuation comes back into this object through call with label 0. The chosen frame is adjoined
 * to the environment before its branch builds the returned value.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using PolicyMap = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectDrawPalette_isEqual : ClosureAtom
    {
        /// <summary>
        /// The environment given here is the inherited env that apply later passes to MUtils.mmpat.
        /// </summary>
        public com_ms_directX_IDirectDrawPalette_isEqual(Environment env)
            : base(env)
        {
        }

        /// <returns>flowable sexp value representing the the result of this delayable call</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment transEnv = null;
            // The returned environment holds the call's arguments under m60892, which
            // evaluateRules reads back.
            transEnv = MUtils.mmpat(PolicyMap.xxxx.m60892, args, env);
            return evaluateRules(transEnv, globals);
        }

        /// <param name="transEnv"> the shared environment</param>
        /// <param name="globals">some literals that appear in the policy</param>
        public Flowable evaluateRules(Environment transEnv, Globals globals)
        {
            // Only the head of the bound value is matched, so any later elements are never
            // examined.
            Sexp pred = transEnv.lookupVariable(PolicyMap.xxxx.m60892).getHead();
            Flowable result = null;
            // Every matcher starts from the empty frame and returns a frame extended with its
            // bindings, or the empty stream on failure.
            Frame cframe = PairFrame.nil;
            // The assignment inside the test keeps the match stream so the branch can take its
            // first frame.
            if ((result = matchFirstPattern(pred, cframe, transEnv, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the stream is adjoined; any further frames the flatmap
                // produced are ignored.
                transEnv = transEnv.adjoin((Frame)result.getHead());
                // Uses m60904 from the head pair and z160957 from the trailing argument, both
                // bound by the first pattern. Each argument list is built by chaining cross with
                // Compound.consFunc and ends in Compound.nil.
                return transEnv.lookupVariable(PolicyMap.xxxx.m60914).apply(transEnv.lookupVariable(PolicyMap.xxxx.z160915).apply(transEnv.lookupVariable(PolicyMap.xxxx.m60916).apply(transEnv.lookupVariable(PolicyMap.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) PolicyMap.xxxxx.z126029).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.z160917).apply(transEnv.lookupVariable(PolicyMap.xxxx.m60912).apply(transEnv.lookupVariable(PolicyMap.xxxx.m60896).apply(((Sexp) PolicyMap.xxxxx.z135611).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.m60916).apply(transEnv.lookupVariable(PolicyMap.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((result = matchSecondPattern(pred, cframe, transEnv, globals)) != KStream.theEmptyStream)
            {
                transEnv = transEnv.adjoin((Frame)result.getHead());
                // Uses only z160957, bound by bindSecondArgument, and passes Globals.TRUE as the
                // first element of the outer argument list.
                return transEnv.lookupVariable(PolicyMap.xxxx.z160921).apply(((Sexp) Globals.TRUE).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.m60922).apply(transEnv.lookupVariable(PolicyMap.xxxx.z160923).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) PolicyMap.xxxxx.z126029).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.m60924).apply(transEnv.lookupVariable(PolicyMap.xxxx.z160943).apply(transEnv.lookupVariable(PolicyMap.xxxx.m60944).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp) PolicyMap.xxxx.m60946, (Compound) Compound.nil), transEnv.lookupVariable(PolicyMap.xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.m60896).apply(((Sexp) PolicyMap.xxxxx.z135611).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, transEnv.lookupVariable(PolicyMap.xxxx.z160913).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((result = matchAny(pred, PairFrame.nil, transEnv, globals)) != KStream.theEmptyStream)
            {
                transEnv = transEnv.adjoin((Frame)result.getHead());
                // Reached when neither named pattern fits but matchAny yields a frame; the result
                // is the empty list rather than FALSE.
                return (Compound.nil);
            }
            else return ((Sexp) Globals.FALSE);
        }

        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Ignores the expression and returns the frame it was given, which evaluateRules
            // passes as PairFrame.nil.
            return (cframe);
        }

        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns null when the functor differs, so exp is reassigned to the
            // checked term, whose cdr holds its arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
            ((Sexp) PolicyMap.xxxx.m60920))) != null)
            {
                return bindSecondArgument(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable bindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: (a) binds a to z160957, while () or (a b) give the
            // empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(PolicyMap.xxxx.z160957, (Flowable) exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
            ((Sexp) PolicyMap.xxxx.z160911))) != null)
            {
                return matchFirstArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable matchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An argument-less term cannot match, because the pattern needs a head term and a
            // trailing argument.
            if (exp != Compound.nil)
            {
                // The first argument must itself be a term with functor m60908 carrying two
                // arguments.
                Flowable next = matchFirstHead(exp.car, cframe, env, globals);
                com_ms_directX_IDirectDrawPalette_isEqual closure = this;
                int lbl = 0;
                // The slot order must agree with the casts in call: remaining arguments,
                // environment, globals.
                object[] capture = new object[3];
                capture[0] = exp.cdr;
                capture[1] = env;
                capture[2] = globals;
                // flatmap runs the continuation on each frame from the head match, so
                // bindFirstRest extends that frame rather than an empty one.
                return next.flatmap(new GenericInternalFunction(closure, lbl, capture));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable bindFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same one-element rule as bindSecondArgument, applied to the arguments after the head
            // term.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(PolicyMap.xxxx.z160957, (Flowable) exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable matchFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
            ((Sexp) PolicyMap.xxxx.m60908))) != null)
            {
                return bindFirstPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable bindFirstPair(Compound expr, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required: (a b) binds a to m60904 and b to z160905, while
            // (a b c) gives the empty stream.
            if (expr.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(PolicyMap.xxxx.m60904, (Flowable) expr.car));
                expr = expr.cdr;
                cframe = cframe.addBinding(new Binding(PolicyMap.xxxx.z160905, (Flowable) expr.car));
                expr = expr.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry point for GenericInternalFunction. The state array is the capture
        /// from matchFirstArguments, and arg is the frame from the head match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            int __jumppc = label;

            // Only label 0 is handled; any other label returns null.
            if (__jumppc != 0)
            {
            }
            else result = bindFirstRest(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));

            return (result);
        }
    }
}
