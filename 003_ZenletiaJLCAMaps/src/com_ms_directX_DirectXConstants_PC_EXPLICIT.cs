/*
 * Rewrites an expression when it carries a given functor with exactly two arguments. apply matches
 * the arguments against a pattern variable, and Evaluate reads the head of that binding.
 * MatchTarget checks the functor and hands the remaining arguments to BindArguments. The resulting
 * frame is adjoined to the environment, and then Rewrite runs two procedures for their effects and
 * returns a constant. When there is no match, the MatchAny fallback is tried next.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
	public class com_ms_directX_DirectXConstants_PC_EXPLICIT  : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  
	{
			
		#region <Constructors>
		
		public com_ms_directX_DirectXConstants_PC_EXPLICIT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)  
		{
		}
		
		#endregion <Constructors>
		
		#region <Methods>
		
			public override Flowable apply(Compound args, Flowable exp, Globals globals)  
			{
				Environment er =  null;
				// The environment returned here is the one Evaluate searches for the same pattern
				// variable.
				er = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
				return  Evaluate(er, globals);
			}

			public Flowable Evaluate(Environment env, Globals globals)
			{
				// Elements after the head are ignored.
				Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
				Flowable sol;
				Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((sol = MatchTarget(expr, myframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					// Rewrite depends on the bindings in this frame, so adjoining must come first.
					env = env.adjoin((Frame)(object)sol.getHead());
					return  Rewrite(env, globals);
				} if((sol = MatchAny(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					env = env.adjoin((Frame)(object)sol.getHead());
					// The fallback ends with the empty compound and does not call Rewrite.
					return  Compound.nil;
				} 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		

			public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return  cframe;
			}

			public Flowable Rewrite(Environment env, Globals globals)
			{
				// Calls the procedure bound under m39808 on a list built from the first argument.
				// Forcing every solution makes the call run; the stream itself is dropped.
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m39808)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();;
				// Runs after the previous call, with an empty argument list.
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z139819)
					.apply( Compound.nil, null, globals).forceAllSolutions();;
				return pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z118675;
			}

			public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
                // A null result means the functor differs, and the empty stream reports the
                // failure.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
				{
					// The expression is treated as a compound whose cdr holds the arguments after
					// the functor.
					return BindArguments(((Compound)exp).cdr, cframe, env, globals);
				} 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

			public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Any count other than two, for example (a) or (a b c), fails the match.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		#endregion <Methods>
	}
}
