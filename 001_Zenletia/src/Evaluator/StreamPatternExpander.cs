/*
 * Matches an s-expression against four alternative shapes and returns a lazy stream of binding
 * frames, one frame for each way the expression fits. smatch starts from the empty PairFrame, and
 * Evaluate tries the PercentBreak shape first. The PercentSeq, PercentIf-TRUE and PercentIf-FALSE
 * shapes follow through GenericPromise labels 3, 2 and 1, which call dispatches on. A successful
 * shape extends the incoming frame with segment bindings (S1, S2 or EmbeddedComments) and returns
 * that frame, and a failed shape yields KStream.theEmptyStream. The constructor registers the
 * instance in the environment under BreakStatementTrans, the same symbol the PercentSeq search
 * passes to isType.
 */
namespace Zenletia.Evaluator {
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
	using System;
	
	
	/// <summary>
	/// Every match method takes the frame built so far and returns a Flowable: either
	/// KStream.theEmptyStream for no match, or a frame returned directly as the result.
	/// </summary>
	public class StreamPatternExpander : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		
		/// <summary>
		/// Tries the PercentBreak shape now and reaches the others through promises. Label 3 runs
		/// ExpandCond, whose label-2 promise runs ExpandWhen, whose label-1 promise runs
		/// ExpandUnless, so the later shapes are computed through the promise chain rather than up
		/// front.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// frame1 keeps the incoming frame so that the deferred alternatives start from the
			// same bindings MatchSequence saw.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = null;
			flowable1 = this.MatchSequence(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = flowable1;
			StreamPatternExpander this1 = this;
			// Label 3 selects the ExpandCond branch in call. The array order must match the casts
			// there: exp, frame, env, globals.
			int num = 3;
			object[] objArray = new object[4];
			objArray[0] = exp;
			objArray[1] = frame1;
			objArray[2] = env;
			objArray[3] = globals;
			return flowable2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this1, num, objArray));
		}
		
		/// <summary>
		/// ExpandUnless, ExpandWhen and ExpandCond are what call runs for labels 1, 2 and 3, and
		/// each forwards unchanged to its matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandUnless(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchUnless(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWhen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchWhen(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Proceeds only when wfeFunctorCheckExpression with PercentIf returns non-null. That
		/// result is cast to Compound, and its cdr, the argument list, goes to MatchUnlessClauses.
		/// A null result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnless(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentIf)) != null)) {
				return this.MatchUnlessClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the arguments by position: the first must be equalp Globals.FALSE, the second
		/// can be anything, the third must be of type BreakLabelStatementTrans, and whatever
		/// follows is bound. A list that runs out early fails with the empty stream. For example,
		/// arguments (FALSE x L a b), with L of that type, bind EmbeddedComments to the segment (a
		/// b), and (FALSE x L) binds it to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnlessClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The second argument is skipped without any test.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.BreakLabelStatementTrans, exp.car, env, globals)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is passed both as the segment start and as iseg; BindUnlessSegment reads only
			// the first.
			return this.BindUnlessSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EmbeddedComments to a SegmentAtom running from exp to Compound.nil, which is the
		/// whole remaining list, and returns the extended frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnlessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.EmbeddedComments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentIf)) != null)) {
				return this.MatchWhenClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same positional scheme as MatchUnlessClauses but skips no argument: the first
		/// must be equalp Globals.TRUE, the second must be of type BreakLabelStatementTrans, and
		/// the rest is bound to S1. For example, arguments (TRUE L a) bind S1 to (a).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhenClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.BreakLabelStatementTrans, exp.car, env, globals)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindWhenSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWhenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a PercentSeq-headed expression and passes its argument list to the segment
		/// search. Anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentSeq)) != null)) {
				return this.MatchBodyClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the search with the prefix start and the scan position both at the first
		/// argument, so the first candidate has an empty S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.ExpandBodySegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Enumerates the splits of the list into a prefix S1, one element of type
		/// BreakStatementTrans, and a suffix S2. iseg is the fixed start and exp the scan position,
		/// and atom1 spans iseg up to exp. For example, take (a b c) where only b has the type. At
		/// (a b c), a fails. The step moves to (b c) and setEnd makes S1 = (a). b passes with S2 =
		/// (c), that frame is yielded, and label 0 resumes the search from (c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// frame1 is the frame before S1 is added. The continuation receives it and adds its
			// own S1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1, atom1));
			// The step both advances exp and calls setEnd, so S1 grows by one element per
			// iteration. atom1 is mutable and is the same object bound in cframe.
			for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr , atom1.setEnd(exp)) {
				// At the first position that yields results, the method returns instead of looping
				// on. Further setEnd calls would change the atom already held by the yielded
				// frames, so the rest of the search is deferred through label 0, which builds a
				// new atom.
				if ((flowable1 = this.MatchBodyTest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = flowable1;
					StreamPatternExpander this1 = this;
					// Label 0 resumes at exp.cdr (call takes the cdr) with the original iseg and
					// frame1, so the next S1 starts one element longer.
					int num = 0;
					object[] objArray = new object[5];
					objArray[0] = exp;
					objArray[1] = iseg;
					objArray[2] = frame1;
					objArray[3] = env;
					objArray[4] = globals;
					return flowable2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this1, num, objArray));
				}
			}
			// This is reached only with exp at nil, so MatchBodyTest returns the empty stream and
			// no split without a middle element is produced.
			return this.MatchBodyTest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the current element to be of type BreakStatementTrans and binds everything
		/// after it as S2. A nil list or a non-matching element gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.BreakStatementTrans, exp.car, env, globals)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment after the matched element, possibly empty, and returns the
		/// extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a PercentBreak-headed expression and defers to CheckSequenceEnd on its
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentBreak)) != null)) {
				return this.CheckSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when there are no arguments at all, returning the unchanged frame as the
		/// one result. Any argument makes the shape fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the deferred work for a GenericPromise, reading state in the order that promise's
		/// array was built; arg is not used. Labels 3 and 2 each produce their own alternative and
		/// chain the next lower label, so the PercentSeq, PercentIf-TRUE and PercentIf-FALSE shapes
		/// are reached in that order. A label outside 0 to 3 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = null;
			switch (label) {
				case 0:
					// state[0] is the position where the body test succeeded. Taking its cdr makes
					// the search resume one element later.
					flowable1 = this.ExpandBodySegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 1:
					flowable1 = this.ExpandUnless(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					break;
				case 2:
					// Label 2 produces the PercentIf-TRUE matches and chains label 1 with the same
					// four state values.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = this.ExpandWhen(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					StreamPatternExpander this1 = this;
					int num = 1;
					object[] objArray = new object[4];
					objArray[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
					objArray[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
					objArray[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
					objArray[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
					flowable1 = flowable2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this1, num, objArray));
					break;
				case 3:
					// Label 3 produces the PercentSeq matches and chains label 2 with the same
					// four state values.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable3 = this.ExpandCond(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					StreamPatternExpander this2 = this;
					int num2 = 2;
					object[] objArray1 = new object[4];
					objArray1[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
					objArray1[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
					objArray1[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
					objArray1[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
					flowable1 = flowable3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this2, num2, objArray1));
					break;
			}
			return flowable1;
		}
		
		/// <summary>
		/// Stores e and g, sets type to BreakStatementTrans, and defines that symbol in e as this
		/// instance.
		/// </summary>
		public StreamPatternExpander(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.BreakStatementTrans;
			this.env.defineVariable(TransformSymbols.BreakStatementTrans, this);
		}
		
		/// <summary>
		/// Starts from PairFrame.nil, so each result frame holds only the bindings made by this
		/// match. It uses the env and globals arguments, not the stored fields.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			flowable1 = this.Evaluate(exp, cframe, env, globals);
			return flowable1;
		}
	}
}
