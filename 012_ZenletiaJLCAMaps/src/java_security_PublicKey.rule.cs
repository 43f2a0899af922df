/*
 * Matches a call's arguments against rulepat_1 and, when the first test succeeds, makes two calls
 * for their effects before building its result. rule_uip_lambda_part_1 tries
 * eval_statement_lambda_part_1 and then part_2, and both return the frame they are given. The
 * first test whose result is not KStream.theEmptyStream decides between rule_oip_lambda_part_1 and
 * Compound.nil. Globals.FALSE is returned when neither test succeeds.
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
	public class java_security_PublicKey : ClosureAtom
	{
		public java_security_PublicKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;
			// mmpat matches args against rulepat_1 using the closure's env, and every later lookup
			// reads the environment it returns.
			local_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_1,args,env); 
			return rule_uip_lambda_part_1(local_env,globals);

		}
		
		
		public Flowable rule_uip_lambda_part_1(Environment env, Globals globals)
		{
Sexp raw_parsed_expr_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_1).getHead(); 

Flowable solutions_from_subquery_1 = null;
Flowable effects_1 = null;
Frame cframe_sprime_1 = PairFrame.nil;
if ((solutions_from_subquery_1 = eval_statement_lambda_part_1(raw_parsed_expr_1,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining the test's frame before calling rule_oip_lambda_part_1 makes its
				// bindings visible to that method's lookups.
				env = env.adjoin((Frame)solutions_from_subquery_1.getHead());
				return rule_oip_lambda_part_1(env,globals);
			}
else
			if ((effects_1 = eval_statement_lambda_part_2(raw_parsed_expr_1,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)effects_1.getHead());
				return Compound.nil;
			}
	
return Globals.FALSE;
		}
		
		
		public Flowable eval_statement_lambda_part_2(Sexp expr,Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable rule_oip_lambda_part_1(Environment env, Globals globals)
		{
			// xluinterps_7 is applied to var_nafd and then to var_snfd. forceAllSolutions runs
			// each resulting stream through and its value is dropped, so these calls count only
			// for their effects and happen in this order before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_7).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_nafd).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_7).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_snfd).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			// The result is xluinterps_8 applied to a two-element list. The first item is
			// rulepat_2 applied to the no-argument result of maaocmsog, and the second is the
			// constant var_nqn, read from the xxxxx holder rather than looked up in env.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_xluinterps_8).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_rulepat_2).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.var_maaocmsog).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.var_nqn).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		public Flowable eval_statement_lambda_part_1(Sexp raw_parsed_expr,Frame cframe, Environment env, Globals globals)
		{
			// Returns the given frame and does not read raw_parsed_expr.
			return cframe;
		}
	}
}
