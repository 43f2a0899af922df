/*
 * Runs a closure over one argument expression. apply matches args against z118155 with
 * MUtils.mmpat and passes the resulting environment to evaluateBody. That method first tries
 * matchClause, which needs the functor check for m18176 to succeed and exactly two arguments to
 * follow. A successful match adjoins the two bindings to the environment before evaluateClause is
 * called. Failing that, matchFallback is tried, and Globals.FALSE is the result when both give the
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
	
	public class com_ms_win32_MMIOINFO_dwReserved2 : ClosureAtom 
	{

		public com_ms_win32_MMIOINFO_dwReserved2(Environment env) : base(env){}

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
				// The clause bindings have to be in env at this point, because evaluateClause
				// looks up m18172 there.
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


			// Calls the value of m18160 on the value of m18484, crossed with Compound.consFunc and
			// Compound.nil. All of its solutions are forced here, ahead of the returned call, and
			// then dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			// Feeds the first argument (m18172) to m18178. It then passes that result, followed by
			// this class's constant z17237, to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z17237.cross(Compound.consFunc, Compound.nil)), null, globals);

		}



		public Flowable matchClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{


			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return matchClauseArguments((Compound)exp.cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}


		public Flowable matchClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Argument count must be two: (x y) gives the bindings m18172 to x and z118173 to y,
			// and any other length gives the empty stream.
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
