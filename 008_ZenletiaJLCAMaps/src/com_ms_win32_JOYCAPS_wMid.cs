/*
 * Acts as an evaluator closure that rewrites a two-operand expression headed by the m5258 functor
 * into a call on looked-up values. apply binds the arguments under m5224, and EvaluateRules tries
 * MatchFieldAccess, then MatchFallback. A successful match returns a frame of bindings, which is
 * adjoined to the environment before RewriteAccess reads those bindings back by key.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_JOYCAPS_wMid: ClosureAtom
	{
		public com_ms_win32_JOYCAPS_wMid(Environment env) : base(env)
		{}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return EvaluateRules(env, globals);
		}
		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable flow = null;
			Frame pf = PairFrame.nil;
			// Failure is signalled by returning KStream.theEmptyStream, compared by reference; any
			// other result is treated as holding the binding frame at its head.
			if ((flow = MatchFieldAccess(expr, pf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flow.getHead());
				return RewriteAccess(env, globals);
			}
			else if ((flow = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flow.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the given frame without looking at the expression, so this rule's success
			// depends only on the caller's frame.
			return cframe;
		}
		public Flowable RewriteAccess(Environment env, Globals globals)
		{
			// Applies z15229 to a one-element list of the z16859 value and forces all solutions;
			// the result is discarded, so this step runs only for its effect, before the rewrite
			// is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m5260 to a list of the z15255 binding, then applies z15231 to that result
			// followed by the constant z16939.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16939).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (X Y), X is bound to z15255 and Y to z15241; any other count yields the
			// empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255 , (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241 , (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
