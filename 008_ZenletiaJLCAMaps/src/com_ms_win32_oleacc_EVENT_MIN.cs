/*
 * Implements a callable rule that binds its incoming arguments to one parameter and then tests
 * that parameter's first value against two clauses in turn. The first clause needs a compound with
 * the m18176 functor and exactly two arguments. It binds both arguments and then runs the call
 * chain in m22548. The fallback clause binds nothing and yields nil. Globals.FALSE is returned
 * only if neither clause produces a frame.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_EVENT_MIN : ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_MIN(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment t_env = null;
			// MUtils.mmpat matches the argument list against the parameter symbol z118155 and
			// returns an environment holding that binding; this replaces the closure's own env for
			// the rest of the call.
			t_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z122545(t_env, globals);
		}
		public Flowable z122545(Environment env, Globals globals)
		{
			// getHead takes only the first value bound to the parameter, so only that element is
			// tested against the clauses.
			Sexp expr000 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable cresult = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and the first one whose result is not the empty stream
			// wins; the fallback starts again from PairFrame.nil rather than reusing cframe.
			if ((cresult = z122547(expr000, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame must be adjoined before m22548 runs, because m22548 reads the
				// bound first argument m18172 by environment lookup.
				env = env.adjoin((Frame) cresult.getHead());
				return m22548(env, globals);
			}
			else if ((cresult = m22550(expr000, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cresult.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m22550(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m22548(Environment env, Globals globals)
		{
			// The first two calls run only for their effects: forceAllSolutions drains each result
			// stream before the next step starts, and each argument is wrapped as a one-element
			// list by consing onto nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m18162 applied to a two-element list: first z118163 applied to the
			// result of m18164 called with no arguments, then the constant z122549.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122549.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122547(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp lacks the m18176 functor; otherwise
			// the cdr of its result holds the arguments.
			Sexp t_WFEcheckREF = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
			if (t_WFEcheckREF != null)
				return m22546(((Compound)t_WFEcheckREF).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m22546(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; a three-element list, for example, yields the
			// empty stream, and the caller falls through to the fallback clause.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	} //end class
} //end namespace
