/*
 * Implements a single mapping rule as a closure. apply binds the arguments to m8, and evalme
 * unifies the head of that binding with a query whose functor must pass the m30 check and carry
 * exactly two arguments. These two arguments become m26 and z127. When that succeeds, applyMapping
 * runs the z113 call for its effects and then returns an m16 result built from m32, m26 and the
 * m1214 constant. Failing that, unifyClosure or Globals.FALSE decides the outcome.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmUnderlined : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmUnderlined(Environment env) : base(env)
		{
		}

		/// <summary>
		/// The environment from mmpat, not the closure's own env, is what evalme evaluates in.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;

			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

			return evalme(bound, globals);
		}

		public Flowable evalme(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable qresult;
			Frame cframe = PairFrame.nil;

			// The frame from a successful query is adjoined before applyMapping, which depends on
			// the m26 binding it adds.
			if ((qresult = unifyQuery(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)qresult.getHead());
				return applyMapping(env, globals);
			}
			else if ((qresult = unifyClosure(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)qresult.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}

		/// <summary>
		/// Returns its cframe argument unchanged without looking at expr.
		/// </summary>
		public Flowable unifyClosure(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable applyMapping(Environment env, Globals globals)
		{
			// This call is forced completely by forceAllSolutions before the returned value is
			// built. Its own result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The m26 value passes through m32, is combined by cross with the m1214 constant, and
			// the combined value is applied to m16 as the result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1214.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable unifyQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (p q), p is bound to m26 and q to z127. Lengths other than two return
			// the empty stream, so evalme falls through to unifyClosure.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
