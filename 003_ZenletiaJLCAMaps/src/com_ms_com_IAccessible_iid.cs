/*
 * Answers an argument expression with a value from the environment when it is a two-argument
 * z113161 call. The incoming args are bound under xxxx.m13096, then the call shape is matched. A
 * match returns whatever xxxx.m13272 is bound to in the extended environment, and any other input
 * falls through to a catch-all that yields an empty list.
 */
#pragma warning disable

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using Zenletia.JLCA;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;


using System;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IAccessible_iid:ClosureAtom
	{
		
		public com_ms_com_IAccessible_iid(Environment env):base(env)
		{
		}
		
		
		/// <summary>
		/// MUtils.mmpat places the arguments in a local environment whose parent is the closure's
		/// env, and evaluate looks them up there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;
			local_env = MUtils.mmpat(xxxx.m13096, args, env);

			return evaluate(local_env, globals);
		}
		
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m13096).getHead();
			Flowable new_frame = null;
			// The (object) casts make this a reference test against the empty-stream failure
			// sentinel; matchAnything comes second so it cannot hide this branch.
			if ((object) (new_frame = matchMethodCall(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) new_frame.getHead());
				
				// The matched bindings m13158 and m13108 do not feed the result; m13272 is
				// resolved through the extended environment and returned as is.
				return env.lookupVariable(xxxx.m13272);
			}
			
			else if ((object) (new_frame = matchAnything(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) new_frame.getHead());
				
				return Compound.nil;
			}
			
			
			
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Returns the incoming frame untouched, so it matches any expression without adding
		/// bindings.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe;
		}
		
		
		public Flowable matchMethodCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
			{
				return matchMethodCallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchMethodCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a call with exactly two arguments matches: for z113161(a, b), m13158 is bound
			// to a and m13108 to b, and other arities fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(((Atom) xxxx.m13158), (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(((Atom) xxxx.m13108), (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			
			
			return KStream.theEmptyStream;
		}
		
	}
}
