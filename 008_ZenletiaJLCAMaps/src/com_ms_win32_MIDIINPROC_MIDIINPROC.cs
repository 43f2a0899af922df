/*
 * Defines a closure that matches its argument list against a pattern and then builds a result from
 * the bound goal expression. apply binds the arguments into an environment with MUtils.mmpat and
 * passes it to Evaluate, which reads the goal from m12756 and tries MatchFunctor first.
 * MatchFunctor checks the goal's functor against z112789, and MatchArguments binds its single
 * argument to m12774. On a match, the new frame is adjoined and BuildResult runs chains of
 * closures looked up in the environment. Otherwise the MatchAny fallback yields Compound.nil, or
 * Globals.FALSE if it also returns the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using System.Resources;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

	
	
	public class com_ms_win32_MIDIINPROC_MIDIINPROC : ClosureAtom
	{
		public com_ms_win32_MIDIINPROC_MIDIINPROC(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Entry point called by the evaluator; the env passed to the constructor is the base that
		/// mmpat extends with the bindings from args.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			
			
			return Evaluate(matchedEnv,globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the value bound to m12756 is matched, so any later elements of that
			// value are ignored.
			Sexp expGoal = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			
			Frame cframe = PairFrame.nil;
			
			// A match is signalled by any result other than KStream.theEmptyStream; the frame it
			// yields must be adjoined before BuildResult, because BuildResult reads m12774 and the
			// other names through env.
			if ((result = MatchFunctor(expGoal,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				
				return BuildResult(env,globals);
			}
			else
				if ((result = MatchAny(expGoal,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				
				// The fallback ignores the adjoined environment and answers with the empty
				// compound.
				return Compound.nil;
			}
			    else
			    {
			    	return Globals.FALSE;
			    }
		}
		
		/// <summary>
		/// Returns the frame it is given, unchanged, so it accepts every goal and adds no bindings.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			return cframe;
		}
		
		public Flowable BuildResult(Environment env, Globals globals )
		{
			
			
			// Called only for its effect: z112761 gets a one-element list holding the value of
			// m17380, all of its solutions are forced, and the result is discarded.
			env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17380)
			    			.cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			
			
			
			
			// Each apply receives a list built with cross and Compound.consFunc, ending in
			// Compound.nil; the call tree is z112791(m12792(z112763(m12764(z112765()), z117403),
			// z112793(z112763(z112791(m12792(z112763(m12764(z112765()), z117381), z112793())),
			// z11917)))).
			return 
				env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)
			    	.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			    		.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
			    			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
			    				.apply((Compound)Compound.nil,null,globals)
			    				.cross(Compound.consFunc,Compound.nil),null,globals)
			    			.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117403)
			    				.cross(Compound.consFunc,Compound.nil)),null,globals)
			    		.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793)
			    			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			    				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791)
			    					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)
			    						.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			    							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
			    								.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
			    									.apply((Compound)Compound.nil,null,globals)
			    									.cross(Compound.consFunc,Compound.nil),null,globals)
			    								.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117381)
			    									.cross(Compound.consFunc,Compound.nil)),null,globals)
			    							.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793)
			    								.apply((Compound)Compound.nil,null,globals)
			    								.cross(Compound.consFunc,Compound.nil)),null,globals)
			    						.cross(Compound.consFunc,Compound.nil),null,globals)
			    					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917)
			    						.cross(Compound.consFunc,Compound.nil)),null,globals)
			    				.cross(Compound.consFunc,Compound.nil),null,globals)
			    			.cross(Compound.consFunc,Compound.nil)),null,globals)
			    	.cross(Compound.consFunc,Compound.nil),null,globals);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			Sexp functorExp = exp;
			
			// A null result means the functor check failed, and no argument matching is attempted.
			Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(functorExp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789);
			exp = checkedExp;
			
			// The cast assumes that a checked expression is a Compound whose cdr holds the
			// argument list.
			if (exp != null)
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly one argument matches: for (f a), a is bound to m12774; both
			// (f) and (f a b) give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				return cframe;
			}
			else
			return KStream.theEmptyStream;
		}

	}
}
