/*
 * Defines a closure that binds its call arguments to one variable and dispatches on the first
 * argument. A compound whose functor is m18176 and that has exactly two operands binds them to
 * m18172 and z118173. z119677 then makes three calls for their effects and returns m18162 applied
 * to a value derived from m18172 and the literal m19678. Any other argument reaches a matcher that
 * binds nothing, and the closure returns the empty compound. Matchers return a frame or the empty
 * stream, and m19674 adjoins a matched frame before the body runs.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using evaluator = Zenletia.Kablok.Runtime.evaluator;

    #region class com_ms_win32_NMDAYSTATE_cDayState
    public class com_ms_win32_NMDAYSTATE_cDayState
		: 
        ClosureAtom
	{

        #region Constructors
        /// <summary>
        /// Keeps env in the base ClosureAtom so that apply can extend it with argument bindings.
        /// </summary>
        public com_ms_win32_NMDAYSTATE_cDayState(evaluator.environments.Environment env)
			: base(env)
		{
        }
        #endregion

        #region Apply
        public override Flowable apply(Compound args, Flowable exp, evaluator.Globals globals) {
            evaluator.environments.Environment env = null;
            // Matches the whole argument list against the single variable z118155; m19674 reads
            // the resulting environment.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m19674(env, globals);
        }
        #endregion // Apply

        #region m19674
        public Flowable m19674(evaluator.environments.Environment env, evaluator.Globals globals) {
            // Only the first element of the bound argument list is matched against the patterns.
            Sexp arg118157 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            evaluator.environments.Frame tmp118159 = evaluator.environments.PairFrame.nil;
            // The matching starts from the empty frame, so the only bindings a successful match
            // carries are those added by z119675.
            Flowable tmp118158 = m19676(arg118157, tmp118159, env, globals);
            if (tmp118158 != evaluator.streams.KStream.theEmptyStream) {
                // The matcher's result is read through getHead and cast to a Frame; adjoining it
                // lets z119677 look up m18172.
                env = env.adjoin((evaluator.environments.Frame) tmp118158.getHead());
                return z119677(env, globals);
            } else if ((tmp118158 = z119679(arg118157, evaluator.environments.PairFrame.nil, env, globals)) != evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((evaluator.environments.Frame) tmp118158.getHead());
                return Compound.nil;
            }
            // Reached only when both matchers return the empty stream.
            return evaluator.Globals.FALSE;
        } // end m19674
        #endregion // m19674

        #region z119679
        /// <summary>
        /// Catch-all matcher: ignores expr and returns the frame it is handed unchanged.
        /// </summary>
        public Flowable z119679(Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals) {
			return cframe;
		} // end z119679
        #endregion // z119679
        
		#region z119677
		/// <summary>
		/// Body of the matched case; it depends on m18172 being bound through the frame adjoined in
		/// m19674.
		/// </summary>
		public Flowable z119677(evaluator.environments.Environment env, evaluator.Globals globals) {
			// These three calls each pass a one-element list to m18160 and force every solution
			// for its effects; the results are dropped and the calls run in this order.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119667).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18178 is applied to the value of m18172, and its result plus the literal m19678
            // form the two-element list given to m18162, whose result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19678.cross(Compound.consFunc, Compound.nil)), null, globals);
		} // end z119677
		
		public Flowable m19676(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)	{
			// Returns the expression if it carries the functor in m18176, else null; a non-null
			// result is cast to Compound and its operands, the cdr, go to z119675.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) {
				return z119675(((Compound) exp).cdr, cframe, env, globals);
			}
			return evaluator.streams.KStream.theEmptyStream;
		} // end m19676

		// (-> (Compound (Stream Frame) ) (Stream Frame))
        public Flowable z119675(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)	{
			// Exactly two operands are required: for (f a b), a is bound to m18172 and b to
			// z118173, each added to cframe in turn; any other count gives the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			} 
			return evaluator.streams.KStream.theEmptyStream;
        } // end z119675
		#endregion z119677

	} // end class com_ms_win32_NMDAYSTATE_cDayState
    #endregion class com_ms_win32_NMDAYSTATE_cDayState
}
