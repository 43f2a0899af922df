/*
 * A callable closure: apply matches its arguments, z124127 and m24126 accept a value headed by the
 * functor pH.xxxx.m18176 with exactly two arguments and bind them, and m24128 then calls three
 * functions looked up in the environment in order, returning the last result. If that clause
 * fails, a fallback clause may return Compound.nil; otherwise z124125 returns Globals.FALSE.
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
	public class com_ms_win32_oleacc_STATE_SYSTEM_SELECTABLE : ClosureAtom
	{
		public com_ms_win32_oleacc_STATE_SYSTEM_SELECTABLE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public  override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// Matching builds an environment on top of the captured env, from which z124125 reads
			// the matched value.
			localEnv = MUtils.mmpat(pH.xxxx.z118155, args, env);
			return z124125(localEnv, globals);
		}
		
		public  Flowable  z124125(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH.xxxx.z118155).getHead();
			Flowable variableFrame = null;
			Frame cframe = PairFrame.nil;
			// A result other than the empty stream marks a match; its head is the frame adjoined
			// to env before the body runs.
			if ((variableFrame = z124127(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) variableFrame.getHead());
				return m24128(env, globals);
			}
			else if ((variableFrame = m24130(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) variableFrame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public  Flowable  m24130(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Fallback clause: no check is made, and the frame it was given comes straight back.
			return cframe;
		}
		public  Flowable  m24128(Environment env, Globals globals)
		{
			// The first two calls are driven through all their solutions with results thrown away,
			// so their effects precede the final call.
			env.lookupVariable(pH.xxxx.m18160).apply(env.lookupVariable(pH.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH.xxxx.m21538).apply(env.lookupVariable(pH.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The no-argument result of m18164 goes alone to z118163, and that result plus the
			// constant pH.xxxxx.z124129 are the two arguments given to m18162.
			return env.lookupVariable(pH.xxxx.m18162).apply(env.lookupVariable(pH.xxxx.z118163).apply(env.lookupVariable(pH.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH.xxxxx.z124129).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public  Flowable  z124127(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH.xxxx.m18176)) != null)
				return m24126(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable  m24126(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With arguments (a b), a is bound to m18172 and b to z118173; any other count gives
			// the empty stream and the clause fails.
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
