/*
 * Implements a rule whose head must pass a functor check and hold exactly two arguments. apply
 * matches its arguments into an environment and passes it to Prove. Prove binds the head's
 * arguments through MatchHead and BindArguments and adjoins them before running ExecuteBody. If
 * the head does not match, Prove tries MatchFallback, and it answers Globals.FALSE when both fail.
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
	/// Rule closure for the predicate com.ms.win32.NMTREEVIEW$T$item$Old.
	/// </summary>
	public class com_ms_win32_NMTREEVIEW_T_itemOld: ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_T_itemOld(Environment env): base(env) { }
		/// <summary>
		/// The environment produced by MUtils.mmpat, with the arguments matched to z118155, is all
		/// that Prove receives.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envm = null;
			envm = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return this.Prove(envm, globals);
		}
		public Flowable Prove(Environment env, Globals globals)
		{
			// The expression checked against the rule head is the head of the value bound to
			// z118155.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable solution = null;
			Frame cfrm = PairFrame.nil;
			if((solution = this.MatchHead(exp, cfrm, env, globals)) != KStream.theEmptyStream ) 
			{
				// The frame is adjoined before ExecuteBody so that its lookup of m18172 sees the
				// head's first argument.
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
		/// Hands back its frame argument as is; Prove calls it with PairFrame.nil and returns
		/// Compound.nil when the result is not the empty stream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
		public Flowable ExecuteBody(Environment env, Globals globals)
		{
			// These four calls each apply m18160 to a single-item list built with cross, force all
			// solutions and drop the results, running strictly in sequence.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120763).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20764).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns m18162 applied to (m18178 applied to the m18172 binding, constant
			// xxxxx.m20726).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20726)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null on a mismatch, which becomes the empty stream; on a
			// match, only the argument list after the functor is bound.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return this.BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With a two-item list (a b), a is bound to m18172 and b to z118173; any other length
			// fails with the empty stream.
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
