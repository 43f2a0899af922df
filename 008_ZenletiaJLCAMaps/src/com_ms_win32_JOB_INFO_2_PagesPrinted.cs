/*
 * Matches one argument against a form with exactly two operands and, on success, computes a result
 * from the first operand and a fixed constant. Any other argument is taken by a catch-all clause.
 * apply stores the arguments under xxxx.m5224, and z16607 chooses a clause. z16609 with m6608
 * produces a Frame of bindings, which m6610 evaluates against. A clause fails only by returning
 * the KStream.theEmptyStream instance itself.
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
	public class com_ms_win32_JOB_INFO_2_PagesPrinted : ClosureAtom
	{
		public
		com_ms_win32_JOB_INFO_2_PagesPrinted(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment aenv = null;
			aenv = MUtils.mmpat(xxxx.m5224, args, env);
			// The environment built by mmpat holds the argument list under xxxx.m5224 above the
			// captured env. z16607 depends on that binding.
			return z16607(aenv,	globals);
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16607(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only getHead of the bound value is matched, so any further arguments are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sol = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			// The first clause is tried with an empty PairFrame.nil frame. Success means any
			// result that is not the empty-stream singleton object.
			if ((System.Object) (sol = z16609(arg,frame,env,	globals)) != (System.Object) KStream.theEmptyStream)
			{
				// The result's head is treated as the Frame of bindings and adjoined, so m6610 can
				// look up z15255 by name.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sol.getHead());
				return m6610(env, globals);
			}
			else if ((System.Object) (sol = z16611(arg,PairFrame.nil,env,	globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Reached only when the first clause fails. The final Globals.FALSE needs this
				// catch-all to return the empty-stream object as well.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sol.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all clause: it never examines expr and returns the frame passed in unchanged.
		/// </summary>
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16611(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Both z15229 calls are forced to completion and their streams dropped, so they act only
		/// through effects and run strictly before the returned call.
		/// </summary>
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6610(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m6582).cross(Compound.consFunc, Compound.nil),null,	globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z16437).cross(Compound.consFunc, Compound.nil),null,	globals).forceAllSolutions();
			// xxxx.m5260 is applied to the value bound to z15255. Its result, with the constant
			// xxxxx.z16467, forms the argument list for xxxx.z15231.
			return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15231).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m5260).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15255).cross(Compound.consFunc, Compound.nil),null,	globals).cross(Compound.consFunc, ((Sexp) xxxxx.z16467).cross(Compound.consFunc, Compound.nil)),null,	globals);
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16609(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) xxxx.m5258)) != null)
				return m6608(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6608(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For operands (p q), p is bound to xxxx.z15255 and q to xxxx.z15241. A count of 1 or
			// 3 makes the clause fail with the empty stream.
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
