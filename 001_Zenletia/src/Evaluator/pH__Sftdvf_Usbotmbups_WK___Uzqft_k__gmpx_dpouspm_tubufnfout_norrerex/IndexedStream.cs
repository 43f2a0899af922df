/*
 * Rewrites a switch statement's s-expression form for translation, and reads and writes an
 * embedded-comments variable, as one closure class whose id picks the behaviour. TranslateSwitch
 * works out the type of the switch expression and translates its statements through
 * use-gotos-for-cases. For C# it then passes the result through TranslateCases, which looks at the
 * last case or default and appends a break when that case neither jumps nor already breaks. The
 * matching is a pattern matcher spelled out method by method: each Match step checks one part of
 * the pattern and returns the empty stream, one Frame of bindings, or a stream of frames. Further
 * alternatives are deferred as a GenericPromise or continued through a GenericInternalFunction,
 * and call() maps each integer label back to the method that resumes the match.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex {
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	/// <summary>
	/// A closure atom with three behaviours, chosen by closureid in apply: 2 translates a switch, 1
	/// returns the embedded comments, and 0 sets them. The rest of the class is the matcher that
	/// TranslateCases uses, plus the call() dispatcher that resumes it. The only field it declares
	/// is closureid. Each match step passes its bindings along in a Frame argument and keeps
	/// nothing between calls.
	/// </summary>
	public class IndexedStream:ClosureAtom {
		/// <summary>
		/// Accepts the argument list only when it holds exactly one element equal to language,
		/// either directly or as the expression inside a typed expression. On success it binds
		/// nothing and returns the empty frame, which apply adjoins to the environment. Any other
		/// shape, such as an empty list or two arguments, gives the empty stream, so apply can try
		/// the next language or fall back.
		/// </summary>
		public Flowable MatchCSharpArgs(Compound exp, SymbolAtom language, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (exp!=Compound.nil && exp.cdr==Compound.nil &&
			   (exp.car.equalp((Sexp) language) ||
					   (exp.car.typedExpressionp() &&
						exp.car.getExpression().equalp((Sexp) language))
					))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Translates the switch bound in env. It works out the switch type, rewrites the
		/// statements, and builds the result with the embedded comments added at the end.
		/// The vb7 switch, which no file held, is this rule with use-gotos-for-cases-vb (its
		/// fourteen clauses, in the translation rules 2 module, take and give the same
		/// (%seq cases...), a falling-through case's (%goto-next) made a goto to a label) and
		/// without TranslateCases, which gives the last case of a C# switch its break: a vb7 case
		/// ends without one.
		/// </summary>
		public Flowable TranslateSwitch(Environment env, Globals globals, bool vb7 = false)
		{
			((Sexp)env.defineVariable(StatementSymbols.SwitchType, env.lookupVariable(StatementSymbols.GetType).apply(env.lookupVariable(StatementSymbols.Expression).cross(Compound.consFunc, Compound.nil),null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.PastCurrentSwitchType, env.lookupVariable(StatementSymbols.CurrentSwitchType))).forceAllSolutions();
			// The order matters. The switch's type is computed first, the old CurrentSwitchType is
			// saved into PastCurrentSwitchType, and only then is CurrentSwitchType set. This way
			// the statement translation below runs while CurrentSwitchType holds this switch's
			// type. Each step is forced with forceAllSolutions so the definition is in place
			// before the next step looks it up.
			env.setVariable(StatementSymbols.CurrentSwitchType, env.lookupVariable(StatementSymbols.SwitchType)).forceAllSolutions();
			// The translated cases go to use-gotos-for-cases-cs as one (%seq cases...), the form
			// its clauses take and TranslateCases reads back.
			((Sexp)env.defineVariable(StatementSymbols.ResultStats, env.lookupVariable(vb7 ? StatementSymbols.UseGotosForCasesVb : StatementSymbols.UseGotosForCasesCs).apply(env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.ArrowAtom).apply(
								env.lookupVariable(StatementSymbols.SwitchStatements).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.appendFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil),null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.Result, env.lookupVariable(StatementSymbols.PercentSwitch).apply(
							env.lookupVariable(StatementSymbols.ArrowAtom).apply(
								env.lookupVariable(StatementSymbols.Expression).cross(Compound.consFunc, Compound.nil),null,
								globals).cross(Compound.consFunc, (vb7 ? env.lookupVariable(StatementSymbols.ResultStats) : TranslateCases(env, globals)).cross(vb7 ? Compound.consFunc : Compound.appendFunc,
								env.lookupVariable(StatementSymbols.ArrowAtom).apply(
									env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply(Compound.nil,null, globals).cross(
										Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc,
										Compound.nil))),null, globals))).forceAllSolutions();
			// Puts back the value saved in PastCurrentSwitchType, only after Result is fully
			// built. A switch translated inside another switch's statements therefore hands the
			// enclosing switch's type back once it is done.
			env.setVariable(StatementSymbols.CurrentSwitchType, env.lookupVariable(StatementSymbols.PastCurrentSwitchType)).forceAllSolutions();
			// The value bound to Result is the PercentSwitch form built above. Its arguments are
			// the translated switch expression, the translated cases, and the translated embedded
			// comments, in that order.
			return env.lookupVariable(StatementSymbols.Result);
		}
		/// <summary>
		/// Works on the (%seq ...) held in ResultStats and tries five patterns in a fixed order,
		/// returning the form rebuilt by the first that matches. The first four look for a last
		/// PercentCase or PercentDefault, one followed in the seq only by PercentBlankLine items.
		/// Its transition must either hold a jump (return, break-label, throw or continue) or hold
		/// no plain break. The fifth pattern takes anything and returns it unchanged. The jump
		/// patterns run before the fall-through ones, so a case that already jumps never gets a
		/// break added.
		/// </summary>
		public Flowable TranslateCases(Environment env, Globals globals)
		{
			// getHead takes only the first solution of ResultStats; any further solutions are not
			// looked at here.
			Sexp exp = ((Sexp) (env.lookupVariable(StatementSymbols.ResultStats).getHead()));
			Flowable result = null;
			Frame cframe=PairFrame.nil;
			// Last PercentCase whose transition holds a jump. S1 binds the seq items before the
			// case, and S2 the case's items before its SeqTransition. S3 binds the transition's
			// statements before the first jump, Exps the run of jumps starting there, and S4
			// whatever follows. EmbeddedComments binds the case's items after the transition, and
			// Blank the trailing blank lines. The rebuild puts these back in the same order, so
			// the form keeps its shape and gains no break.
			if ((result = MatchJumpCase(exp, cframe, env, globals))!=KStream.theEmptyStream) {
				// Adjoins the match's first frame so the lookups below read the pattern variables
				// it bound. Since each scan yields its shortest prefix first, getHead picks the
				// split at the first jump in the transition.
				env=env.adjoin(((Frame) result.getHead()));
				return env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.appendFunc,
					env.lookupVariable(StatementSymbols.PercentCase).apply(env.lookupVariable(StatementSymbols.S2Atom).cross(
						Compound.appendFunc, env.lookupVariable(StatementSymbols.SeqTransition).apply(env.lookupVariable(
							StatementSymbols.S3Atom).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.Exps).cross(
								Compound.appendFunc, env.lookupVariable(StatementSymbols.S4Atom).cross(Compound.appendFunc,
								Compound.nil))),null, globals).cross(Compound.consFunc,
							env.lookupVariable(StatementSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))),null,
						globals).cross(Compound.consFunc,
						env.lookupVariable(StatementSymbols.Blank).cross(Compound.appendFunc, Compound.nil))),null,
					globals);
			}  else if ((result = MatchFallCase(exp, cframe, env, globals))!=KStream.theEmptyStream) {
				// Last PercentCase whose transition has no plain break; because the branch above
				// failed, it has no jump either. Exps takes every statement of the transition,
				// while S2, EmbeddedComments and Blank are bound as above. The rebuild places the
				// result of applying PercentBreak to no arguments after Exps. For example, a
				// transition of two assignments comes out as those two assignments followed by the
				// break.
				env=env.adjoin(((Frame) result.getHead()));
				return env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.appendFunc,
					env.lookupVariable(StatementSymbols.PercentCase).apply(env.lookupVariable(StatementSymbols.S2Atom).cross(
						Compound.appendFunc, env.lookupVariable(StatementSymbols.SeqTransition).apply(env.lookupVariable(
							StatementSymbols.Exps).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.PercentBreak).apply(
								Compound.nil,null, globals).cross(Compound.consFunc,
								Compound.nil)),null, globals).cross(Compound.consFunc,
							env.lookupVariable(StatementSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))),null,
						globals).cross(Compound.consFunc,
						env.lookupVariable(StatementSymbols.Blank).cross(Compound.appendFunc, Compound.nil))),null,
					globals);
			}  else if ((result = MatchJumpDefault(exp, cframe, env, globals))!=KStream.theEmptyStream) {
				// Last PercentDefault whose transition holds a jump. Unlike a case, the default's
				// first item must be the SeqTransition itself. Its statements split into S2, Exps
				// and S3: the part before the first jump, the jump run, and the rest. The rebuild
				// gives back the same shape.
				env=env.adjoin(((Frame) result.getHead()));
				return env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.appendFunc,
					env.lookupVariable(StatementSymbols.PercentDefault).apply(env.lookupVariable(StatementSymbols.SeqTransition).apply(
							env.lookupVariable(StatementSymbols.S2Atom).cross(Compound.appendFunc, env.lookupVariable(
							StatementSymbols.Exps).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.S3Atom).cross(
								Compound.appendFunc, Compound.nil))),null, globals).cross(Compound.consFunc,
							env.lookupVariable(StatementSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil)),null,
						globals).cross(Compound.consFunc,
						env.lookupVariable(StatementSymbols.Blank).cross(Compound.appendFunc, Compound.nil))),null,
					globals);
			}  else if ((result = MatchFallDefault(exp, cframe, env, globals))!=KStream.theEmptyStream) {
				// Last PercentDefault whose transition has neither a plain break nor a jump. As
				// with a case, the PercentBreak result is added after all of its statements.
				env=env.adjoin(((Frame) result.getHead()));
				return env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.appendFunc,
					env.lookupVariable(StatementSymbols.PercentDefault).apply(env.lookupVariable(StatementSymbols.SeqTransition).apply(
							env.lookupVariable(StatementSymbols.Exps).cross(Compound.appendFunc, env.lookupVariable(
							StatementSymbols.PercentBreak).apply(Compound.nil,null, globals).cross(Compound.consFunc,
							Compound.nil)),null, globals).cross(Compound.consFunc,
						env.lookupVariable(StatementSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil)),null,
					globals).cross(Compound.consFunc,
					env.lookupVariable(StatementSymbols.Blank).cross(Compound.appendFunc, Compound.nil))),null, globals);
			}  else if ((result = MatchAnyStatement(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
				// Reached when nothing above matched. This happens when the seq is empty or ends
				// in something other than a case or default, or when two trailing blank lines
				// differ. It also happens when the last case or default holds a plain break and no
				// jump. X is bound to the whole form, which is returned as it came.
				env=env.adjoin(((Frame) result.getHead()));
				return env.lookupVariable(StatementSymbols.XAtom);
			}
			 else
				return Globals.FALSE;
		}
		/// <summary>
		/// Always succeeds. It binds X to the whole expression in the frame it was given, so
		/// TranslateCases' last branch can return that expression.
		/// </summary>
		public Flowable MatchAnyStatement(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe=(cframe.addBinding(new Binding(StatementSymbols.XAtom, ((Flowable) expr))));
			return cframe;
		}
		/// <summary>
		/// Entry of the fall-through default pattern. A null from WfeHelper means the form is not a
		/// PercentSeq, which ends the match with the empty stream. Otherwise matching goes on over
		/// the seq's items.
		/// </summary>
		public Flowable MatchFallDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentSeq))!=null)
				return MatchFallDefaultSeq(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with both the segment start and the current position at the first item,
		/// so S1 begins empty.
		/// </summary>
		public Flowable MatchFallDefaultSeq(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallDefaultPrefix(exp, exp, cframe, env, globals);
		/// <summary>
		/// Scans for where the PercentDefault sits. S1 is bound to a segment from iseg up to exp,
		/// and each loop turn tries the item at exp. For items (a b d), where d is the default, a
		/// and b fail, d succeeds, and S1 covers (a b). If no position matches, the final call on
		/// the empty tail returns the empty stream.
		/// </summary>
		public Flowable MatchFallDefaultPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			// The Binding holds this SegmentAtom object itself, and setEnd moves its end as the
			// loop advances, so S1 keeps covering the items skipped so far. A resumed scan builds
			// a fresh segment instead of reusing this one.
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S1Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				// On the first success, the result is interleaved with a promise (label 41). The
				// promise resumes this scan one item further, from the frame saved before S1 was
				// bound, so later split points are produced only after this one.
				if ((result=MatchFallDefaultItem(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return result.interleave((Forzable) new GenericPromise(this, 41, new object[] { exp, iseg, savedCframe, env, globals }));
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchFallDefaultItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the front item as a PercentDefault. For each frame this gives, label 40 requires
		/// every following item to be a blank line. An empty list gives no match.
		/// </summary>
		public Flowable MatchFallDefaultItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchFallDefaultLabel(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new object[] { exp.cdr,
					env, globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallDefaultRest(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallDefaultBlanks(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds Blank to the rest of the seq and walks it. Each item must be a blank line, and the
		/// frame from each is carried to the next, so the Dim bound by the first blank line
		/// constrains the later ones. A non-blank item ends the walk at MatchFallDefaultEnd, which
		/// succeeds only on an empty tail, so any such item fails the match. When one item yields
		/// several frames, the walk continues for each through label 39.
		/// </summary>
		public Flowable MatchFallDefaultBlanks(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Blank, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallDefaultBlank(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 39, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchFallDefaultEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchFallDefaultEnd(exp, cframe, env, globals);
		}
		public Flowable MatchFallDefaultBlank(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchFallDefaultBlankLine(exp, cframe, env, globals);
		public Flowable MatchFallDefaultEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// A blank line is a compound headed by PercentBlankLine; its arguments go on to the Dim
		/// check.
		/// </summary>
		public Flowable MatchFallDefaultBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentBlankLine))!=null)
				return MatchFallDefaultDim(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first blank line finds Dim unbound and binds it to its whole argument list. Every
		/// later one finds Dim bound and must carry the same arguments. After a first blank line
		/// with arguments (1), a later one with (1) passes and one with (2) fails the whole
		/// pattern.
		/// </summary>
		public Flowable MatchFallDefaultDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(StatementSymbols.Dim)!=null)
				return MatchFallDefaultBoundDim(exp, cframe, env, globals);
			else
				return MatchFallDefaultDimSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Although written as a segment scan, this can only succeed at the tail, because
		/// MatchFallDefaultDimRest accepts only the empty list. Dim therefore ends up covering all
		/// of the blank line's arguments, or none when it has no arguments.
		/// </summary>
		public Flowable MatchFallDefaultDimSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Dim, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallDefaultDimRest(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 38, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchFallDefaultDimRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the arguments item by item with equalp against the bound Dim segment, from its
		/// start up to its end. A mismatch, or an argument list that runs out first, fails. Extra
		/// arguments left over fail in MatchFallDefaultDimEnd. A Dim bound to anything but a
		/// SegmentAtom throws.
		/// </summary>
		public Flowable MatchFallDefaultBoundDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound seg2End=null;
			Compound seg2Start=null;
			Sexp bindingValue=cframe.getBinding(StatementSymbols.Dim).firstValue();
			if (bindingValue is SegmentAtom) {
				SegmentAtom seg2Segment=((SegmentAtom) bindingValue);
				seg2End=seg2Segment.getEnd();
				seg2Start=seg2Segment.getStart();
			}  else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (seg2Start!=seg2End) {
				if (exp!=Compound.nil) {
					if (!exp.car.equalp(seg2Start.car))
						return KStream.theEmptyStream;
				}  else
					return KStream.theEmptyStream;
				seg2Start=(seg2Start.cdr);
				exp=(exp.cdr);
			}
			return MatchFallDefaultDimEnd(exp, cframe, env, globals);
		}
		public Flowable MatchFallDefaultDimEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallDefaultDimRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The item found by the prefix scan must be a PercentDefault form; its arguments form the
		/// default's body.
		/// </summary>
		public Flowable MatchFallDefaultLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentDefault))!=null)
				return MatchFallDefaultBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The default's first item must be the SeqTransition itself. For each frame from matching
		/// it, label 37 binds EmbeddedComments to all remaining items. An empty default gives no
		/// match.
		/// </summary>
		public Flowable MatchFallDefaultBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchFallDefaultTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallDefaultComments(Compound exp, Frame cframe, Environment env, Globals globals) => BindFallDefaultComments(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds EmbeddedComments to a segment running from exp to the end of the list, whatever it
		/// holds, so this step never fails.
		/// </summary>
		public Flowable BindFallDefaultComments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe=(cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
		public Flowable MatchFallDefaultTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.SeqTransition))!=null)
				return MatchFallDefaultStatements(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallDefaultStatements(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallDefaultExps(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds Exps to the transition's statements and requires each one to pass
		/// MatchFallDefaultNonBreak. The first plain break stops the walk at
		/// MatchFallDefaultExpsEnd, which fails on a non-empty tail, so a single break anywhere
		/// rejects the pattern. An empty transition matches with Exps empty.
		/// </summary>
		public Flowable MatchFallDefaultExps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Exps, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallDefaultNonBreak(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 36, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchFallDefaultExpsEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchFallDefaultExpsEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame unchanged exactly when the statement is not of the BreakStatementTrans
		/// type, and the empty stream when it is.
		/// </summary>
		public Flowable MatchFallDefaultNonBreak(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsFallDefaultBreak(exp, cframe, env, globals)!=KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable MatchFallDefaultExpsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Asks AMHelper.isType whether the statement has the BreakStatementTrans type in env. Only
		/// that type counts here, so a break-label, return, throw or continue statement is not
		/// taken as a break.
		/// </summary>
		public Flowable IsFallDefaultBreak(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.BreakStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Entry of the jump default pattern. It makes the same PercentSeq check as the
		/// fall-through pattern, and its deferred steps use labels 22 to 35.
		/// </summary>
		public Flowable MatchJumpDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentSeq))!=null)
				return MatchJumpDefaultSeq(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultSeq(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpDefaultPrefix(exp, exp, cframe, env, globals);
		/// <summary>
		/// The same scan as MatchFallDefaultPrefix. The earliest item that is a PercentDefault
		/// followed only by matching blank lines fixes S1, and label 35 defers the later positions.
		/// </summary>
		public Flowable MatchJumpDefaultPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S1Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpDefaultItem(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 35, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpDefaultItem(exp, cframe, env, globals);
		}
		public Flowable MatchJumpDefaultItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchJumpDefaultLabel(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultRest(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpDefaultBlanks(exp, exp, cframe, env, globals);
		/// <summary>
		/// The same blank-line walk as MatchFallDefaultBlanks. Label 33 continues it when an item
		/// yields several frames.
		/// </summary>
		public Flowable MatchJumpDefaultBlanks(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Blank, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpDefaultBlank(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 33, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchJumpDefaultEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchJumpDefaultEnd(exp, cframe, env, globals);
		}
		public Flowable MatchJumpDefaultBlank(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchJumpDefaultBlankLine(exp, cframe, env, globals);
		public Flowable MatchJumpDefaultEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentBlankLine))!=null)
				return MatchJumpDefaultDim(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// As for the fall-through default, the first blank line binds Dim and later ones must
		/// repeat it exactly.
		/// </summary>
		public Flowable MatchJumpDefaultDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(StatementSymbols.Dim)!=null)
				return MatchJumpDefaultBoundDim(exp, cframe, env, globals);
			else
				return MatchJumpDefaultDimSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchJumpDefaultDimSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Dim, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpDefaultDimRest(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 32, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpDefaultDimRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Item-by-item equalp comparison against the bound Dim segment. It throws if Dim is not a
		/// SegmentAtom.
		/// </summary>
		public Flowable MatchJumpDefaultBoundDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound seg2End=null;
			Compound seg2Start=null;
			Sexp bindingValue=cframe.getBinding(StatementSymbols.Dim).firstValue();
			if (bindingValue is SegmentAtom) {
				SegmentAtom seg2Segment=((SegmentAtom) bindingValue);
				seg2End=seg2Segment.getEnd();
				seg2Start=seg2Segment.getStart();
			}  else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (seg2Start!=seg2End) {
				if (exp!=Compound.nil) {
					if (!exp.car.equalp(seg2Start.car))
						return KStream.theEmptyStream;
				}  else
					return KStream.theEmptyStream;
				seg2Start=(seg2Start.cdr);
				exp=(exp.cdr);
			}
			return MatchJumpDefaultDimEnd(exp, cframe, env, globals);
		}
		public Flowable MatchJumpDefaultDimEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultDimRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentDefault))!=null)
				return MatchJumpDefaultBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the default's first item to be the SeqTransition form; label 31 then binds the
		/// remaining items as EmbeddedComments.
		/// </summary>
		public Flowable MatchJumpDefaultBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchJumpDefaultTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultComments(Compound exp, Frame cframe, Environment env, Globals globals) => BindJumpDefaultComments(exp, exp, cframe, env, globals);
		public Flowable BindJumpDefaultComments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe=(cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
		public Flowable MatchJumpDefaultTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.SeqTransition))!=null)
				return MatchJumpDefaultStatements(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpDefaultStatements(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpDefaultLeading(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds S2 to the statements before the first jump. Each position is tried with
		/// MatchJumpDefaultJump, and on success label 30 defers resuming one statement further with
		/// the saved frame. For a transition (a b r c), where r is a return, positions a and b
		/// fail, r matches, and S2 is (a b).
		/// </summary>
		public Flowable MatchJumpDefaultLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S2Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpDefaultJump(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 30, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpDefaultJump(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the statement at exp as a first jump, then hands each resulting frame to label 29.
		/// That label calls MatchJumpDefaultExps with the tail as the walk's position and exp as
		/// the segment start, so Exps includes this first jump.
		/// </summary>
		public Flowable MatchJumpDefaultJump(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				Flowable back1=MatchJumpDefaultJumpStatement(exp.car, cframe, env, globals);
				return back1.flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, exp, env, globals }));
			}  else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Extends Exps over the jump statements that follow. The first non-jump, or the end of the
		/// list, stops the walk, and MatchJumpDefaultTrailing binds S3 to everything from there on.
		/// Continuing (a b r t c), where t is a throw: Exps starts as (r), grows to (r t) when t is
		/// accepted, and c stops the walk, so S3 is (c). The segment end moves only after an
		/// accepted statement.
		/// </summary>
		public Flowable MatchJumpDefaultExps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Exps, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpDefaultExp(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 28, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchJumpDefaultTrailing(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchJumpDefaultTrailing(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each statement after the first jump is tested against the same four jump types as the
		/// first.
		/// </summary>
		public Flowable MatchJumpDefaultExp(Sexp exp, Frame cframe, Environment env, Globals globals) => IsDefaultNextJump(exp, cframe, env, globals);
		public Flowable MatchJumpDefaultJumpStatement(Sexp exp, Frame cframe, Environment env, Globals globals) => IsDefaultFirstJump(exp, cframe, env, globals);
		public Flowable MatchJumpDefaultTrailing(Compound exp, Frame cframe, Environment env, Globals globals) => BindJumpDefaultTrailing(exp, exp, cframe, env, globals);
		/// <summary>
		/// S3 takes the list from exp to its end; this step never fails.
		/// </summary>
		public Flowable BindJumpDefaultTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe=(cframe.addBinding(new Binding(StatementSymbols.S3Atom, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
		/// <summary>
		/// Tests the jump types in this order: ReturnStatementTrans here, then through promises 27,
		/// 26 and 25 the types BreakLabelStatementTrans, ThrowStatementTrans and
		/// ContinueStatementTrans. Each fitting type contributes the frame to the stream. A
		/// statement of none of these types yields no frame.
		/// </summary>
		public Flowable IsDefaultNextJump(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			result=(IsDefaultNextReturn(exp, cframe, env, globals));
			return result.interleave((Forzable) new GenericPromise(this, 27, new object[] { exp, savedCframe, env, globals }));
		}
		public Flowable IsDefaultNextContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ContinueStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsDefaultNextThrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ThrowStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsDefaultNextBreakLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.BreakLabelStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsDefaultNextReturn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ReturnStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// The same ordered test for the first jump of a default, with the chain continuing through
		/// labels 24, 23 and 22.
		/// </summary>
		public Flowable IsDefaultFirstJump(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			result=(IsDefaultFirstReturn(exp, cframe, env, globals));
			return result.interleave((Forzable) new GenericPromise(this, 24, new object[] { exp, savedCframe, env, globals }));
		}
		public Flowable IsDefaultFirstContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ContinueStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsDefaultFirstThrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ThrowStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsDefaultFirstBreakLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.BreakLabelStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsDefaultFirstReturn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ReturnStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Entry of the fall-through case pattern. The pattern itself does not test for jumps.
		/// TranslateCases reaches it only after the jump case pattern has failed, so in that path
		/// the case holds no jump.
		/// </summary>
		public Flowable MatchFallCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentSeq))!=null)
				return MatchFallCaseSeq(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseSeq(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallCasePrefix(exp, exp, cframe, env, globals);
		/// <summary>
		/// The prefix scan for the last PercentCase, deferring later positions with label 21.
		/// </summary>
		public Flowable MatchFallCasePrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S1Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallCaseItem(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 21, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchFallCaseItem(exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchFallCaseLabel(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseRest(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallCaseBlanks(exp, exp, cframe, env, globals);
		/// <summary>
		/// Every item after the matched case must be a blank line, with label 19 continuing when
		/// one yields several frames.
		/// </summary>
		public Flowable MatchFallCaseBlanks(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Blank, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallCaseBlank(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchFallCaseEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchFallCaseEnd(exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseBlank(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchFallCaseBlankLine(exp, cframe, env, globals);
		public Flowable MatchFallCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentBlankLine))!=null)
				return MatchFallCaseDim(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Dim rule as in the default patterns: the first blank line binds Dim, and the others
		/// must repeat it.
		/// </summary>
		public Flowable MatchFallCaseDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(StatementSymbols.Dim)!=null)
				return MatchFallCaseBoundDim(exp, cframe, env, globals);
			else
				return MatchFallCaseDimSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseDimSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Dim, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallCaseDimRest(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 18, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchFallCaseDimRest(exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseBoundDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound seg2End=null;
			Compound seg2Start=null;
			Sexp bindingValue=cframe.getBinding(StatementSymbols.Dim).firstValue();
			if (bindingValue is SegmentAtom) {
				SegmentAtom seg2Segment=((SegmentAtom) bindingValue);
				seg2End=seg2Segment.getEnd();
				seg2Start=seg2Segment.getStart();
			}  else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (seg2Start!=seg2End) {
				if (exp!=Compound.nil) {
					if (!exp.car.equalp(seg2Start.car))
						return KStream.theEmptyStream;
				}  else
					return KStream.theEmptyStream;
				seg2Start=(seg2Start.cdr);
				exp=(exp.cdr);
			}
			return MatchFallCaseDimEnd(exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseDimEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseDimRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentCase))!=null)
				return MatchFallCaseBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// A case, unlike a default, may have items before its transition. MatchFallCaseLeading
		/// binds S2 to them and scans for the first SeqTransition, deferring later ones with label
		/// 17. Label 16 then binds the rest as EmbeddedComments.
		/// </summary>
		public Flowable MatchFallCaseBody(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallCaseLeading(exp, exp, cframe, env, globals);
		public Flowable MatchFallCaseLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S2Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallCaseTransitionItem(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 17, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchFallCaseTransitionItem(exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseTransitionItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchFallCaseTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseComments(Compound exp, Frame cframe, Environment env, Globals globals) => BindFallCaseComments(exp, exp, cframe, env, globals);
		public Flowable BindFallCaseComments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe=(cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
		public Flowable MatchFallCaseTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.SeqTransition))!=null)
				return MatchFallCaseStatements(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFallCaseStatements(Compound exp, Frame cframe, Environment env, Globals globals) => MatchFallCaseExps(exp, exp, cframe, env, globals);
		/// <summary>
		/// The same rule as MatchFallDefaultExps: every statement must pass MatchFallCaseNonBreak,
		/// so one plain break fails the match. Label 15 continues when a statement yields several
		/// frames.
		/// </summary>
		public Flowable MatchFallCaseExps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Exps, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchFallCaseNonBreak(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 15, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchFallCaseExpsEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchFallCaseExpsEnd(exp, cframe, env, globals);
		}
		public Flowable MatchFallCaseNonBreak(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsFallCaseBreak(exp, cframe, env, globals)!=KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable MatchFallCaseExpsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only the BreakStatementTrans type counts as a break here.
		/// </summary>
		public Flowable IsFallCaseBreak(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.BreakStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Entry of the pattern TranslateCases tries first. It follows the fall-through case
		/// pattern up to the transition. It then splits the transition around its jumps into S3,
		/// Exps and S4 instead of requiring it to be break-free. Labels 0 to 14 belong to this
		/// pattern.
		/// </summary>
		public Flowable MatchJumpCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentSeq))!=null)
				return MatchJumpCaseSeq(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseSeq(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpCasePrefix(exp, exp, cframe, env, globals);
		/// <summary>
		/// The prefix scan for the last PercentCase; label 14 defers later positions.
		/// </summary>
		public Flowable MatchJumpCasePrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S1Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpCaseItem(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 14, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpCaseItem(exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchJumpCaseLabel(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseRest(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpCaseBlanks(exp, exp, cframe, env, globals);
		/// <summary>
		/// Blank-line walk after the case, continued through label 12 when an item yields several
		/// frames.
		/// </summary>
		public Flowable MatchJumpCaseBlanks(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Blank, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpCaseBlank(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchJumpCaseEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchJumpCaseEnd(exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseBlank(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchJumpCaseBlankLine(exp, cframe, env, globals);
		public Flowable MatchJumpCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentBlankLine))!=null)
				return MatchJumpCaseDim(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(StatementSymbols.Dim)!=null)
				return MatchJumpCaseBoundDim(exp, cframe, env, globals);
			else
				return MatchJumpCaseDimSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseDimSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Dim, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpCaseDimRest(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 11, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpCaseDimRest(exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseBoundDim(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound seg2End=null;
			Compound seg2Start=null;
			Sexp bindingValue=cframe.getBinding(StatementSymbols.Dim).firstValue();
			if (bindingValue is SegmentAtom) {
				SegmentAtom seg2Segment=((SegmentAtom) bindingValue);
				seg2End=seg2Segment.getEnd();
				seg2Start=seg2Segment.getStart();
			}  else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (seg2Start!=seg2End) {
				if (exp!=Compound.nil) {
					if (!exp.car.equalp(seg2Start.car))
						return KStream.theEmptyStream;
				}  else
					return KStream.theEmptyStream;
				seg2Start=(seg2Start.cdr);
				exp=(exp.cdr);
			}
			return MatchJumpCaseDimEnd(exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseDimEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseDimRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.PercentCase))!=null)
				return MatchJumpCaseBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseBody(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpCaseLeading(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds S2 to the case's items before its first SeqTransition, with label 10 deferring
		/// later transitions.
		/// </summary>
		public Flowable MatchJumpCaseLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S2Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpCaseTransitionItem(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 10, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpCaseTransitionItem(exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseTransitionItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				return MatchJumpCaseTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env,
					globals }));
			}  else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseComments(Compound exp, Frame cframe, Environment env, Globals globals) => BindJumpCaseComments(exp, exp, cframe, env, globals);
		public Flowable BindJumpCaseComments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe=(cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
		public Flowable MatchJumpCaseTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) StatementSymbols.SeqTransition))!=null)
				return MatchJumpCaseStatements(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchJumpCaseStatements(Compound exp, Frame cframe, Environment env, Globals globals) => MatchJumpCaseBeforeJump(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds S3 to the transition's statements before the first jump. The scan and the deferral
		/// with label 8 work as in MatchJumpDefaultLeading.
		/// </summary>
		public Flowable MatchJumpCaseBeforeJump(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.S3Atom, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpCaseJump(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave((Forzable) new GenericPromise(this, 8, new object[] { exp, iseg, savedCframe, env, globals }));
				}
				exp=(exp.cdr);
				segment.setEnd(exp);
			}
			return MatchJumpCaseJump(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 7 passes exp as the segment start, so Exps begins with the first jump itself.
		/// </summary>
		public Flowable MatchJumpCaseJump(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				Flowable back1=MatchJumpCaseJumpStatement(exp.car, cframe, env, globals);
				return back1.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, exp, env, globals }));
			}  else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Extends Exps over the following run of jump statements. The first non-jump ends the run,
		/// and MatchJumpCaseTrailing binds S4 to the rest. Label 6 continues when a statement
		/// yields several frames.
		/// </summary>
		public Flowable MatchJumpCaseExps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			SegmentAtom segment=(new SegmentAtom(iseg, exp));
			cframe=(cframe.addBinding(new Binding(StatementSymbols.Exps, ((Flowable) segment))));
			while (exp!=Compound.nil) {
				if ((result=MatchJumpCaseExp(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (result.isSingletonStream())
						cframe=((Frame) result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
				}  else
					return MatchJumpCaseTrailing(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchJumpCaseTrailing(exp, cframe, env, globals);
		}
		public Flowable MatchJumpCaseExp(Sexp exp, Frame cframe, Environment env, Globals globals) => IsCaseNextJump(exp, cframe, env, globals);
		public Flowable MatchJumpCaseJumpStatement(Sexp exp, Frame cframe, Environment env, Globals globals) => IsCaseFirstJump(exp, cframe, env, globals);
		public Flowable MatchJumpCaseTrailing(Compound exp, Frame cframe, Environment env, Globals globals) => BindJumpCaseTrailing(exp, exp, cframe, env, globals);
		/// <summary>
		/// S4 takes the list from exp to its end; this step never fails.
		/// </summary>
		public Flowable BindJumpCaseTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe=(cframe.addBinding(new Binding(StatementSymbols.S4Atom, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
		/// <summary>
		/// Tests the next statement as a return first, then through labels 5, 4 and 3 as
		/// break-label, throw and continue.
		/// </summary>
		public Flowable IsCaseNextJump(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			result=(IsCaseNextReturn(exp, cframe, env, globals));
			return result.interleave((Forzable) new GenericPromise(this, 5, new object[] { exp, savedCframe, env, globals }));
		}
		public Flowable IsCaseNextContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ContinueStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsCaseNextThrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ThrowStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsCaseNextBreakLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.BreakLabelStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsCaseNextReturn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ReturnStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Tests the first jump in the same order: return, then through labels 2, 1 and 0
		/// break-label, throw and continue.
		/// </summary>
		public Flowable IsCaseFirstJump(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedCframe=cframe;
			Flowable result=null;
			result=(IsCaseFirstReturn(exp, cframe, env, globals));
			return result.interleave((Forzable) new GenericPromise(this, 2, new object[] { exp, savedCframe, env, globals }));
		}
		public Flowable IsCaseFirstContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ContinueStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsCaseFirstThrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ThrowStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsCaseFirstBreakLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.BreakLabelStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable IsCaseFirstReturn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(StatementSymbols.ReturnStatementTrans, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Closure 1's body returns what EmbeddedComments is bound to in the closure's environment.
		/// </summary>
		public Flowable GetEmbeddedCommentsValue(Environment env, Globals globals) => env.lookupVariable(StatementSymbols.EmbeddedComments);
		/// <summary>
		/// Accepts exactly one argument. No argument or more than one gives the empty stream, which
		/// sends apply to its fallback.
		/// </summary>
		public Flowable MatchCommentsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (exp!=Compound.nil && exp.cdr==Compound.nil) {
				// The single argument is bound as Comments for SetEmbeddedCommentsValue to read.
				cframe=(cframe.addBinding(new Binding(StatementSymbols.Comments, ((Flowable) exp.car))));
				return cframe;
			}  else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 0's body assigns the Comments argument to EmbeddedComments with setVariable,
		/// forces the assignment, and returns the new value.
		/// </summary>
		public Flowable SetEmbeddedCommentsValue(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.EmbeddedComments);
		}
		/// <summary>
		/// Resumes a suspended match step. Each GenericPromise or GenericInternalFunction made in
		/// this class carries a label and a state array, and the label picks the method to call
		/// with that state. Function labels take the frame produced so far as arg. Promise labels
		/// ignore arg and use the frame saved in the state. Labels 0 to 21 serve the case patterns
		/// and 22 to 41 the default patterns.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret=null;
			switch (label) {
			// Last type in the first-jump chain of a case, ContinueStatementTrans; nothing further
			// is deferred.
			case 0:
				ret=IsCaseFirstContinue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 1:
				// Throw test, then defers the continue test (label 0).
				return (IsCaseFirstThrow(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), 
					((Globals) state[3])))
					.interleave((Forzable) new GenericPromise(this, 0, new object[] { state[0], state[1], 
					state[2], state[3] }));
			// Break-label test, which IsCaseFirstJump defers after its return test; it in turn
			// defers the throw test (label 1).
			case 2:
				return (IsCaseFirstBreakLabel(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), 
					((Globals) state[3])))
					.interleave((Forzable) new GenericPromise(this, 1, new object[] { state[0], state[1], 
					state[2], state[3] }));
			// Labels 3 to 5 repeat the continue, throw and break-label chain for the jumps after
			// the first.
			case 3:
				ret=IsCaseNextContinue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 4:
				return (IsCaseNextThrow(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), 
					((Globals) state[3])))
					.interleave((Forzable) new GenericPromise(this, 3, new object[] { state[0], state[1], 
					state[2], state[3] }));
			case 5:
				return (IsCaseNextBreakLabel(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), 
					((Globals) state[3])))
					.interleave((Forzable) new GenericPromise(this, 4, new object[] { state[0], state[1], 
					state[2], state[3] }));
			// Labels 6 and 7 both continue the jump run. Label 7 follows the first jump, with the
			// segment starting at that jump. Label 6 follows a later jump that yielded several
			// frames.
			case 6:
				ret=MatchJumpCaseExps((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 7:
				ret=MatchJumpCaseExps((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			// Promise labels that resume a scan, such as this one, move one item past the position
			// that succeeded (state[0].cdr). They restart from the frame saved before the segment
			// was bound, so the next solution tries a longer prefix.
			case 8:
				ret=MatchJumpCaseBeforeJump(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			// Labels 9, 16, 31 and 37 bind everything after the transition as EmbeddedComments.
			case 9:
				ret=MatchJumpCaseComments((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 10:
				ret=MatchJumpCaseLeading(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			// Labels 11, 18, 32 and 38 would resume a Dim scan one argument further.
			case 11:
				ret=MatchJumpCaseDimSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 12:
				ret=MatchJumpCaseBlanks((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			// Label 13 goes on from a matched case to require that the items after it are blank
			// lines.
			case 13:
				ret=MatchJumpCaseRest((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 14:
				ret=MatchJumpCasePrefix(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 15:
				ret=MatchFallCaseExps((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 16:
				ret=MatchFallCaseComments((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 17:
				ret=MatchFallCaseLeading(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 18:
				ret=MatchFallCaseDimSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 19:
				ret=MatchFallCaseBlanks((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 20:
				ret=MatchFallCaseRest((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 21:
				ret=MatchFallCasePrefix(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			// Labels 22 to 27 are the jump-type chains of the default patterns: continue, throw
			// and break-label, for the first jump (22 to 24) and for the ones after it (25 to 27).
			case 22:
				ret=IsDefaultFirstContinue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 23:
				ret=IsDefaultFirstThrow((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
					.interleave((Forzable) new GenericPromise(this, 22, new object[] { state[0], state[1], state[2], 
					state[3] }));
				break;
			case 24:
				ret=IsDefaultFirstBreakLabel((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
					.interleave((Forzable) new GenericPromise(this, 23, new object[] { state[0], state[1], state[2], 
					state[3] }));
				break;
			case 25:
				ret=IsDefaultNextContinue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 26:
				ret=IsDefaultNextThrow((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
					.interleave((Forzable) new GenericPromise(this, 25, new object[] { state[0], state[1], state[2], 
					state[3] }));
				break;
			case 27:
				ret=IsDefaultNextBreakLabel((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
					.interleave((Forzable) new GenericPromise(this, 26, new object[] { state[0], state[1], state[2], 
					state[3] }));
				break;
			case 28:
				ret=MatchJumpDefaultExps((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 29:
				ret=MatchJumpDefaultExps((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 30:
				ret=MatchJumpDefaultLeading(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 31:
				ret=MatchJumpDefaultComments((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 32:
				ret=MatchJumpDefaultDimSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 33:
				ret=MatchJumpDefaultBlanks((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 34:
				ret=MatchJumpDefaultRest((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 35:
				ret=MatchJumpDefaultPrefix(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 36:
				ret=MatchFallDefaultExps((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 37:
				ret=MatchFallDefaultComments((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 38:
				ret=MatchFallDefaultDimSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			case 39:
				ret=MatchFallDefaultBlanks((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], 
					((Globals) state[3]));
				break;
			case 40:
				ret=MatchFallDefaultRest((Compound) state[0], ((Frame) arg), (Environment) state[1], 
					(Globals) state[2]);
				break;
			case 41:
				ret=MatchFallDefaultPrefix(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
				break;
			}
			// The cases that assign ret arrive here; the chain cases for the case patterns return
			// directly.
			return ret;
		}
		/// <summary>
		/// Selects which behaviour apply runs (2, 1 or 0); it is set once, by the constructor.
		/// </summary>
		private int closureid=0;
		/// <summary>
		/// Passes env to the base ClosureAtom, where apply reads it as env, and records which
		/// behaviour this closure performs.
		/// </summary>
		public IndexedStream(int cid, Environment env, Globals globals) : base(env) => closureid=cid;
		/// <summary>
		/// Matches args for the behaviour that closureid selects. On a match, it adjoins the bound
		/// frame to the closure's env, runs the body, and returns the body's value. On no match,
		/// expandem is the empty stream and exp decides the result below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable expandem=null;
			switch (closureid) {
			// Tries C# first, then Vb7. Each accepts a single argument equal to that language
			// symbol, possibly wrapped as a typed expression. The vb7 flag changes how
			// TranslateSwitch builds the cases.
			case 2:
				expandem=MatchCSharpArgs(args, StatementSymbols.CSharp, env, globals);
				if (expandem!=KStream.theEmptyStream)
					result=TranslateSwitch(env.adjoin(((Frame) expandem.getHead())), globals);
				else {
					// The vb7 trans (TranslateSwitch for vb7), which no file held; the switch type's loader
					// (SegmentPatternType) registers this one closure as the trans.
					expandem=MatchCSharpArgs(args, StatementSymbols.Vb7, env, globals);
					if (expandem!=KStream.theEmptyStream)
						result=TranslateSwitch(env.adjoin(((Frame) expandem.getHead())), globals, true);
				}
				break;
			case 1:
				// An empty argument list matches with no bindings, so expandem is the empty frame,
				// and getHead on it gives that frame for adjoining.
				if (args==Compound.nil) {
					expandem=PairFrame.nil;
					result=GetEmbeddedCommentsValue(env.adjoin(((Frame) expandem.getHead())), globals);
				}  else
					expandem=KStream.theEmptyStream;
				break;
			// One argument, bound as Comments, is stored as the embedded comments.
			case 0:
				expandem=MatchCommentsArgs(args, env, globals);
				if (expandem!=KStream.theEmptyStream)
					result=SetEmbeddedCommentsValue(env.adjoin(((Frame) expandem.getHead())), globals);
				break;
			}
			// When the arguments did not match, the result depends on exp. For CallXOperator the
			// empty stream is returned. Any other symbol is returned as it is. Otherwise an
			// UnknownErrorException carries exp's text, or "Out of the language" when exp is null.
			if (expandem==KStream.theEmptyStream) {
				if (exp==StatementSymbols.CallXOperator)
					result=KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result=exp;
				else
					throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
