/*
 * Implements a two-clause dispatching closure: apply binds the arguments to m12756, and z116085
 * tries z116087 on the head of that binding and then the fallback m16090. The first clause
 * requires functor z112777 with exactly two arguments and binds them to z112773 and m12774 in
 * order. Its body m16088 runs z112761 to completion and then builds a result from z112773's value
 * and the constant z116089. The fallback binds nothing and yields nil, and Globals.FALSE is
 * returned only if both clauses give the empty stream.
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
	public class com_ms_win32_MCI_VD_ESCAPE_PARMS_lpstrCommand : ClosureAtom
	{
		public com_ms_win32_MCI_VD_ESCAPE_PARMS_lpstrCommand(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return z116085(env, globals);
		}

		public Flowable z116085(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable K10 = null;
			Frame cframe = PairFrame.nil as PairFrame;
			// The frame is passed to env.adjoin only on success, so a failed first clause leaves
			// env unchanged, and the fallback starts from a fresh empty PairFrame.
			if ((K10 = z116087(arg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(K10.getHead() as Frame);
				return m16088(env, globals);
			}
			else if ((K10 = m16090(arg, PairFrame.nil as PairFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(K10.getHead() as Frame);
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Fallback clause: returns its frame argument unchanged and does not test the expression.
		/// </summary>
		public Flowable m16090(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable m16088(Environment env, Globals globals)
		{
			// All solutions are forced so that z112761 has run before the result is computed; the
			// solutions themselves are not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116069).cross(Compound.consFunc, Compound.nil as Compound), null, globals).forceAllSolutions();
			// Computes z112763 applied to the pair (z112779 applied to a one-element list of
			// z112773's value, constant z116089). z112773 holds the first argument, which m16086
			// bound.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil as Compound), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116089).cross(Compound.consFunc, Compound.nil as Compound)), null, globals);
		}

		public Flowable z116087(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m16086(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m16086(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b) this binds z112773 = a and m12774 = b. Any other argument count returns
			// the empty stream, so the first clause fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				// Advances to the second argument before binding it.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
