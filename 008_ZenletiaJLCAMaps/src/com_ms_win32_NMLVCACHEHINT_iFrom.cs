/*
 * Defines a closure that accepts a compound headed by the m18176 functor with exactly two
 * operands. It binds the first operand to m18172 and the second to z118173. The body calls m18178
 * on the first operand and passes that result, paired with the constant z120059, to m18162. apply
 * binds the arguments to z118155, z120055 tries the two-operand clause and then one that returns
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
	
	public class com_ms_win32_NMLVCACHEHINT_iFrom : ClosureAtom
    {
		
		public com_ms_win32_NMLVCACHEHINT_iFrom(Environment env) : 
				base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument list is matched against z118155 in the closure's captured environment.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z120055(env, globals);
		}
		
		public Flowable z120055(Environment env, Globals globals)
		{
			// Dispatch looks only at the head of z118155's binding.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tst = null;
			Frame cframe = PairFrame.nil;
			// A clause fails by returning KStream.theEmptyStream. Only the first clause leads to
			// m20058, which reads m18172 from the adjoined frame.
			if ((tst = z120057(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tst.getHead());
				return m20058(env, globals);
			}
			else if ((tst = m20060(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Second clause: m20060 returns the frame it was given, so the result here is
				// Compound.nil. Globals.FALSE is returned only when this clause also yields the
				// empty stream.
				env = env.adjoin((Frame) tst.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Matcher for the second clause; it accepts any expression without adding bindings.
		/// </summary>
		public Flowable m20060(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m20058(Environment env, Globals globals)
		{
			// Two calls to m18160, with z120039 and then m19306, are forced to completion for
			// their effects, and their results are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120039).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18178 receives the first operand, bound to m18172, as its only argument. Its result
			// and the constant z120059 form the two-element argument list of m18162, whose result
			// is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120059.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z120057(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor must be m18176; the operands (cdr) are then checked for arity.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m20056(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m20056(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For example, (m18176 a b) binds m18172 to a and
			// z118173 to b, while one or three operands fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = (Compound) exp.cdr;
				// After the first binding, exp has moved to the tail, so exp.car is now the second
				// operand.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
