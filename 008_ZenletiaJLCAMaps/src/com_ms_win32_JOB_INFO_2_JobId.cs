/*
 * Matches one argument against a two-operand form and, on a match, runs a short computation over
 * the bound operands. Anything that does not fit falls through to a clause that accepts
 * everything. apply binds the incoming arguments into a new environment. m6598 tries the two
 * clauses in order. m6600 and z16599 build a Frame of bindings, and z16601 runs in the environment
 * extended with that frame. Each clause reports failure by returning the shared
 * KStream.theEmptyStream object.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_JOB_INFO_2_JobId : ClosureAtom
	{
		public
		com_ms_win32_JOB_INFO_2_JobId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat binds the argument list to xxxx.m5224 on top of the closure's captured env,
		/// and the dispatcher reads it back from there.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment aenv = null;
			aenv = MUtils.mmpat(xxxx.m5224, args, env);
			return m6598(aenv,	globals);
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6598(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched, so later arguments are never inspected.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sol = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			// The test compares references with the empty-stream singleton, so any other returned
			// object counts as a successful match.
			if ((System.Object) (sol = m6600(arg,frame,env,	globals)) != (System.Object) KStream.theEmptyStream)
			{
				// The head of the match result is used as the Frame of operand bindings and
				// adjoined to env, so that z16601 can see them.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sol.getHead());
				return z16601(env, globals);
			}
			else if ((System.Object) (sol = m6602(arg,PairFrame.nil,env,	globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Reached only after the first clause fails. Globals.FALSE is returned only if
				// this fallback also returns the empty-stream object.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sol.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: it ignores expr and returns the frame it receives, here PairFrame.nil.
		/// </summary>
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6602(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The two calls through xxxx.z15229 are forced with forceAllSolutions and their results
		/// discarded. Only their effects matter, and they occur before the returned value is built.
		/// </summary>
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16601(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m6582).cross(Compound.consFunc, Compound.nil),null,	globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z16437).cross(Compound.consFunc, Compound.nil),null,	globals).forceAllSolutions();
			// Applies xxxx.m5260 to the operand bound to z15255, then calls xxxx.z15231 on that
			// result paired with the constant xxxxx.z16457.
			return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15231).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m5260).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15255).cross(Compound.consFunc, Compound.nil),null,	globals).cross(Compound.consFunc, ((Sexp) xxxxx.z16457).cross(Compound.consFunc, Compound.nil)),null,	globals);
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6600(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) xxxx.m5258)) != null)
				return z16599(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16599(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For operands (a b), a is bound to xxxx.z15255 and b to xxxx.z15241. Operands (a) or
			// (a b c) yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z15255,exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(xxxx.z15241,exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
