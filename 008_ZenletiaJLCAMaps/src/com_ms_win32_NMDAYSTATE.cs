/*
 * Defines a closure that binds its call arguments to one variable and dispatches on the first
 * argument, but its first matcher checks no shape and adds no bindings. When that matcher's result
 * differs from the empty stream, m19666 makes three calls for their effects and returns the result
 * of a nested call chain. Otherwise the same kind of do-nothing matcher is tried again, which
 * yields the empty compound, and FALSE is returned only if both results are the empty stream.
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


    public class com_ms_win32_NMDAYSTATE
		: 
            ClosureAtom
	{
        #region Constructors
        /// <summary>
        /// Keeps env in the base ClosureAtom so that apply can extend it with argument bindings.
        /// </summary>
        public com_ms_win32_NMDAYSTATE(evaluator.environments.Environment env)
			: base(env)
		{
        }
        #endregion

        #region Apply
        public override Flowable apply(Compound args, Flowable exp, evaluator.Globals globals)
		{
			evaluator.environments.Environment env = null;
			// Matches the whole argument list against z118155, giving the environment that m19664
			// reads.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m19664(env, globals);
		} // end apply
        #endregion

        #region m19664
        public Flowable m19664(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Takes the first argument from the bound list; neither matcher here actually examines
			// it.
			Sexp arg118157; arg118157 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tmp118158; tmp118158 = null;
			evaluator.environments.Frame tmp119665; tmp119665 = evaluator.environments.PairFrame.nil;
			// z119665 returns PairFrame.nil unchanged, so the branch taken depends only on how
			// that frame compares with the empty stream, not on the argument.
			if ((tmp118158 = z119665(arg118157, evaluator.environments.PairFrame.nil,env, globals)) != evaluator.streams.KStream.theEmptyStream) {
				// The adjoined frame is the empty one, so m19666 sees no bindings beyond those
				// made in apply.
				env = env.adjoin((evaluator.environments.Frame) tmp118158.getHead());
				return m19666(env, globals);
			} else if ((tmp118158 = z119669(arg118157, evaluator.environments.PairFrame.nil, env, globals)) != evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((evaluator.environments.Frame) tmp118158.getHead());
				return Compound.nil;
			} else
				return evaluator.Globals.FALSE;
			
		} // end m19664
        #endregion

        #region z119669
        /// <summary>
        /// Catch-all matcher: ignores expr and returns the frame it is handed, adding no bindings.
        /// </summary>
        public Flowable z119669(Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
		{
			return cframe;
		} // end z119669
        #endregion

        #region m19666
        /// <summary>
        /// Body of the matched case; it reads only variables already reachable from env, none set
        /// by a matcher.
        /// </summary>
        public Flowable m19666(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Each of these three calls passes a one-element list to m18160 and forces every
			// solution for its effects; the results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119667).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18164 is called with no arguments. Its result, wrapped as a one-element list, goes
            // to z118163, and that result plus the literal m19668 form the two-element list passed
            // to m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19668.cross(Compound.consFunc, Compound.nil)), null, globals);
		} // end m19666
        #endregion

        #region z119665
        /// <summary>
        /// Ignores expr and returns the given frame, so this first pattern checks no shape.
        /// </summary>
        public Flowable z119665(Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
		{
			return cframe;
		} // end z119665
        #endregion
    } // end class com_ms_win32_NMDAYSTATE
}
