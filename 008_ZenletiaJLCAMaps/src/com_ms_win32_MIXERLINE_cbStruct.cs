/*
 * A callable rule for a two-argument form headed by the functor m18176, built the same way as its
 * sibling rules. apply binds the arguments to z118155, and evaluateRules tries matchRule first.
 * matchRule checks the functor and delegates to matchRuleArguments, which requires two arguments
 * and binds them. A match leads to applyRule, whose result ends with the constant z117585. A
 * failed match adjoins the default frame and yields Compound.nil.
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
    public class com_ms_win32_MIXERLINE_cbStruct : ClosureAtom
    {
        public com_ms_win32_MIXERLINE_cbStruct(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null; env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env); return evaluateRules(env, globals);
        }


        public Flowable evaluateRules(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead(); Flowable bindings = null; Frame cframe = PairFrame.nil;
            // matchRule returns either a Frame or KStream.theEmptyStream. When a Frame comes back,
            // getHead supplies the frame that is adjoined before applyRule reads the bound first
            // argument.
            if ((bindings = matchRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)bindings.getHead()); return applyRule(env, globals);
            }
            else
            {
                // The default branch ignores the expression and returns Compound.nil.
                // Globals.FALSE is reached only if matchDefault also produced the empty stream.
                if ((bindings = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)bindings.getHead()); return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }


        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable applyRule(Environment env, Globals globals)
        {
            // The first call is run to completion with forceAllSolutions for its effects alone;
            // nothing from it feeds the returned value.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18178 receives the first argument bound to m18172. Its output, followed by the
            // constant z117585, is passed to m18162. Only this final constant differs from the
            // applyRule of the cChannels rule.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z117585.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the functor did not match, and no argument check is attempted.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            {
                return matchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                                        
				// With (a b), m18172 becomes a and z118173 becomes b; any other length, including
				// an empty list, returns KStream.theEmptyStream.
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
