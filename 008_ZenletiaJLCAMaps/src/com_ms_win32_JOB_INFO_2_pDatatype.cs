/*
 * Recognises one argument shaped as a form with two operands and, if it fits, evaluates a fixed
 * expression over the first operand and a constant. Other arguments go to a clause that matches
 * anything. apply records the arguments under xxxx.m5224, and m6616 dispatches. m6618 and z16617
 * produce a Frame of bindings, and z16619 runs with that frame adjoined. Failure is signalled only
 * by returning the KStream.theEmptyStream object.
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
	public class com_ms_win32_JOB_INFO_2_pDatatype : ClosureAtom
	{
		public
		com_ms_win32_JOB_INFO_2_pDatatype(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment aenv = null;
			aenv = MUtils.mmpat(xxxx.m5224, args, env);
			// mmpat layers the argument list, bound to xxxx.m5224, over the captured env. m6616
			// reads it back through that name.
			return m6616(aenv,	globals);
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6616(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching looks only at the head of the bound value, so extra arguments have no
			// effect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sol = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			// Clauses are tried in order against the empty-stream singleton by reference. Any
			// other object means the clause matched.
			if ((System.Object) (sol = m6618(arg,frame,env,	globals)) != (System.Object) KStream.theEmptyStream)
			{
				// The result's head becomes the Frame of bindings adjoined to env, which is what
				// makes z15255 resolvable inside z16619.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sol.getHead());
				return z16619(env, globals);
			}
			else if ((System.Object) (sol = m6620(arg,PairFrame.nil,env,	globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Reached after the first clause fails. Globals.FALSE results only if this
				// catch-all also returns the empty-stream object.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sol.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches anything: expr is never read, and the incoming frame is returned as is.
		/// </summary>
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6620(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The two z15229 calls run first and are forced with forceAllSolutions. Their results are
		/// discarded, so only their effects matter.
		/// </summary>
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16619(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m6582).cross(Compound.consFunc, Compound.nil),null,	globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z16437).cross(Compound.consFunc, Compound.nil),null,	globals).forceAllSolutions();
			// Applies xxxx.m5260 to the z15255 operand, then passes that result and the constant
			// xxxxx.z12903 to xxxx.z15231.
			return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15231).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.m5260).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(xxxx.z15255).cross(Compound.consFunc, Compound.nil),null,	globals).cross(Compound.consFunc, ((Sexp) xxxxx.z12903).cross(Compound.consFunc, Compound.nil)),null,	globals);
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		m6618(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) xxxx.m5258)) != null)
				return z16617(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		z16617(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For operands (x y), x is bound to xxxx.z15255 and y to xxxx.z15241. Any other length
			// fails with the empty stream.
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
