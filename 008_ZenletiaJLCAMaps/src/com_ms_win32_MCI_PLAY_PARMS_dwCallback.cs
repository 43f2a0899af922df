/*
 * Rule object that accepts an expression headed by the functor z112777 with exactly two arguments,
 * binds them, and rewrites them into a new call. apply binds m12756 to the arguments through
 * mmpat, and selectRule takes the head of that binding and tries matchFirstRule. matchFirstRule
 * checks the functor, then lets bindFieldArguments fill a frame. On a match, the frame is adjoined
 * to the environment and applyFirstRule builds its result from the bound z112773; otherwise the
 * default rule, then Globals.FALSE, follow.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_PLAY_PARMS_dwCallback: ClosureAtom
	{
		public com_ms_win32_MCI_PLAY_PARMS_dwCallback(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return  selectRule(matchEnv,globals);
		}
		public Flowable selectRule(Environment env,Globals globals)
		{
			Sexp bExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
		 	// Identity against the shared empty stream decides the match. On success, the frame at
		 	// the head of the result is adjoined, so z112773 and m12774 can be looked up in
		 	// applyFirstRule.
		 	if (!ReferenceEquals(result = matchFirstRule (bExpr,PairFrame.nil,env,globals) ,KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)result.getHead()));
				return applyFirstRule(env,globals);
			}
		 	else if (!ReferenceEquals(result = matchDefaultRule (bExpr,PairFrame.nil,env,globals) ,KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)result.getHead()));
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable matchDefaultRule(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable applyFirstRule(Environment env,Globals globals)
		{
			// Applies z112761 to a list holding the value of z115637 and forces all of its
			// solutions. The result is discarded, so only its effects count.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115637).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals).forceAllSolutions();
			// Returns z112763 applied to two items: z112779 called on the first bound argument
			// z112773, and the constant z114781.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null,globals);
		}
		public Flowable matchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp fails the check against z112777.
			// Otherwise the returned compound's tail after its first element is treated as the
			// argument list.
			if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777),null))
		 		return bindFieldArguments (((Compound)exp).cdr,cframe,env,globals);
		 	else return KStream.theEmptyStream;
		}
		public Flowable bindFieldArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only exactly two elements match: for (a b), z112773 is bound to a and m12774 to b. A
			// list of one or three elements returns the empty stream, so selectRule moves on to
			// the default rule.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
