/*
 * Defines a closure that accepts a compound headed by the m18176 functor with exactly two
 * operands. It binds the first operand to m18172 and the second to z118173. The body calls m18178
 * on the first operand and passes that result, paired with the constant z120069, to m18162. apply
 * binds the arguments to z118155, z120065 tries the two-operand clause and then one that returns
 * its frame unchanged, and the chosen frame is adjoined to the environment before the body runs.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_NMLVCACHEHINT_iTo : ClosureAtom
    {
		
		public com_ms_win32_NMLVCACHEHINT_iTo(Environment env) : 
				base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The incoming arguments are bound to z118155 against the captured environment
			// this.env.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z120065(env, globals);
		}
		
		public Flowable z120065(Environment env, Globals globals)
		{
			// Both clauses test only the head of the z118155 binding.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tst = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, with reference comparison against KStream.theEmptyStream
			// marking failure. m20068 runs only when the two-operand clause matches.
			if ((tst = z120067(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tst.getHead());
				return m20068(env, globals);
			}
			else if ((tst = m20070(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Second clause: m20070 returns the frame it was given, so the result here is
				// Compound.nil. Globals.FALSE is returned only when this clause also fails.
				env = env.adjoin((Frame) tst.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Matcher for the second clause; the expression is ignored and cframe comes back
		/// unchanged.
		/// </summary>
		public Flowable m20070(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m20068(Environment env, Globals globals)
		{
			// m18160 is applied first to z120039 and then to m19306, each as a one-element list.
			// forceAllSolutions runs every solution for its effects, and the results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120039).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The returned value is m18162 applied to two arguments: the result of m18178 on the
			// m18172 binding, and the constant z120069.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120069.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z120067(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor must be m18176; if the check returns null, the clause fails with the
			// empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m20066(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m20066(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For example, (m18176 x y) binds m18172 to x and
			// z118173 to y, and any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = (Compound) exp.cdr;
				// exp now points at the tail, so this binds the second operand.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
