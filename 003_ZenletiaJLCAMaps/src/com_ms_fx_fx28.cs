/*
 * apply binds the call's arguments to pattern variable m79940, then Evaluate picks one of three
 * outcomes: invoke the closure bound to z180181, return Compound.nil, or return Globals.FALSE.
 * Neither matcher inspects the expression; each returns the frame it is given, which is
 * PairFrame.nil.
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
	public class com_ms_fx_fx28 : ClosureAtom
	{
		public com_ms_fx_fx28(Environment env) : 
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
			// The first branch is taken unless PairFrame.nil is itself the empty stream, so the
			// outcome does not depend on expr.
			if ((exprFlow = MatchPrimary(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)exprFlow.getHead());
				return env.lookupVariable(xxxx.z180181).apply(Compound.nil, null, globals);
			}
			if ((exprFlow = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)exprFlow.getHead());
				return Compound.nil;
			}
			// Only reached if both matchers hand back the empty stream.
			return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchPrimary(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
