/*
 * Rewrites a one-argument form headed by z112789 into a new expression. It uses the same apply and
 * MatchRules skeleton as com_ms_win32_Lz32_GetExpandedName: args are bound to m12756, MatchCall is
 * tried, then MatchFallback. Here matching is a single direct step with no flatmap or callback.
 * For example, (z112789 x) binds m12774=x, while (z112789) or (z112789 x y) fall through to the
 * fallback. RewriteCall then forces two effectful calls and returns the built expression.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Lz32_Lz32 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_Lz32_Lz32(Kablok.Runtime.evaluator.environments.Environment env):base(env){}

		/// <summary>
		/// Matches args against m12756 in the environment captured by the constructor, not the
		/// caller's, then runs the rule search there.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
			return MatchRules(env,globals);
		}
		/// <summary>
		/// Returns the rewrite on a match, nil when only the fallback applies, and Globals.FALSE
		/// otherwise.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchRules(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the value bound to m12756 is the expression under test.
			Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kablok.Runtime.evaluator.streams.Flowable check = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A result equal to theEmptyStream means the z112789 shape or its single-argument rule
			// failed.
			if ((check = MatchCall(expr,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame is adjoined, which makes m12774 visible to RewriteCall.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)check.getHead());
				return RewriteCall(env,globals);
			}
			else if ((check = MatchFallback(expr,Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The fallback frame is the nil frame passed in, so adjoining it adds no bindings
				// before nil is returned.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)check.getHead());
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Ignores everything but cframe, which it returns unchanged, so it accepts any expression.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Kablok.Runtime.parser.sexpressions.Sexp expr,Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The two forced calls run first and in this order, and their results are discarded; only
		/// the final expression is returned.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RewriteCall(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the call run to completion here; a cross with consFunc and
			// nil wraps m14386 as a one-element argument list.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Returns z112791(m12792(c, d)), where c = z112763(m12764(z112765()), m14388) and d =
			// z112793() with no arguments; m14388 comes directly from xxxxx rather than from env,
			// and unlike the three-argument rewrite, no matched binding is passed in.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14388.cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Accepts only forms headed by z112789 and passes their argument list on; any other head
		/// gives theEmptyStream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return BindSingleArgument(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument: the list must be non-empty and its cdr must be nil, so
		/// for (x), m12774=x; empty or longer lists return theEmptyStream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				return cframe;
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
