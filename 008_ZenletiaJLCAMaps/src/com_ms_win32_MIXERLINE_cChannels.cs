/*
 * A callable rule for a two-argument form headed by the functor m18176. apply binds the arguments
 * to z118155, and evaluateRules passes the head of that binding to matchRule. matchRule checks the
 * functor and hands the argument list to matchRuleArguments, which binds both positions. On a
 * match the bindings are adjoined and applyRule builds the result from the first argument.
 * Otherwise the frame from matchDefault is adjoined and Compound.nil is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MIXERLINE_cChannels : ClosureAtom
    {
        public com_ms_win32_MIXERLINE_cChannels(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null; env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env); return evaluateRules(env, globals);
        }


        public Flowable evaluateRules(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead(); Flowable bindings = null; Frame cframe = PairFrame.nil;
            // A wrong functor or argument count yields KStream.theEmptyStream and falls through to
            // the default branch. On a match only the first frame is adjoined, so applyRule sees
            // m18172 and z118173 bound.
            if ((bindings = matchRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)bindings.getHead()); return applyRule(env, globals);
            }
            else
            {
                if ((bindings = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)bindings.getHead()); return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }


        /// <summary>
        /// Always returns the frame it receives, which here is PairFrame.nil from evaluateRules.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable applyRule(Environment env, Globals globals)
        {
            // Drains the m18160 call with forceAllSolutions so its effects complete first; the
            // solutions themselves are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The value bound to m18172, the first argument, is passed to m18178. That result,
            // followed by the constant z118221, forms the argument list for m18162, whose result
            // is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118221.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the expression is not headed by m18176.
            // Otherwise the cdr of the returned compound is the argument list without the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            {
                return matchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                                        
				// Exactly two arguments are required. For (a b), m18172 is bound to a and z118173
				// to b; lists of one or three elements return the empty stream.
				if (exp.Length()==2) {
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
					exp = exp.cdr;
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
            
        }
    }
}
