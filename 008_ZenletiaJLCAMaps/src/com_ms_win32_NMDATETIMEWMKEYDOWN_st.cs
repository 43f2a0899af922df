/*
 * Defines a closure that binds its call arguments to one variable and then dispatches on the first
 * argument by pattern. If that argument is a compound with the functor held in m18176 and exactly
 * two operands, the operands are bound to m18172 and z118173. m19658 then makes three calls for
 * their effects and returns the result of a final call. Any other argument reaches a matcher that
 * binds nothing, and the closure yields the empty compound. Each matcher returns a frame or the
 * empty stream, and z119655 adjoins the matched frame before the body looks up its bindings.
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


    public class com_ms_win32_NMDATETIMEWMKEYDOWN_st
		: 
            ClosureAtom
	{

		/// <summary>
		/// Keeps env in the base ClosureAtom so that apply can extend it with argument bindings.
		/// </summary>
		public com_ms_win32_NMDATETIMEWMKEYDOWN_st(evaluator.environments.Environment env)
			: base(env)
		{

		} // end constructor

        // Apply
        public override Flowable apply(Compound args, Flowable exp, evaluator.Globals globals)
		{
			evaluator.environments.Environment env = null;
			// Matches the whole argument list against the single variable z118155, giving an
			// environment built on the captured one, which z119655 reads.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z119655(env, globals);
		} // end apply

        public Flowable z119655(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// The bound value is the argument list; getHead takes its first element, which is the
			// only part the patterns below inspect.
			Sexp arg118157; arg118157 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tmp118158; tmp118158 = null;
			evaluator.environments.Frame tmp118159; tmp118159 = evaluator.environments.PairFrame.nil;
			// Patterns are tried in order, with the functor check before the catch-all, so a call
			// of the expected shape never takes the nil result.
			if ((tmp118158 = z119657(arg118157, tmp118159, env, globals)) != evaluator.streams.KStream.theEmptyStream) {
				// The matcher's result is read through getHead and cast to a Frame; adjoining it
				// makes m18172 and z118173 visible to m19658 by lookup.
				env = env.adjoin((evaluator.environments.Frame) tmp118158.getHead());
				return m19658(env, globals);
			} else if ((tmp118158 = z119659(arg118157, evaluator.environments.PairFrame.nil, env, globals)) != evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((evaluator.environments.Frame) tmp118158.getHead());
				return Compound.nil;
			} else
				return evaluator.Globals.FALSE;
			
		} // end z119655

        /// <summary>
        /// Catch-all matcher: ignores expr and returns the frame it is handed, here PairFrame.nil,
        /// so a match adds no bindings.
        /// </summary>
        public Flowable z119659(Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
		{
			return cframe;
		} // end z119659

        /// <summary>
        /// Body of the matched case; it depends on m18172 having been bound by m19656 through the
        /// adjoined frame.
        /// </summary>
        public Flowable m19658(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Each of these three calls passes a one-element list to m18160 and forces every
			// solution for its effects; the results are dropped, so only their order matters.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19612).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18178 is applied to the value of m18172, and that result plus the literal m19432 go
            // to m18162 as a two-element list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19432.cross(Compound.consFunc, Compound.nil)), null, globals);
		} // end m19658


		public Flowable z119657(Sexp exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
		{
			// Returns the expression when it carries the functor in m18176, else null; a non-null
			// result is cast to Compound and its cdr, the operands, goes to m19656.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) {
				return m19656(((Compound) exp).cdr, cframe, env, globals);
			} else
				return evaluator.streams.KStream.theEmptyStream;
		} // end z119657

        // (-> (Compound (Stream Frame) ) (Stream Frame))
        public Flowable m19656(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
			// Requires exactly two operands: for (f a b) the cdr (a b) has length 2, binding a to
			// m18172 and b to z118173; one or three operands give the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			} else 
				return evaluator.streams.KStream.theEmptyStream;
        } // end m19656

	} // end class com_ms_win32_NMDATETIMEWMKEYDOWN_st
}
