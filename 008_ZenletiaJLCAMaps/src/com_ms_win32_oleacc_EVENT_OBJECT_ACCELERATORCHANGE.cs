/*
 * Implements a callable rule that binds its arguments to a single parameter and tests that
 * parameter's head against two ordered clauses. A match on the m18176 functor with two arguments
 * binds those arguments and runs m22558, which ends by returning a call that carries the constant
 * z122559. Otherwise the fallback clause, which binds nothing, yields nil. Globals.FALSE remains
 * for the case where neither clause returns a frame.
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
	public class com_ms_win32_oleacc_EVENT_OBJECT_ACCELERATORCHANGE : ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_OBJECT_ACCELERATORCHANGE(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment t_env = null;
			// mmpat binds the whole argument list to z118155; the resulting environment, not the
			// closure's own, is what the clauses and the body read.
			t_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z122555(t_env, globals);
		}
		public Flowable z122555(Environment env, Globals globals)
		{
			// Only the first value bound to the parameter is examined; any later values are
			// ignored.
			Sexp expr000 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable cresult = null;
			Frame cframe = PairFrame.nil;
			// Order matters: the functor clause is tried first, and the fallback is reached only
			// when it returns the empty stream.
			if ((cresult = z122557(expr000, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The frame's bindings, m18172 and z118173, become visible to m22558 only after
				// this adjoin.
				env = env.adjoin((Frame) cresult.getHead());
				return m22558(env, globals);
			}
			else if ((cresult = m22560(expr000, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cresult.getHead());
				// The fallback frame carries no bindings, so this branch simply returns nil.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m22560(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m22558(Environment env, Globals globals)
		{
			// Both calls are forced to completion with forceAllSolutions and their results are
			// dropped, so they take effect in this order before the returned call is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The value returned is m18162 applied to a pair: first the result of z118163 applied
			// to m18164's no-argument result, then the constant z122559.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122559.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122557(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the expression lacks the m18176 functor, and the clause fails
			// with the empty stream.
			Sexp t_WFEcheckREF = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
			if (t_WFEcheckREF != null)
				return m22556(((Compound)t_WFEcheckREF).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m22556(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must have exactly two elements: the first is bound to m18172 and
			// the second to z118173, and the frame is returned as the match result.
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
