/*
 * A closure that binds its call arguments and then tries two match cases on the bound term in
 * order. apply runs MUtils.mmpat against the m5618 pattern to get a matcher environment, and case0
 * reads the head of m5618 from it. case0case0 accepts only a compound whose functor passes the
 * z15635 check and that has exactly two arguments, binding them to z15631 and m5632. On a match
 * the extended environment yields z15641; otherwise case0case1 is tried and yields Compound.nil,
 * and Globals.FALSE comes back when both return the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class com_ms_util_StringComparison_descending:ClosureAtom
	{
		public com_ms_util_StringComparison_descending(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matcherEnv = null;
			matcherEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, this.env);
			return case0(matcherEnv, globals);
		}
		public Flowable case0(Environment env, Globals globals)
		{
			Sexp term = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A case fails by returning KStream.theEmptyStream; any other result is treated as a
			// stream whose head is the bindings frame that adjoin then layers over env.
			if ((result = case0case0(term, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else if ((result = case0case1(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable case0case1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case0case0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the term does not match z15635. On a
			// match, the cdr passed on is the argument list after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635))!=null)
				return case0case0case0(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable case0case0case0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: arguments (a b) give a frame binding z15631 to a and m5632 to b. One or
			// three arguments give the empty stream, so case0 moves on to case0case1.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		} 
	}
}
