/*
 * Implements a closure that takes an argument list, matches the head of that list against a
 * one-argument form and, on a match, evaluates a fixed chain of nested calls. apply binds the
 * arguments under z118155 through MUtils.mmpat and passes the new environment to z119143, which
 * tries two clauses in order. The first clause, z119145 then m19144, builds a frame binding
 * z118173, and that frame is adjoined to the environment before m19146 runs. The second clause,
 * z119147, returns the frame it is given and leads to an empty compound. Globals.FALSE is returned
 * only when both clauses produce the empty stream.
 */
using System;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Console = System.Console;
using matcher = Zenletia.Kablok.Runtime.matcher;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using pH_Tw_nbqt_obsend = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MSGBOXPARAMS_MSGBOXPARAMS:sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MSGBOXPARAMS_MSGBOXPARAMS(environments.Environment env):base(env){}
		public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, Globals globals)
		{
			environments.Environment ptc;
			ptc=MUtils.mmpat(pH_Tw_nbqt_obsend.xxxx.z118155,args,env);
			return z119143(ptc,globals);
		}
		public streams.Flowable z119143(environments.Environment env, Globals globals)
		{
			// Only the head of the bound argument stream is matched; later solutions of the
			// arguments are not looked at here.
			sexpressions.Sexp mcexpr=env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.z118155).getHead();
			streams.Flowable solution;
			environments.Frame cframe=environments.PairFrame.nil;
			if((solution=z119145(mcexpr,cframe,env,globals))!=streams.KStream.theEmptyStream)
			{
				// The frame is adjoined before m19146 runs, because m19146 resolves every callee
				// through this extended environment.
				env=env.adjoin((environments.Frame)solution.getHead());
				return m19146(env,globals);
			}
			else
			if((solution=z119147(mcexpr,environments.PairFrame.nil,env,globals))!=streams.KStream.theEmptyStream)
			{
				env=env.adjoin((environments.Frame)solution.getHead());
				return compounds.Compound.nil;
			}
			else
			return Globals.FALSE;
		}
		public streams.Flowable z119147(sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return cframe;
		        }
		public streams.Flowable m19146(environments.Environment env, Globals globals)
		{
			// Runs m18160 on a one-element list holding the value of m19040 and forces every
			// solution, so its effects finish before the main expression; its results are
			// discarded.
			env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18160).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m19040).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals).forceAllSolutions();
			// Evaluates from the inside out: m18164 with no arguments, its result as the sole
			// argument to z118163, that result and z119041 as two arguments to m18162, that result
			// and the result of m18192() as two arguments to z118191, and that result as the sole
			// argument to m18190, whose stream is returned.
			return env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18190).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.z118191).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18162).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.z118163).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18164).apply(compounds.Compound.nil,null,globals).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross((InternalFunction)compounds.Compound.consFunc,(pH_Tw_nbqt_obsend.xxxxx.z119041).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil)),null,globals).cross((InternalFunction)compounds.Compound.consFunc,env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18192).apply(compounds.Compound.nil,null,globals).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil)),null,globals).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals);
		}
		public streams.Flowable z119145(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression against m18188 rejects this clause.
			if((exp=matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH_Tw_nbqt_obsend.xxxx.m18188))!=null)
			return m19144(((compounds.Compound)exp).cdr,cframe,env,globals);
			else
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable m19144(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Exactly one element must remain. For example, a form (f a) has cdr (a) and binds
			// z118173 to a, while (f) or (f a b) yields the empty stream.
			if(exp!=compounds.Compound.nil&&exp.cdr==compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new environments.Binding(pH_Tw_nbqt_obsend.xxxx.z118173,(streams.Flowable)exp.car));
				return cframe;
			}
			else
			return streams.KStream.theEmptyStream;
		}
	}
}
