/*
 * Runs one mapping rule as a callable closure. apply matches the incoming arguments to the m8
 * pattern, and evalme takes the head bound to m8. unifyQuery then requires a functor that passes
 * the m30 check and exactly two arguments, which bindArguments stores as m26 and z127. On a match,
 * applyMapping builds the result; otherwise unifyClosure or Globals.FALSE decides it.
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
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmPitchAndFamily : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmPitchAndFamily(Environment env) : base(env)
		{

		}

		/// <summary>
		/// Matching is done against this closure's own env, and evalme then works in the
		/// environment that mmpat returns.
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

			// The head frame of a non-empty query result extends env, so applyMapping can look up
			// the bound m26 value.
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
		/// Ignores expr and returns the frame it is given, which evalme passes as PairFrame.nil.
		/// </summary>
		public Flowable unifyClosure(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable applyMapping(Environment env, Globals globals)
		{
			// The result of this call is discarded, so it runs only for its effects.
			// forceAllSolutions runs the z113 call over the z1523 value to completion before the
			// m16 call below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The first bound argument (m26) goes through m32 and is joined by cross with the
			// m1194 constant. m16 applied to that gives the closure's result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1194.cross(Compound.consFunc, Compound.nil)), null, globals);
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
			// For arguments (a b), m26 gets a and z127 gets b. One or three arguments give the
			// empty stream, and no frame is built.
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
