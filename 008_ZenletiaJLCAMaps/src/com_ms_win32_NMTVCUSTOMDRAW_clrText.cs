/*
 * Matches one incoming fact against a functor pattern and, on success, builds a result from the
 * fact's first argument. apply binds the call arguments under z118155 with mutils.mmpat, and
 * z120835 takes the head of that binding as the fact. z120837 checks the functor, and m20836 puts
 * the fact's two arguments into a fresh frame. That frame is adjoined to the environment before
 * m20838 runs, because m20838 reads m18172 from it, so m20838 is only correct after a successful
 * match. If the match fails, the fallback z120839 is tried; Globals.FALSE comes back only when
 * both attempts return KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{    
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using kernel = Zenletia.Kablok.Runtime.evaluator;
    using frames = Zenletia.Kablok.Runtime.evaluator.environments;
    using utils = Zenletia.Kablok.Runtime.utils;
    using wfe = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    using mutils = Zenletia.Kablok.Runtime.matcher.MUtils;
    
    
    /// <summary>
    /// The constructor hands its environment to the base class, and apply reads it back as
    /// this.env, so every call is evaluated against that captured environment, not the caller's.
    /// </summary>
    public class com_ms_win32_NMTVCUSTOMDRAW_clrText : ClosureAtom
    {
        
        public com_ms_win32_NMTVCUSTOMDRAW_clrText(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mutils.mmpat binds the call arguments to z118155 on top of this.env, giving the
			// environment that z120835 reads the fact from.
			env = mutils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return this.z120835(env, globals);
        }
        
        /// <summary>
        /// Tries two clauses in order and returns the result of the first one that does not yield
        /// KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120835(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // Only the head of the bound arguments is matched here; this method never looks at
                // any later elements.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fact = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cmatched;
                // Each attempt starts from the empty PairFrame.nil, so bindings from a failed
                // attempt cannot carry into the next.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((cmatched = this.z120837(fact, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The matched frame is the head of the returned stream; adjoining it makes
                    // m18172 and z118173 readable by m20838 through lookupVariable.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cmatched.getHead())));
                    return m20838(env, globals);
                }
                else if ((cmatched = this.z120839(fact, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cmatched.getHead())));
                    // When the fallback accepts the fact, the result is Compound.nil rather than a
                    // computed value.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Fallback clause: it ignores the expression and returns the frame it was given, so it
        /// stands in for any fact that z120837 rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120839(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20838(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			// Calls the function bound to m18160 four times, in order, on m20828, z119305, m19306
			// and m19156, each made into a one-argument list with Compound.consFunc and
			// Compound.nil. forceAllSolutions drains each result stream so that the call's work
			// completes before the next one; the results are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20828).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The result is m18162 applied to a two-element list: first, m18178 applied to the
			// fact's first argument (m18172); second, the constant m20098. Unlike the four calls
			// above, this stream is returned unforced.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20098.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120837(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfe.wfeFunctorCheckExpression gives null when exp does not carry the functor m18176,
            // which yields the empty stream; otherwise the argument list after the functor (cdr)
            // is matched.
            if ((exp = wfe.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return this.m20836(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when exactly two arguments follow the functor. Example: for arguments (a
        /// b), Length() is 2, so m18172 is bound to a and z118173 to b, and the grown frame is
        /// returned. For (a) or (a b c), the check fails and the empty stream sends z120835 to its
        /// fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20836(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // Each argument is cast to Flowable as it is bound; bindings are added in argument
                // order.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
