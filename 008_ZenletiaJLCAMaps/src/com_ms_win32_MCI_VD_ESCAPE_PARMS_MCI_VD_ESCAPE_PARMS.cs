/*
 * Implements a pattern-dispatching closure: apply binds its argument list to the pattern variable
 * m12756, and z116095 takes the head of that binding and tries two clauses in order. The first
 * clause (z116097, then m16096) accepts only an expression whose functor is z112789 and that has
 * exactly one argument, binding that argument to m12774; on success the frame is adjoined to the
 * environment and m16098 computes the result. The second clause binds nothing and yields nil.
 * Globals.FALSE is returned only when both clauses return KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	public class com_ms_win32_MCI_VD_ESCAPE_PARMS_MCI_VD_ESCAPE_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_VD_ESCAPE_PARMS_MCI_VD_ESCAPE_PARMS(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat matches args against m12756 in the closure's captured environment, and z116095
			// reads the argument from the environment it returns.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return z116095(env, globals);
		}

		public Flowable z116095(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable K10 = null;
			Frame cframe = PairFrame.nil as PairFrame;
			// Each clause returns a frame as a Flowable, or KStream.theEmptyStream on failure, so
			// the order of the two tests decides which body runs.
			if ((K10 = z116097(arg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame's bindings, such as m12774, are layered onto env before the
				// body runs.
				env = env.adjoin(K10.getHead() as Frame);
				return m16098(env, globals);
			}
			else if ((K10 = z116099(arg, PairFrame.nil as PairFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(K10.getHead() as Frame);
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Fallback clause: returns the frame passed in without testing the expression.
		/// </summary>
		public Flowable z116099(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable m16098(Environment env, Globals globals)
		{
			// Applies z112761 to a one-element list holding z116069's value and forces every
			// solution, so that call has run before the result is built; the returned stream is
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116069).cross(Compound.consFunc, Compound.nil as Compound), null, globals).forceAllSolutions();
			// Built inside out, with cross(consFunc, list) putting a value at the front of a list:
			// z112765 is called with no arguments, m12764 is applied to that result, z112763 to
			// the pair (m12764's result, constant m16070), m12792 to the pair (z112763's result,
			// z112793 called with no arguments), and z112791 to a one-element list of m12792's
			// result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil as Compound, null, globals).cross(Compound.consFunc, Compound.nil as Compound), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16070).cross(Compound.consFunc, Compound.nil as Compound)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil as Compound, null, globals).cross(Compound.consFunc, Compound.nil as Compound)), null, globals).cross(Compound.consFunc, Compound.nil as Compound), null, globals);
		}

		public Flowable z116097(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr holds the arguments that follow
			// the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return m16096(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m16096(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, meaning the list is non-empty and its tail is nil.
			// For (f a) the frame gets m12774 = a, while (f) or (f a b) returns the empty stream.
			if ((exp != Compound.nil as Compound) && (exp.cdr == Compound.nil as Compound))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
