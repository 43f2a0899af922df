/*
 * Rewrites a matched expression according to how many arguments it carries. apply matches the
 * call's arguments against rulepat_1 and passes the environment to rule_uip_lambda_part_1. That
 * method tries three tests in order on the head of that binding: a two-argument form
 * (eval_statement_lambda_part_1, then part_4), a one-argument form (part_5, then part_3), and a
 * fallback (part_2) that leads to Compound.nil. Each test returns either a frame of bindings or
 * KStream.theEmptyStream. The first non-empty frame is adjoined to env, so the chosen result
 * expression can look up those bindings.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	public class java_security_ProviderException_ProviderException : ClosureAtom
	{
		public java_security_ProviderException_ProviderException(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;
			local_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_1,args,env); 
			return rule_uip_lambda_part_1(local_env,globals);

		}
		
		
		public Flowable rule_uip_lambda_part_1(Environment env, Globals globals)
		{
Sexp raw_parsed_expr_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_1).getHead(); 

Flowable solutions_from_subquery_1 = null;
Flowable effects_1 = null;
Frame cframe_sprime_1 = PairFrame.nil;
// The two-argument test comes first. For arguments (a b) it binds var_fna to a and
// var_xluinterps_2 to b. For (a) it fails, and the one-argument test below is tried next.
if ((solutions_from_subquery_1 = eval_statement_lambda_part_1(raw_parsed_expr_1,cframe_sprime_1,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions_from_subquery_1.getHead());
				// Applies rulepat_3 to a one-element list. That element is xluinterps_4 applied to
				// two items: xluinterps_3 called with no arguments, and xluinterps_5 applied to
				// the result of xluinterps_6 on the bound second argument var_xluinterps_2.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_3).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_4).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_3).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_5).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_6).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_2).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			}
else
			if ((solutions_from_subquery_1 = eval_statement_lambda_part_5(raw_parsed_expr_1,cframe_sprime_1,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions_from_subquery_1.getHead());
				// Same shape as the two-argument result, except that xluinterps_5 is called with
				// no arguments and xluinterps_6 is not used. Only var_fna was bound on this path.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_3).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_4).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_3).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_5).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			}
else
			if ((effects_1 = eval_statement_lambda_part_2(raw_parsed_expr_1,cframe_sprime_1,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)effects_1.getHead());
				return Compound.nil;
			}
	
// Reached only when every test yields the empty stream.
return Globals.FALSE;
		}
		
		
		public Flowable eval_statement_lambda_part_2(Sexp expr,Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable eval_statement_lambda_part_5(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the expression passed the functor check against var_ffof.
			// The cdr of the returned Compound, its argument list, goes to part_3.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_ffof)) != null)
			{
				return eval_statement_lambda_part_3((exp as Compound).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable eval_statement_lambda_part_3(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: a non-nil list whose cdr is nil. An empty list, or one
			// with two or more arguments, gives the empty stream.
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					// The single argument is bound to var_fna, and the frame returned by
					// addBinding becomes this test's solution.
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_fna,(Flowable)exp.car));
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable eval_statement_lambda_part_1(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_ffof)) != null)
			{
				// Same functor check as part_5, but the argument list goes to the two-argument
				// matcher.
				return eval_statement_lambda_part_4((exp as Compound).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable eval_statement_lambda_part_4(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. The first is bound to var_fna and the second to
			// var_xluinterps_2, each read as car before stepping to cdr.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_fna,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_2,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
