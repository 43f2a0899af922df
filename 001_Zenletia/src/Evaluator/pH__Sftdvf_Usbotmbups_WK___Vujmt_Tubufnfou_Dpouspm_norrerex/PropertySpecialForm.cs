/*
 * Matches a compound form whose head is one of nine statement keyword symbols, then binds the rest
 * of the form as a segment. Evaluate checks the expression, EvaluateCompound splits it into head
 * and tail, and EvaluateInterleaved tests the head against the keywords, with each successful test
 * yielding the incoming frame. The keyword tests are chained through call: each label runs one
 * Match method and interleaves its result with a promise for the next lower label, from 7 down to
 * 0. Label 8 runs after a head match and binds StatementSymbols.Rest to the tail in the frame it
 * receives.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using Property = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	
	/// <summary>
	/// A Property that registers itself under StatementSymbols.NetDeclaration and answers smatch
	/// with a stream of binding frames.
	/// </summary>
	public class PropertySpecialForm:Property
	{
		
		public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the empty stream when WfeHelper.wfeCheckExpression gives null; otherwise the
			// checked expression, not the argument as passed, is cast to Compound and matched.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateCompound((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty compound has no head to test, so it matches nothing.
			if (exp != Compound.nil)
			{
				// Each frame produced by the head test is passed to call with label 8, along with
				// the tail, env and globals captured here; for (ClassMarker a b) the head passes
				// at MatchEighthKeyword and the tail (a b) is bound next.
				return EvaluateInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the tail binding; the tail is passed both as the segment and as iseg.
		/// </summary>
		public Flowable EvaluateFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// addBinding returns the extended frame, which replaces cframe; the whole tail is
			// wrapped as one SegmentAtom ending at nil, so Rest holds every element after the
			// head.
			cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			// The frame is returned directly as the Flowable result, as the Match methods also do.
			return cframe;
		}
		
		/// <summary>
		/// Tests the head against the ninth keyword first and hands the eighth through first to the
		/// promise with label 7, so results are interleaved from UpgradeTodoMarker down to
		/// BlockCommentMarker.
		/// </summary>
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame f = cframe;
			Flowable r = null;
			r = MatchNinthKeyword(exp, cframe, env, globals);
			Flowable g = r;
			return g.interleave(new GenericPromise(this, 7, new System.Object[]{exp, f, env, globals}));
		}
		
		/// <summary>
		/// Each Match method accepts the keyword itself or a typed expression wrapping it,
		/// returning the unchanged frame on success and the empty stream otherwise; the nine differ
		/// only in the symbol they test.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.BlockCommentMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.BlockCommentMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.LineCommentMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.LineCommentMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.FieldsDecl))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.FieldsDecl)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.PropertyMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.PropertyMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.MethodMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.MethodMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSixthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.Structure))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.Structure)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSeventhKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.InterfaceMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.InterfaceMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchEighthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.ClassMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.ClassMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchNinthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.UpgradeTodoMarker))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(StatementSymbols.UpgradeTodoMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for the promises and the flatmap function created in this class.
		/// Labels 0 to 7 expect state {expression, frame, env, globals}; label 8 expects {tail,
		/// env, globals} with the matched frame in arg.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable R = null;
			switch (label)
			{
				
				// Label 0 ends the chain: the first keyword test runs alone with no further
				// promise.
				case 0: 
					R = MatchFirstKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				case 1: 
					Flowable f = MatchSecondKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					// Each label from 1 to 7 runs its own test and interleaves it with the label
					// one lower, carrying the same four state values forward.
					R = f.interleave(new GenericPromise(this, 0, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 2: 
					Flowable z = MatchThirdKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					R = z.interleave(new GenericPromise(this, 1, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 3: 
					Flowable v = MatchFourthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					R = v.interleave(new GenericPromise(this, 2, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 4: 
					Flowable t = MatchFifthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					R = t.interleave(new GenericPromise(this, 3, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 5: 
					Flowable r = MatchSixthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					R = r.interleave(new GenericPromise(this, 4, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 6: 
					Flowable p = MatchSeventhKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					R = p.interleave(new GenericPromise(this, 5, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 7: 
					Flowable n = MatchEighthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					R = n.interleave(new GenericPromise(this, 6, new System.Object[]{((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3]))}));
					break;
				
				case 8: 
					// arg is the frame from a head match; it is cast through object because the
					// parameter is typed Sexp.
					R = EvaluateFromStart((Compound) (state[0]), (Frame) ((System.Object) arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				}
			// A label outside 0 to 8 leaves R null.
			return R;
		}
		
		/// <summary>
		/// Uses StatementSymbols.NetDeclaration as its type and binds that symbol to this instance
		/// in the given environment, so constructing the form also registers it.
		/// </summary>
		public PropertySpecialForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = StatementSymbols.NetDeclaration;
			this.env.defineVariable(StatementSymbols.NetDeclaration, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable fnl = null;
			// Matching starts from the empty PairFrame.nil, and the head tests return it
			// unchanged, so Rest is the binding added on the way to the result.
			Frame empty_env = PairFrame.nil;
			
			fnl = Evaluate(exp, empty_env, env, globals);
			return fnl;
		}
	}
}
