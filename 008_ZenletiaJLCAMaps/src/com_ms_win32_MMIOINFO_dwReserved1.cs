/*
 * Evaluates a single argument expression as a closure. apply binds args against z118155 through
 * MUtils.mmpat, and evaluateBody reads that binding back. It then tries matchClause, which accepts
 * only an expression that passes WfeHelper.wfeFunctorCheckExpression for m18176 and has exactly
 * two arguments. On a match, the argument frame is adjoined to the environment and evaluateClause
 * runs. Otherwise matchFallback is tried, and Globals.FALSE is returned when it also yields the
 * empty stream.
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
	
	public class com_ms_win32_MMIOINFO_dwReserved1 : ClosureAtom 
	{

		public com_ms_win32_MMIOINFO_dwReserved1(Environment env) : base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{


			Environment matchedEnv = null;
 

			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return evaluateBody(matchedEnv, globals);

		}


		public Flowable evaluateBody(Environment env, Globals globals)
		{


			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

			Flowable res_flowable = null;
			Frame cframe = PairFrame.nil;

			// Evaluating first expression
			if ((res_flowable = matchClause(expr, cframe, env, globals)) != KStream.theEmptyStream)

			{
				env = env.adjoin((Frame)res_flowable.getHead());

				// Evaluating tail expression
				return evaluateClause(env, globals);
			}
			else if ((res_flowable = matchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)

			{
				env = env.adjoin((Frame)res_flowable.getHead());


				return Compound.nil;
			}
			else
				return Globals.FALSE;

		}




		public  Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return cframe;
		}


		public Flowable evaluateClause(Environment env, Globals globals)
		{


			// Applies the value of m18160 to the value of m18484, crossed with Compound.consFunc
			// over Compound.nil. forceAllSolutions drains that call completely before the returned
			// call is built, and its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			// Applies m18178 to the first clause argument, which is bound as m18172. It then
			// applies m18162 to that result followed by the constant z17227 and returns the
			// outcome.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z17227.cross(Compound.consFunc, Compound.nil)), null, globals);

		}



		public Flowable matchClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{


			// A null from the functor check counts as no match; otherwise the cdr of the checked
			// expression is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return matchClauseArguments((Compound)exp.cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}


		public Flowable matchClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For example, (a b) binds m18172 to a and z118173
			// to b, while (a) or (a b c) yields the empty stream.
			if (exp.Length()== 2)

			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = (Compound)exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
