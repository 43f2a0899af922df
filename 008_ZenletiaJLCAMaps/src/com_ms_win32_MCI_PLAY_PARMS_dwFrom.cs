/*
 * Rule object that recognises a z112777 expression carrying exactly two arguments and rewrites it
 * into a call to z112763. apply binds m12756 to the arguments with mmpat, and selectRule matches
 * the head of that binding. The first rule binds the two arguments into a frame through
 * bindFieldArguments. applyFirstRule then uses the first of them. If that fails, the default rule
 * returns Compound.nil, and if nothing matches the result is Globals.FALSE.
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
	public class com_ms_win32_MCI_PLAY_PARMS_dwFrom: ClosureAtom
	{
		public com_ms_win32_MCI_PLAY_PARMS_dwFrom(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return selectRule(matchEnv,globals);
		}
		public Flowable selectRule(Environment env,Globals globals)
		{
			Sexp bExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
		 	// cframe still holds PairFrame.nil here, so the first rule starts from an empty frame.
		 	// Its result counts as a match unless it is the very KStream.theEmptyStream instance.
		 	if (!ReferenceEquals(result = matchFirstRule (bExpr,cframe,env,globals) ,KStream.theEmptyStream))
			{
				// Adjoining the frame at the head of the match makes z112773 and m12774 resolvable
				// in applyFirstRule.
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
			// Runs z112761 on a one-element list of z115637 and forces all of its solutions. Its
			// value is not kept, so the call serves only its effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115637).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals).forceAllSolutions();
			// Produces z112763 called with two items: z112779 applied to the first bound argument
			// z112773, and the constant z114879.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114879).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null,globals);
		}
		public Flowable matchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means exp is not a z112777 form and the
			// rule fails. Otherwise only the elements after the first are matched as arguments.
			if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777),null))
		 		return bindFieldArguments (((Compound)exp).cdr,cframe,env,globals);
		 	else return KStream.theEmptyStream;
		}
		public Flowable bindFieldArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The argument list must have exactly two elements: (x y) binds z112773 to x and
			// m12774 to y. Any other length, including zero, returns the empty stream and fails
			// the rule.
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
