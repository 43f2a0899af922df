/*
 * Implements a closure that matches its argument list against a pattern and returns one of three
 * results. apply binds the arguments with MUtils.mmpat in the captured environment.
 * TryAlternatives takes the head of the matched value as the subject and tries two frame matchers
 * in order. If the first succeeds, it applies the function bound to LiteralSymbol to one string
 * constant. If only the second succeeds, it returns an empty list. Otherwise it returns the false
 * value.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.JLCA.Maps.Literals;
using AtomTable = Zenletia.JLCA.Maps.Atoms2.AtomTable;

namespace Zenletia.JLCA.Maps
{

	public class com_ms_wfc_ui_FormBorderStyle:ClosureAtom
	{
		public com_ms_wfc_ui_FormBorderStyle(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(IconPatterns.DrawImagePattern, args, env);
			return TryAlternatives(matched, globals);
		}

		public Flowable TryAlternatives(Environment env, Globals globals){
			var subject = env.lookupVariable(IconPatterns.DrawImagePattern).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;

			// Any result other than the empty stream counts as a match, and its head is the frame
			// of bindings that is adjoined before the result is built.
			if((match = MatchFirstFrame(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(IconPatterns.LiteralSymbol).apply(((Sexp) AtomTable.StringConstant25862).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
				if((match = MatchSecondFrame(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable MatchSecondFrame(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}

		public Flowable MatchFirstFrame(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
	}
}
