/*
 * Implements a closure that matches its argument list against m5224 and accepts only a head that
 * is a compound led by m5258 with exactly two arguments. bindArguments binds the first argument
 * under z15255 and the second under z15241 in a fresh frame, and dispatch adjoins that frame to
 * the environment before calling evaluateClause. evaluateClause first forces a z15229 call on
 * m5914 for its effects, then returns z15231 applied to m5260's result on the first argument,
 * together with the constant xxxxx.m5944. Input that does not match yields an empty compound, or
 * Globals.FALSE if matchFallback also yields theEmptyStream.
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
	/// A ClosureAtom without fields: each call derives its state from the environment captured by
	/// the base constructor.
	/// </summary>
	public class com_ms_win32_HW_PROFILE_INFO_szHwProfileGuid : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_HW_PROFILE_INFO_szHwProfileGuid(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
        /// <summary>
        /// Only args are matched, against m5224 by mmpat, and the exp parameter is not read;
        /// dispatch then works on the environment that results.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env_2 = null;
            env_2 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return this.dispatch(env_2, globals);
		}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the m5224 binding is tested, through getHead.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempbRes14910 = null;
			// An empty starting frame means the result holds just the two bindings this clause
			// adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2143 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A result other than theEmptyStream, compared by reference, means the arity and
			// functor checks both passed.
			if ((tempbRes14910 = this.matchClause(head, cframe2143, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
                // Adjoining the frame makes z15255 visible to the lookup inside evaluateClause, so
                // this must happen before that call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempbRes14910.getHead());
                return this.evaluateClause(env, globals);
			}
			else if ((tempbRes14910 = this.matchFallback(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempbRes14910.getHead());
                // Empty compound as the no-match result; Globals.FALSE is returned only if
                // matchFallback also gives theEmptyStream.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Ignores its inputs other than cframe and returns that frame as is, so the result of the
		/// fallback depends only on whether PairFrame.nil equals theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
                return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// Forces every solution of z15229 applied to the one-element list (value of m5914), then discards
// the result before the return line is evaluated.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5914).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
// For a head (m5258 A B), z15255 resolves to A, so this returns z15231 applied to (m5260 applied
// to (A), constant xxxxx.m5944). B, which is bound under z15241, does not appear in this
// expression.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5944).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless exp is led by m5258; on success the cdr,
			// the arguments without the functor, is passed on.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return this.bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length counts list elements: (A B) gives 2 and passes, while (A) or (A B C) returns
			// theEmptyStream with nothing bound.
			if (exp.Length() == 2)
			{
                // The first argument is stored as given under z15255, and evaluateClause later
                // reads it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Steps past the first element so that exp.car is the second argument.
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
