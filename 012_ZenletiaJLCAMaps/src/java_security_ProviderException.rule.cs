/*
 * Matches a call's arguments against the rulepat_1 pattern, then picks one of three results:
 * rulepat_2 applied to the constant var_thai, Compound.nil, or Globals.FALSE. apply builds the
 * local environment and rule_uip_lambda_part_1 picks the result. The two eval_statement methods
 * serve as its tests, and each returns the frame it is given.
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
	public class java_security_ProviderException : ClosureAtom
	{
		public java_security_ProviderException(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;
			// mmpat matches args against rulepat_1 using the closure's env, and every later lookup
			// in this call reads the environment it returns.
			local_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_1,args,env); 
			return rule_uip_lambda_part_1(local_env,globals);

		}
		
		
		public Flowable rule_uip_lambda_part_1(Environment env, Globals globals)
		{
Sexp raw_parsed_expr_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_1).getHead(); 

Flowable solutions_from_subquery_1 = null;
Flowable effect_1 = null;
Frame cframe_sprime_1 = PairFrame.nil;
// A branch is taken only when its test returns something other than KStream.theEmptyStream. Both
// tests here return the PairFrame.nil they receive.
if ((solutions_from_subquery_1 = eval_statement_lambda_part_1(raw_parsed_expr_1,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions_from_subquery_1.getHead());
				// The argument list is var_thai consed onto Compound.nil. var_thai is read
				// straight from the xxxxx holder, not looked up in env.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_2).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.var_thai).cross(Compound.consFunc,Compound.nil),null,globals);
			}
else
			if ((effect_1 = eval_statement_lambda_part_2(raw_parsed_expr_1,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)effect_1.getHead());
				return Compound.nil;
			}

// Reached only when both tests yield the empty stream.
return Globals.FALSE;
		}
		
		
		public Flowable eval_statement_lambda_part_2(Sexp expr,Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the given frame and does not read expr.
		/// </summary>
		public Flowable eval_statement_lambda_part_1(Sexp expr,Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
