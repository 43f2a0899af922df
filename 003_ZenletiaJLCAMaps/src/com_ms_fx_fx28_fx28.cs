/*
 * Applies a two-operand match to the value bound by apply and, when it succeeds, calls the closure
 * named z180181 in the extended environment. MatchPrimary keeps the expression only if WfeHelper
 * confirms functor z179973. BindArguments then turns its operands into bindings for m79970 and
 * m80008, and Evaluate adjoins that frame so the closure can look them up.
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
	public class com_ms_fx_fx28_fx28 : ClosureAtom
	{
		public com_ms_fx_fx28_fx28(Environment env) : 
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
			if ((exprFlow = MatchPrimary(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)exprFlow.getHead());
				// The closure gets Compound.nil as its argument list, so the operands reach it
				// only through the adjoined frame.
				return env.lookupVariable(xxxx.z180181).apply(Compound.nil, null, globals);
			}
			if ((exprFlow = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)exprFlow.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper's non-null result is cast to a Compound whose cdr holds the operands
			// after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
			{
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required; three operands, for example, yield the empty
			// stream and Evaluate moves on to MatchFallback.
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
