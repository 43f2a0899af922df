/*
 * Runs one pattern-matching clause over the arguments of a call and, on a match, evaluates a fixed
 * chain of environment functions. apply binds the call arguments to z118155 and hands control to
 * matchClauses, which tries the first clause and then the default clause, in that order. The first
 * clause matches only an expression that passes WfeHelper's functor check against m18188 and
 * carries exactly one argument, which it binds to z118173. On a match, evalFirstClause runs three
 * m18160 calls for their effects and then returns the value of a nested call chain.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public  class com_ms_win32_NMLVDISPINFO_NMLVDISPINFO : ClosureAtom
	{
		public com_ms_win32_NMLVDISPINFO_NMLVDISPINFO(Environment env):base(env)
		{

		}

		/// <summary>
		/// The exp parameter is not read. Only args are matched, and they are bound to z118155 in a
		/// new environment built from this closure's env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;

			local_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);

			return matchClauses(local_env, globals);
		}
		public Flowable matchClauses(Environment env, Globals globals)
		{
			// The value bound to z118155 is a stream. Its head is the expression the clauses are
			// matched against.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable newFrame = null; Frame cframe = PairFrame.nil;

			// The default clause is tried only when the first clause yields
			// KStream.theEmptyStream. If neither clause matches, the result is Globals.FALSE.
			if ((newFrame = matchFirstClause(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				System.Diagnostics.Debug.Assert(newFrame.getHead() is Frame, "cast check: KawaScheme/string-ports.scm:384:26");
				// The frame is adjoined so that bindings made during matching, such as z118173,
				// can be looked up while evalFirstClause runs.
				env = env.adjoin((Frame)(Frame)newFrame.getHead());
				return evalFirstClause(env, globals);
			}
			else if ((newFrame = matchDefaultClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				System.Diagnostics.Debug.Assert(newFrame.getHead() is Frame, "cast check: KawaScheme/string-ports.scm:384:26");
				env = env.adjoin((Frame)(Frame)newFrame.getHead());
				// The default branch evaluates nothing and returns an empty list.
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it was given unchanged, so the default clause adds no bindings.
			return cframe;

		}
		public Flowable evalFirstClause(Environment env, Globals globals)
		{
			// m18160 is applied once per value (m20136, m19306, z120137) to a one-element argument
			// list. forceAllSolutions drains each result stream for its effects and discards the
			// values.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20136).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120137).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			// Calls run in this order: a = m18164(), b = z118163(a), c = m18162(b, constant
			// m20138), d = m18192(), e = z118191(c, d). The method returns m18190(e).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20138).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);

		}
		public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null result means the functor check failed, and the method returns the empty
			// stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
			{
				System.Diagnostics.Debug.Assert(exp is Compound, "cast check: KawaScheme/string-ports.scm:373:31");
				// The cdr drops the functor, so only the argument list is bound.
				return bindFirstClauseArgs(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable bindFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// The expression must have exactly one argument. For example, (f x) binds x to
			// z118173, while (f) or (f x y) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));

				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
