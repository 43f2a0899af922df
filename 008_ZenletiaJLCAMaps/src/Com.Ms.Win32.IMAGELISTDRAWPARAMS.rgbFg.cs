/*
 * Rewrites one matched expression form. apply binds the arguments to a pattern variable, and
 * Evaluate reads the head of that binding and tries MatchFieldAccess. That method checks the
 * functor and binds the two operands into a new frame, which is adjoined to the environment before
 * RewriteFieldAccess calls closures looked up there. If the match fails, MatchAnything is tried as
 * a fallback.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;

	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public class com_ms_win32_IMAGELISTDRAWPARAMS_rgbFg:ClosureAtom
	{		
		
		public com_ms_win32_IMAGELISTDRAWPARAMS_rgbFg(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment enve = null;
			// mmpat matches args against the pattern under m5224, and the environment it returns
			// is the one Evaluate reads the expression from.
			enve = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return Evaluate(enve, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable solution = null;
			Frame f = PairFrame.nil;
			if((solution = MatchFieldAccess(expr, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return RewriteFieldAccess(env, globals);
			}
			else
			{
				// The fallback frame is PairFrame.nil, handed straight back by MatchAnything, so
				// this branch returns Compound.nil unless that frame equals the empty stream, in
				// which case it returns Globals.FALSE.
				if((solution = MatchAnything(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)solution.getHead());
					return Compound.nil;
				}
				else
					return (Globals.FALSE);
			}
		}
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable RewriteFieldAccess(Environment env, Globals globals)
		{
			// The first call runs to completion through forceAllSolutions, with the m6244 value
			// wrapped in a one-element list. Its result is discarded, so only its effects count,
			// and they occur before the returned call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The closure under m5260 receives the z15255 value in a one-element list. Its result
			// is consed before the constant m6350, and that pair goes to the closure under z15231.
			return 
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), 
				null, 
				globals
				).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6350.cross(Compound.consFunc, Compound.nil)),
				null, 
				globals
				);
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor is not m5258. Otherwise the
			// result is a Compound whose cdr holds the operands.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
				return BindFieldAccess(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (F a b), the cdr (a b) has length 2, so a binds to z15255 and b to z15241. Any
			// other operand count returns the empty stream.
			if(exp.Length()==2)
			{


				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
