/*
 * Defines a closure that checks the shape of its argument and, for a compound headed by the m18188
 * functor with exactly one operand, runs a fixed sequence of calls through functions looked up in
 * its environment. apply binds the incoming arguments to z118155. z120075 then tries two clauses
 * in order. Each matcher returns either a binding frame or KStream.theEmptyStream, and a
 * successful frame is adjoined to the environment before that clause's body runs. The second
 * clause hands back its frame unchanged and produces Compound.nil.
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
	
	/// <summary>
	/// Closure over the environment captured at construction; apply reads it through this.env.
	/// </summary>
	public class com_ms_win32_NMLVCACHEHINT_NMLVCACHEHINT : ClosureAtom
    {
		
		public com_ms_win32_NMLVCACHEHINT_NMLVCACHEHINT(Environment env) : 
				base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Matches the raw argument list against the pattern variable z118155 in the captured
			// environment, giving the environment the clause dispatcher reads from.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z120075(env, globals);
		}
		
		public Flowable z120075(Environment env, Globals globals)
		{
			// Only the head of z118155's binding is inspected, and both clauses are tested against
			// that single expression.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tst = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and failure is detected by a reference comparison with
			// KStream.theEmptyStream. Only the first clause runs the m20078 body.
			if ((tst = z120077(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The winning frame is the head of tst and is layered over env, so the body sees
				// its bindings.
				env = env.adjoin((Frame) tst.getHead());
				return m20078(env, globals);
			}
			else if ((tst = z120079(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Second clause: m20079 returns the frame it was given, so this branch adjoins
				// that frame and evaluates to Compound.nil. Globals.FALSE is returned only when
				// this clause also yields the empty stream.
				env = env.adjoin((Frame) tst.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Matcher for the second clause: it ignores the expression and returns cframe as is.
		/// </summary>
		public Flowable z120079(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Body of the first clause. m18160 is called twice, with z120039 and then with m19306 as
		/// its only argument. Both calls are driven through forceAllSolutions for their effects,
		/// and their results are dropped before the returned expression is built.
		/// </summary>
		public Flowable m20078(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120039).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Evaluated innermost first. m18164 is called with no arguments, and its result goes
			// alone to z118163. That result and the constant m20040 are the two arguments of
			// m18162. Its result and the no-argument result of m18192 are the two arguments of
			// z118191, whose result alone is passed to m18190.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20040.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable z120077(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by m18188. On a match,
			// only the operand list (cdr) is passed on for the arity check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return m20076(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m20076(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand is required. For example, (m18188 a) binds z118173 to a, while
			// (m18188) or (m18188 a b) fails with the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
