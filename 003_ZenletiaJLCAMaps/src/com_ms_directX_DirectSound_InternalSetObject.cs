/*
 * Implements a callable closure that rewrites one argument expression according to its shape.
 * `apply` binds the incoming arguments to `xxxx.z138399`, and `function` then tries the matchers
 * in a fixed order. Each matcher returns a frame of bindings, or `KStream.theEmptyStream` when the
 * shape does not fit. The first form is an `xxxx.m38418` expression whose first argument is a
 * two-part `xxxx.z138415` form and which has exactly one more argument. The second form is an
 * `xxxx.m38426` expression with one argument. Matching the first form's trailing argument
 * continues through `call` with label 0.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx;

    public class com_ms_directX_DirectSound_InternalSetObject : ClosureAtom
    {
        public com_ms_directX_DirectSound_InternalSetObject(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds the argument list against the `xxxx.z138399` pattern to get an environment, then
        /// hands that environment to `function`, which does the matching and builds the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            bound = MUtils.mmpat(xxxx.z138399, args, env);
            return this.function(bound, globals);
        }

        public Flowable function(Environment env, Globals globals)
        {
            // Takes the head of the value bound to `xxxx.z138399`, so only the first matched
            // element is examined by the matchers below.
            Sexp expr = env.lookupVariable(xxxx.z138399).getHead();
            Flowable cframeAux;
            Frame cframe = PairFrame.nil;
            // The order of the tests matters, because the first match that yields a frame wins and
            // `MatchAny` accepts everything. Each branch adjoins its frame, so the bindings it
            // made become visible to the later `lookupVariable` calls.
            if ((cframeAux = this.MatchFirstForm(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframeAux.getHead());
                // For `(m38418 (z138415 a b) c)`, `a` is bound to `xxxx.z138411` and `c` to
                // `xxxx.m38530`. The function bound to `xxxx.z138419` is called with two
                // arguments: `m38420` applied to `z138421(a)` and `xxxxx.z126015`, and `z138423`
                // applied to `z138421(c)`. The binding `m38412` (`b`) is not used here.
                return env.lookupVariable(xxxx.z138419).apply(env.lookupVariable(xxxx.m38420).apply(env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z126015.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138423).apply(env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((cframeAux = this.MatchSecondForm(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframeAux.getHead());
                // For `(m38426 c)`, only `c` is bound, as `xxxx.m38530`. The function bound to
                // `xxxx.z138427` receives `Globals.TRUE` followed by a nested list. Inside that
                // list, `c` is wrapped with `xxxx.m38480` by `MUtils.theexecuting` before being
                // passed to `xxxx.z138479`.
                return env.lookupVariable(xxxx.z138427).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(xxxx.m38428).apply(env.lookupVariable(xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z126015.cross(Compound.consFunc, env.lookupVariable(xxxx.z138431).apply(env.lookupVariable(xxxx.z138477).apply(env.lookupVariable(xxxx.z138537).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138479).apply(MUtils.theexecuting(new Compound(xxxx.m38480, Compound.nil), env.lookupVariable(xxxx.m38530)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138403).apply(xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138403).apply(xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((cframeAux = this.MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframeAux.getHead());
                // Any other expression produces the empty list instead of a rewritten form.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Ignores the expression and returns the frame it was given, so it serves as the catch-all
        /// case.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // `wfeFunctorCheckExpression` returns null when the functor does not match; otherwise
            // its result is treated as a `Compound` whose `cdr` holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m38426)) != null)
                return this.MatchSecondFormArguments(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a list of exactly one element; an empty list or two or more
            // elements yield the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m38530, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m38418)) != null)
                return this.MatchFirstFormArguments(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must itself match the inner `xxxx.z138415` form. The
                // resulting stream of frames decides whether the rest of the arguments are matched
                // at all.
                Flowable @in = this.MatchInnerForm(exp.car, cframe, env, globals);
                com_ms_directX_DirectSound_InternalSetObject target = this;
                int label = 0;
                // Saves the remaining arguments, the environment and the globals so the
                // continuation can resume matching. The slot order must agree with the casts in
                // `call`.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Each frame produced by the inner match is passed as `arg` to `call` with label
                // 0. That checks that exactly one argument remains and adds its binding to the
                // same frame.
                return @in.flatmap(new GenericInternalFunction(target, label, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Used as the continuation step for the first form; it applies the same one-element rule
        /// as `MatchSecondFormArguments`.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m38530, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z138415)) != null)
                return this.MatchInnerFormArguments(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments, so both `car` reads below are safe. The first
            // argument is bound to `xxxx.z138411` and the second to `xxxx.m38412`.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z138411, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m38412, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes a suspended match: `label` selects the step, and `state` carries what
        /// `MatchFirstFormArguments` stored.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable value = null;
            switch (label)
            {
                case 0:
                {
                    value = this.MatchSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                }
            }
            // Any label other than 0 leaves the value null.
            return value;
        }
    }
}
