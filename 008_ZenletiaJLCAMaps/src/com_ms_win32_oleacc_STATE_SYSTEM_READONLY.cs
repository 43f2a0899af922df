/*
 * A callable closure: apply matches its arguments, z124117 and m24116 accept a value headed by the
 * functor pH.xxxx.m18176 with exactly two arguments and bind them, and m24118 then calls three
 * functions looked up in the environment in order, returning the last result. If that clause
 * fails, a fallback clause may return Compound.nil; otherwise z124115 returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using pH = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_STATE_SYSTEM_READONLY : ClosureAtom
	{
		public com_ms_win32_oleacc_STATE_SYSTEM_READONLY(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public  override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// The match produces an environment over the captured env, and z124115 reads the
			// matched value back from it.
			localEnv = MUtils.mmpat(pH.xxxx.z118155, args, env);
			return z124115(localEnv, globals);
		}
		
		public  Flowable  z124115(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH.xxxx.z118155).getHead();
			Flowable variableFrame = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order; a non-empty result is a match, and its head is the frame
			// of bindings adjoined before the body runs.
			if ((variableFrame = z124117(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) variableFrame.getHead());
				return m24118(env, globals);
			}
			else if ((variableFrame = m24120(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) variableFrame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public  Flowable  m24120(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Fallback clause: it succeeds unconditionally and returns the frame passed in.
			return cframe;
		}
		public  Flowable  m24118(Environment env, Globals globals)
		{
			// Both leading calls are forced to every solution and their results discarded, so they
			// run for effect before the last call.
			env.lookupVariable(pH.xxxx.m18160).apply(env.lookupVariable(pH.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH.xxxx.m21538).apply(env.lookupVariable(pH.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18164 is called with no arguments and its result passed alone to z118163; that
			// result and the constant pH.xxxxx.z124119 form m18162's two arguments.
			return env.lookupVariable(pH.xxxx.m18162).apply(env.lookupVariable(pH.xxxx.z118163).apply(env.lookupVariable(pH.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH.xxxxx.z124119).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public  Flowable  z124117(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH.xxxx.m18176)) != null)
				return m24116(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable  m24116(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only two arguments are accepted: for (a b), a is bound to m18172 and b to z118173;
			// otherwise the empty stream signals no match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
