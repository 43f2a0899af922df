/*
 * Binds a call's arguments to a pattern, then chooses among three results depending on the value
 * bound there. Two matchers are tried in order. The first whose result is not the empty stream
 * decides between applying a bound function and returning nil, and FALSE is returned when neither
 * matches.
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

	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_mboh00_nmtq;

    public class com_ms_lang_Delegate : ClosureAtom
    {
        public com_ms_lang_Delegate(Environment env) : 
                base(env)
        {
        }

        /// <summary>
        /// Matches args against the pattern named by xxxx.z11011 in the closure's captured
        /// environment and returns whatever z11013 yields for the resulting environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_10 = null;
            env_10 = MUtils.mmpat(xxxx.z11011, args, this.env);
            return z11013(env_10, globals);
        }

        public Flowable z11013(Environment env, Globals globals)
        {
            Sexp L117 = env.lookupVariable(xxxx.z11011).getHead();
            Flowable Res119 = null;
            Frame cframe_12 = PairFrame.nil;
            // m1014 takes priority, and z11017 runs only when m1014 yields the empty stream.
            if ((Res119 = m1014(L117, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The first frame of the match is layered onto the environment before the lookup,
                // so its bindings are visible when the function is fetched.
                env = env.adjoin(((Frame) Res119.getHead()));
                return env.lookupVariable(xxxx.z11015).apply(((Sexp)xxxxx.m1016).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((Res119 = z11017(L117, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame) Res119.getHead()));
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        /// <summary>
        /// Passes its frame straight back, so this branch depends only on how that frame compares
        /// with the empty stream. m1014 below does the same.
        /// </summary>
        public Flowable z11017(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (cframe);
        }

        public Flowable m1014(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (cframe);
        }
    }
}
