/*
 * Implements a closure that matches its arguments against a pattern. When the subject is a call of
 * the functor symbol with exactly two arguments, it binds them and builds replacement text. apply
 * runs MUtils.mmpat in the captured environment. EvaluateFixedDialog tries MatchExpression and
 * then MatchAlternative, adjoining the frame from the first match that succeeds. On the first
 * path, RunFixedDialogSetup uses those bindings.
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

	public class com_ms_wfc_ui_FormBorderStyle_FIXED_DIALOG:ClosureAtom
	{
		public com_ms_wfc_ui_FormBorderStyle_FIXED_DIALOG(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(IconPatterns.DrawImagePattern, args, env);
			return EvaluateFixedDialog(matched, globals);
		}

		public Flowable EvaluateFixedDialog(Environment env, Globals globals)
		{
		var subject = env.lookupVariable(IconPatterns.DrawImagePattern).getHead();
		Flowable match = null;
		Frame frame = PairFrame.nil;

        // MatchAlternative runs only if MatchExpression yields the empty stream; both start from
        // an empty frame.
        if ((match = MatchExpression(subject, frame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return RunFixedDialogSetup(env, globals);
        }
        else if ((match = MatchAlternative(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return Compound.nil;
		}
	else return Globals.FALSE;
	}

		public Flowable MatchAlternative(Sexp expr,Frame cframe,Environment env,Globals globals){
		return cframe;
	}
		public Flowable RunFixedDialogSetup(Environment env,Globals globals){
			// The visit and reset results are forced to all solutions and then discarded, so both
			// calls finish before the text is built.
			env.lookupVariable(IconPatterns.VisitSymbol).apply(env.lookupVariable(IconPatterns.FirstArgumentSymbol).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(IconPatterns.ResetSymbol).apply(Compound.nil,null,globals).forceAllSolutions();
			// The text starts as the literal of one string constant, and each concat call appends
			// one more, giving five constants joined in this order.
			Flowable text = env.lookupVariable(IconPatterns.LiteralSymbol).apply(((Sexp)AtomTable.StringConstant14825).cross(Compound.consFunc,Compound.nil),null,globals);
			text = env.lookupVariable(IconPatterns.ConcatSymbol).apply(text.cross(Compound.consFunc,((Sexp)AtomTable.StringConstant4826).cross(Compound.consFunc,Compound.nil)),null,globals);
			text = env.lookupVariable(IconPatterns.ConcatSymbol).apply(text.cross(Compound.consFunc,((Sexp)AtomTable.StringConstant14827).cross(Compound.consFunc,Compound.nil)),null,globals);
			text = env.lookupVariable(IconPatterns.ConcatSymbol).apply(text.cross(Compound.consFunc,((Sexp)AtomTable.StringConstant24296).cross(Compound.consFunc,Compound.nil)),null,globals);
			text = env.lookupVariable(IconPatterns.ConcatSymbol).apply(text.cross(Compound.consFunc,((Sexp)AtomTable.StringConstant25880).cross(Compound.consFunc,Compound.nil)),null,globals);
			Flowable current = env.lookupVariable(IconPatterns.CurrentSymbol).apply(Compound.nil,null,globals);
			// The replace call receives the two-element list of the current value and the built
			// text.
			return env.lookupVariable(IconPatterns.ReplaceSymbol).apply(current.cross(Compound.consFunc,text.cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means no match; otherwise the elements after
			// the head are matched as arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, IconPatterns.FunctorSymbol)) != null)
				return  BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two elements match, so a subject of the functor applied to a and b
			// binds a and b. Any other count yields the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(IconPatterns.FirstArgumentSymbol,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(IconPatterns.SecondArgumentSymbol,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
