/*
 * Proves one rule: the arguments are matched into an environment, the head expression must pass a
 * functor check and carry exactly two arguments, and on success the rule body runs. Prove tries
 * MatchHead, then MatchFallback, and otherwise answers Globals.FALSE. The frame from BindArguments
 * is adjoined to the environment before ExecuteBody looks the bound variables up, so binding must
 * come first.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Rule closure for the predicate com.ms.win32.NMTREEVIEW$T$item$New.
	/// </summary>
	public class com_ms_win32_NMTREEVIEW_T_itemNew: ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_T_itemNew(Environment env): base(env) { }
		/// <summary>
		/// MUtils.mmpat matches args against the pattern variable z118155 in the closure's
		/// environment, and that environment is the only state handed to Prove.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envm = null;
			envm = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return this.Prove(envm, globals);
		}
		public Flowable Prove(Environment env, Globals globals)
		{
			// The head of the value bound to z118155 is the expression tested against the rule
			// head.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable solution = null;
			Frame cfrm = PairFrame.nil;
			// MatchHead signals failure by returning KStream.theEmptyStream, so this reference
			// comparison is the success test.
			if((solution = this.MatchHead(exp, cfrm, env, globals)) != KStream.theEmptyStream ) 
			{
				env = env.adjoin((Frame)solution.getHead());
				return this.ExecuteBody(env, globals);
			}
			else if((solution = this.MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream ) 
			{
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged, so Prove takes the fallback branch whenever that
		/// frame is not the empty stream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
		public Flowable ExecuteBody(Environment env, Globals globals)
		{
			// Each of these four statements applies the value of m18160 to a one-element argument
			// list and forces every solution; the results are discarded, so only the effects of
			// these calls matter, in this order.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120763).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20764).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result: m18162 applied to a two-element list whose first item is m18178 applied to
			// the value bound to m18172, and whose second is the constant xxxxx.m20716.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20716)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means no match; otherwise the cdr, the argument
			// list, goes to BindArguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return this.BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are needed: (f a b) binds m18172 to a and z118173 to b, while
			// (f a) or (f a b c) gives the empty stream.
			if(exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
