/*
 * Implements a callable rule: its arguments are bound to one parameter, and that parameter's first
 * value is checked against two clauses in order. When it is an m18176 compound with exactly two
 * arguments, those arguments are bound and m22568 evaluates a fixed series of calls ending with
 * one that includes the constant z122569. Any other input goes to the fallback clause, which binds
 * nothing and yields nil. Globals.FALSE is returned only when neither clause gives a frame.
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
	public class com_ms_win32_oleacc_EVENT_OBJECT_CREATE : ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_OBJECT_CREATE(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment t_env = null;
			// mmpat matches the arguments against the parameter symbol z118155 and yields the
			// environment used for the whole call.
			t_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z122565(t_env, globals);
		}
		public Flowable z122565(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; for example, with two bound values,
			// only the first is tested.
			Sexp expr000 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable cresult = null;
			Frame cframe = PairFrame.nil;
			// A clause succeeds when its result differs from the empty stream, and the first
			// success decides the branch.
			if ((cresult = z122567(expr000, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining first is required, because m22568 looks up the first argument m18172
				// in this environment.
				env = env.adjoin((Frame) cresult.getHead());
				return m22568(env, globals);
			}
			else if ((cresult = m22570(expr000, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cresult.getHead());
				// The fallback frame is empty, so this branch returns nil without binding
				// anything.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m22570(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m22568(Environment env, Globals globals)
		{
			// These two calls run purely for their effects and in this order; forceAllSolutions
			// evaluates each stream fully, and each takes a single-element argument list built by
			// consing onto nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The returned call passes m18162 two elements: z118163 applied to the result of
			// calling m18164 with no arguments, followed by the constant z122569.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122569.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122567(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has the m18176 functor; if it
			// does, the cdr of its result is the argument list.
			Sexp t_WFEcheckREF = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
			if (t_WFEcheckREF != null)
				return m22566(((Compound)t_WFEcheckREF).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m22566(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any length other than two fails with the empty stream; for a two-element list,
			// m18172 takes the first element and z118173 the second.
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
