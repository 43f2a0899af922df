/*
 * Matches the call's argument against a functor check and, on success, binds its two operands and
 * runs a closure from the environment. apply binds the incoming args to the pattern variable
 * m79940 and Evaluate reads that binding. MatchPrimary then tests for functor z179973, and
 * BindArguments records the operands in a frame. Evaluate adjoins that frame before invoking
 * z180181 with no arguments.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_fx27_fx27 : ClosureAtom
	{
		public com_ms_fx_fx27_fx27(Environment env) : 
			base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(xxxx.m79940, args, env);
			return Evaluate(bound, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m79940).getHead();
			Flowable exprFlow = null;
			Frame cframe = PairFrame.nil;
			// A non-empty result means the functor matched with exactly two operands, and its head
			// is used as the frame to adjoin.
			if ((exprFlow = MatchPrimary(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)exprFlow.getHead());
				return env.lookupVariable(xxxx.z180181).apply(Compound.nil, null, globals);
			}
			if ((exprFlow = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)exprFlow.getHead());
				return Compound.nil;
			}
			// Reached only when both matchers return the empty stream.
			return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
			{
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (a b), a binds to m79970 and b to m80008; any other count fails with
			// the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m79970, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m80008, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
