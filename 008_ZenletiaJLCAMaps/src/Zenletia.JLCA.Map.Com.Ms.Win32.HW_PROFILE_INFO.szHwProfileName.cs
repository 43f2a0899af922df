/*
 * Implements a closure that matches its argument list against m5224 and accepts only a head that
 * is a compound led by m5258 with exactly two arguments, binding the first under z15255 and the
 * second under z15241. It checks the same functor and arity, in the same way, as
 * com_ms_win32_HW_PROFILE_INFO_szHwProfileGuid; only the constant passed to z15231, xxxxx.m5954,
 * differs. dispatch adjoins the binding frame before evaluateClause runs. evaluateClause forces a
 * z15229 call on m5914 for its effects, then returns z15231 applied to m5260's result on the first
 * argument and that constant. Input that does not match gives an empty compound, or Globals.FALSE
 * if matchFallback also returns theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Holds no fields: every value it uses is found again, on each call, in the environment handed
	/// to the base constructor.
	/// </summary>
	public class com_ms_win32_HW_PROFILE_INFO_szHwProfileName : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_HW_PROFILE_INFO_szHwProfileName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
        /// <summary>
        /// args is matched against m5224 by mmpat, and the exp parameter is ignored; the
        /// environment that results goes straight to dispatch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env_2 = null;
            env_2 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return this.dispatch(env_2, globals);
		}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead selects the first element of the m5224 binding as the expression to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempbRes14910 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2143 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match result is compared by reference with theEmptyStream; any other value
			// carries the two-binding frame.
			if ((tempbRes14910 = this.matchClause(head, cframe2143, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
                // The frame must be adjoined before evaluateClause, because the z15255 lookup
                // there fails to find the bound argument otherwise.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempbRes14910.getHead());
                return this.evaluateClause(env, globals);
			}
			else if ((tempbRes14910 = this.matchFallback(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempbRes14910.getHead());
                // Returns an empty compound when the clause does not match; Globals.FALSE only
                // follows if the fallback result is also theEmptyStream.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame without looking at expr, env or globals, so this branch is
		/// decided only by PairFrame.nil compared with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
                return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// Runs z15229 on the one-element list (value of m5914) and forces all of its solutions before the
// result is built; the returned value is dropped.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5914).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
// For a head (m5258 A B), this returns z15231 applied to (m5260 applied to (A), constant
// xxxxx.m5954), since z15255 resolves to A; B is not read here.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5954).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes on only the arguments after the functor, and only when
			// wfeFunctorCheckExpression finds m5258 at the head; any other shape gives
			// theEmptyStream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return this.bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly two elements: (A B) passes, and (A) or (A B C) fail without binding
			// anything.
			if (exp.Length() == 2)
			{
                // The first argument goes under z15255, which is the name evaluateClause reads.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moves to the second element so that exp.car refers to it.
                exp = exp.cdr;
                // The second argument is bound under z15241.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
