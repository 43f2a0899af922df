/*
 * Rewrites message-box expressions by matching s-expressions and building replacement expressions
 * from functions looked up in the environment. Each PatternClosure2 instance is one closure chosen
 * by closureid. apply matches its argument list into a Frame of bindings, adjoins that frame to
 * the captured environment and runs the matching body. Matchers return either a Frame or
 * KStream.theEmptyStream. Steps that can yield several frames are chained with flatmap and
 * interleave through numbered continuations that call() and ifmethod() dispatch on. Bodies share
 * results through environment variables such as DefButtons, Icons, Buttons and ResIconButton,
 * which must be defined before the setVariable calls that update them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Evaluation {
	/// <summary>
	/// A ClosureAtom whose behaviour depends on closureid. Ids 0 to 5 each pick one argument
	/// pattern and body in apply. Ids 2, 3 and 4 are also created inside SplitIconButtonStyle so
	/// that MapSegment can run them over each part.
	/// </summary>
	public class PatternClosure2 : ClosureAtom {
		/// <summary>
		/// Runs the branch body for an ifinternalfunction label. In each pair built as
		/// ifinternalfunction(a, b), a is the body for a true test and b for a false one. For
		/// example, 3430/3429 turn TRUE into FALSE and FALSE into TRUE, negating the test. Unknown
		/// labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable returnvalue = null;
			switch (label) {
			// Labels 3432/3431 are the final branch of DefineExpansionVariables. ResIconButton is
			// split only when the negated test is true, that is when it is neither null nor an
			// empty segment; otherwise the result is nil.
			case 3431:
				returnvalue = Compound.nil;
				break;
			case 3432:
				returnvalue = SplitIconButtonStyle(env, globals);
				break;
			// Labels 3430/3429 invert the reduced null-or-empty test of ResIconButton, so the
			// split above runs only on a usable value.
			case 3429:
				returnvalue = Globals.TRUE;
				break;
			case 3430:
				returnvalue = Globals.FALSE;
				break;
			// Labels 3428/3427 are used after MakeOrExp. A null DefButtons becomes an empty
			// segment. Any other value is replaced by a segment holding it as its only element,
			// which SplitIconButtonStyle appends after Buttons and Icons.
			case 3427:
				returnvalue = env.setVariable(Symbols.DefButtons, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.DefButtons).cross(Compound.consFunc, Compound.nil), null, globals));
				break;
			case 3428:
				returnvalue = env.setVariable(Symbols.DefButtons, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals));
				break;
			// Labels 3426/3425: when Buttons is null or an empty segment, it defaults to a segment
			// holding the id expression for FormsMessageBoxButtonsOk; otherwise it is left as it
			// is.
			case 3425:
				returnvalue = Globals.TRUE;
				break;
			case 3426:
				returnvalue = env.setVariable(Symbols.Buttons, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IdOperator).apply(((Sexp) TranslationConstants.FormsMessageBoxButtonsOk).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
				break;
			// Labels 3424/3423: Icons gets a segment with the id for FormsMessageBoxIconNone only
			// when the chained test from labels 3422/3421 is true. That is the case when Icons is
			// empty and the head of Buttons is not a recognised buttons constant.
			case 3423:
				returnvalue = Globals.TRUE;
				break;
			case 3424:
				returnvalue = env.setVariable(Symbols.Icons, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IdOperator).apply(((Sexp) TranslationConstants.FormsMessageBoxIconNone).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
				break;
			// Labels 3422/3421: an empty Icons leads to ResolveHeadBinding on Buttons, whose
			// result 3420/3419 then negate. A non-empty Icons gives FALSE here, so no default icon
			// is added.
			case 3421:
				returnvalue = Globals.FALSE;
				break;
			case 3422:
				returnvalue = ResolveHeadBinding(env, globals).flatmap(new ifinternalfunction(3420, 3419, this, env, globals));
				break;
			// Labels 3420/3419 turn the TRUE from a matched buttons constant into FALSE, and FALSE
			// into TRUE.
			case 3419:
				returnvalue = Globals.TRUE;
				break;
			case 3420:
				returnvalue = Globals.FALSE;
				break;
			// Labels 3418/3417: a null DefButtons after cast stripping is replaced by an empty
			// segment before MakeOrExp runs.
			case 3417:
				returnvalue = Globals.TRUE;
				break;
			case 3418:
				returnvalue = env.setVariable(Symbols.DefButtons, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals));
				break;
			// Labels 3416/3415 choose how ResIconButton is built. When CheckVjName found a name,
			// GetIconButtonStyle gets a segment of ExpOrig alone. For a DollarPlus or BitOr match
			// it gets a segment of the two operands X and Y. In both cases three empty segments
			// follow as the remaining arguments.
			case 3415:
				returnvalue = env.defineVariable(Symbols.ResIconButton, env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.XSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.YSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals));
				break;
			case 3416:
				returnvalue = env.defineVariable(Symbols.ResIconButton, env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ExpOrig).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals));
				break;
			default:
				break;
			}
			return returnvalue;
		}
		/// <summary>
		/// Pattern for closure 5. The argument list must hold exactly one expression: a call of a
		/// two-operand dot expression with exactly four further operands. Matching starts from an
		/// empty PairFrame. An empty or longer argument list gives theEmptyStream.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame Dcframe = PairFrame.nil;
			if ((exp != Compound.nil) && exp.cdr == Compound.nil)
				return MatchFunctor(((Sexp) exp.car), Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires CallToken as the functor and passes the operand list on. A null result from
		/// wfeFunctorCheckExpression means no match.
		/// </summary>
		public Flowable MatchFunctor(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.CallToken)) != null)
				return MatchArgumentList(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first call operand must be a two-operand dot expression. Each frame it yields is
		/// continued by label 24 (MatchExpressionList) on the remaining operands, so P1 to P4 are
		/// added on top of A and B.
		/// </summary>
		public Flowable MatchArgumentList(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil) {
				return MatchDotOperator(Dexp.car, Dcframe, env, globals).flatmap(new GenericInternalFunction(this, 24, Dexp.cdr, env, globals));
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds P1 to the next operand and keeps the frame only if P1 passes
		/// CheckP1IsTopLevelWindow; label 23 then continues with P2.
		/// </summary>
		public Flowable MatchExpressionList(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil) {
				return ContinueAfterP1Match(BindP1(Dexp.car, Dcframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 23, Dexp.cdr, env, globals));
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same step for P2 with the string-type test; label 22 continues with P3.
		/// </summary>
		public Flowable MatchRestOfSequence(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil) {
				return ContinueAfterP2Match(BindP2(Dexp.car, Dcframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 22, Dexp.cdr, env, globals));
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same step for P3; label 21 then requires exactly one operand left for P4.
		/// </summary>
		public Flowable MatchBindingList(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil) {
				return ContinueAfterP3Match(BindP3(Dexp.car, Dcframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, Dexp.cdr, env, globals));
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step of the call pattern, where exactly one operand may remain. Example: (call (dot
		/// a b) w t c s) reaches here with (s), binds P4 to s and keeps the frame only if s passes
		/// the integer-type check. A fifth operand makes the list longer than one, so the whole
		/// match fails.
		/// </summary>
		public Flowable MatchSingleSequence(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil)
				return ContinueWithMatch(BindP4(Dexp.car, Dcframe, env, globals), env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters a candidate frame by the P4 type test.
		/// </summary>
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
			// A step that already failed passes theEmptyStream straight through without running
			// the test.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else {
				Flowable returnvalue = null;
				// The test runs in env adjoined with the candidate frame, so that P4 resolves to
				// the bound operand.
				returnvalue = CheckP4IsInteger(env.adjoin(((Frame) matchresult)), globals);
				// The test may yield no value, one value or several. A single non-FALSE value
				// keeps the frame and FALSE drops it. A longer stream keeps the frame once for
				// each non-FALSE value through label 20.
				if (returnvalue == KStream.theEmptyStream)
					returnvalue = KStream.theEmptyStream;
				 else if (((Flowable) returnvalue).isSingletonStream())
					if (returnvalue != Globals.FALSE)
						returnvalue = matchresult;
					 else
						returnvalue = KStream.theEmptyStream;
				 else
					returnvalue = ((Flowable) returnvalue).flatmap(new GenericInternalFunction(this, 20, matchresult));
				return returnvalue;
			}
		}
		/// <summary>
		/// Applies TypeOfCheck to P4 and to the result of calling IntegerToken with no arguments;
		/// the returned stream holds the outcome.
		/// </summary>
		public Flowable CheckP4IsInteger(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.TypeOfCheck).apply(env.lookupVariable(Symbols.P4).cross(Compound.consFunc, env.lookupVariable(Symbols.IntegerToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Adds P4 to the frame built so far and returns the extended frame as a one-frame result.
		/// </summary>
		public Flowable BindP4(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.P4, ((Flowable) Dexp)));
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// P3 counterpart of ContinueWithMatch, sending the multi-value case to label 19.
		/// </summary>
		public Flowable ContinueAfterP3Match(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else {
				Flowable returnvalue = null;
				returnvalue = CheckP3IsString(env.adjoin(((Frame) matchresult)), globals);
				if (returnvalue == KStream.theEmptyStream)
					returnvalue = KStream.theEmptyStream;
				 else if (((Flowable) returnvalue).isSingletonStream())
					if (returnvalue != Globals.FALSE)
						returnvalue = matchresult;
					 else
						returnvalue = KStream.theEmptyStream;
				 else
					returnvalue = ((Flowable) returnvalue).flatmap(new GenericInternalFunction(this, 19, matchresult));
				return returnvalue;
			}
		}
		/// <summary>
		/// Compares the type of P3 with the id expression built from
		/// TranslationConstants.JavaStringType.
		/// </summary>
		public Flowable CheckP3IsString(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.TypeOfCheck).apply(env.lookupVariable(Symbols.P3).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply(((Sexp) TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Extends the frame with P3.
		/// </summary>
		public Flowable BindP3(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.P3, ((Flowable) Dexp)));
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// P2 counterpart of ContinueWithMatch, sending the multi-value case to label 18.
		/// </summary>
		public Flowable ContinueAfterP2Match(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else {
				Flowable returnvalue = null;
				returnvalue = CheckP2IsString(env.adjoin(((Frame) matchresult)), globals);
				if (returnvalue == KStream.theEmptyStream)
					returnvalue = KStream.theEmptyStream;
				 else if (((Flowable) returnvalue).isSingletonStream())
					if (returnvalue != Globals.FALSE)
						returnvalue = matchresult;
					 else
						returnvalue = KStream.theEmptyStream;
				 else
					returnvalue = ((Flowable) returnvalue).flatmap(new GenericInternalFunction(this, 18, matchresult));
				return returnvalue;
			}
		}
		/// <summary>
		/// Same type test as CheckP3IsString, applied to P2.
		/// </summary>
		public Flowable CheckP2IsString(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.TypeOfCheck).apply(env.lookupVariable(Symbols.P2).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply(((Sexp) TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Extends the frame with P2.
		/// </summary>
		public Flowable BindP2(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.P2, ((Flowable) Dexp)));
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// P1 counterpart of ContinueWithMatch, sending the multi-value case to label 17.
		/// </summary>
		public Flowable ContinueAfterP1Match(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else {
				Flowable returnvalue = null;
				returnvalue = CheckP1IsTopLevelWindow(env.adjoin(((Frame) matchresult)), globals);
				if (returnvalue == KStream.theEmptyStream)
					returnvalue = KStream.theEmptyStream;
				 else if (((Flowable) returnvalue).isSingletonStream())
					if (returnvalue != Globals.FALSE)
						returnvalue = matchresult;
					 else
						returnvalue = KStream.theEmptyStream;
				 else
					returnvalue = ((Flowable) returnvalue).flatmap(new GenericInternalFunction(this, 17, matchresult));
				return returnvalue;
			}
		}
		/// <summary>
		/// Compares the type of P1 with the id expression for
		/// TranslationConstants.TopLevelWindowInterfaceName.
		/// </summary>
		public Flowable CheckP1IsTopLevelWindow(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.TypeOfCheck).apply(env.lookupVariable(Symbols.P1).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply(((Sexp) TranslationConstants.TopLevelWindowInterfaceName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Extends the frame with P1.
		/// </summary>
		public Flowable BindP1(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.P1, ((Flowable) Dexp)));
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// Requires DotToken as the functor of the callee expression.
		/// </summary>
		public Flowable MatchDotOperator(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.DotToken)) != null)
				return BindDotOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ASymbol and BSymbol to the two dot operands, with no type test on either. Any
		/// other operand count fails.
		/// </summary>
		public Flowable BindDotOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp.Length() == 2) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.ASymbol, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				Dcframe = Dcframe.addBinding(new Binding(Symbols.BSymbol, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 5. It first defines Vartemp as ArrowToken applied to P4, forced so the
		/// definition takes effect before anything else is built. It then returns MapCast over
		/// IntegerOperator() and a CallOperator expression. The callee nests DotOperator four times
		/// around IdOperator(SystemName), adding WindowsName, FormsName, MessageBoxName and
		/// ShowName in that order.
		/// </summary>
		public Flowable TranslateMessageBoxShow(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.Vartemp, env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.P4).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// The call's parameters come from ParamOperator over ArrowToken of P1, P2 and P3,
			// followed by GetIcon of P4. GetIcon's result is joined with appendFunc rather than
			// consFunc, so it is appended as a list instead of being added as one element.
			return env.lookupVariable(Symbols.MapCast).apply(env.lookupVariable(Symbols.IntegerOperator).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(((Sexp) TranslationConstants.SystemName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) TranslationConstants.WindowsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) TranslationConstants.FormsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) TranslationConstants.MessageBoxName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) TranslationConstants.ShowName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.P1).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.P2).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.P3).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.GetIcon).apply(env.lookupVariable(Symbols.P4).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for closure 1: exactly one argument expression, matched by MatchStylePattern
		/// from an empty frame.
		/// </summary>
		public Flowable MatchStyleArgument(Compound exp, Environment env, Globals globals) {
			Frame Dcframe = PairFrame.nil;
			if ((exp != Compound.nil) && exp.cdr == Compound.nil)
				return MatchStylePattern(((Sexp) exp.car), Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Each frame from the three style alternatives is extended by label 15 with ExpOrig bound
		/// to the whole argument. Later steps can then reach the original expression whichever
		/// alternative matched.
		/// </summary>
		public Flowable MatchStylePattern(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Flowable returnvalue = null;
			returnvalue = MatchStyleAlternatives(Dexp, Dcframe, env, globals);
			return returnvalue.flatmap(new GenericInternalFunction(this, 15, Dexp, env, globals));
		}
		/// <summary>
		/// Adds ExpOrig to a style frame.
		/// </summary>
		public Flowable BindExpOrig(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.ExpOrig, ((Flowable) Dexp)));
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// Tries a DollarPlus expression first. It lazily interleaves label 14, which tries BitOr
		/// and then, through label 13, a VjNamesReference name. Fldcframe hands the same starting
		/// frame to the promised alternatives.
		/// </summary>
		public Flowable MatchStyleAlternatives(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Frame Fldcframe = Dcframe;
			Flowable returnvalue = null;
			returnvalue = MatchDollarPlus(Dexp, Dcframe, env, globals);
			return returnvalue.interleave(new GenericPromise(this, 14, Dexp, Fldcframe, env, globals));
		}
		/// <summary>
		/// Third style alternative: a value of type VjNamesReference binds Icon; anything else
		/// gives theEmptyStream.
		/// </summary>
		public Flowable BindIconName(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (AMHelper.isType(Symbols.VjNamesReference, Dexp, env, globals))
				Dcframe = Dcframe.addBinding(new Binding(Symbols.Icon, ((Flowable) Dexp)));
			 else
				return KStream.theEmptyStream;
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// Second style alternative, delegating to MatchBitOr.
		/// </summary>
		public Flowable MatchBitOrAlternative(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			return MatchBitOr(Dexp, Dcframe, env, globals);
		}
		/// <summary>
		/// Requires BitOrToken as the functor.
		/// </summary>
		public Flowable MatchBitOr(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.BitOrToken)) != null)
				return BindBitOrOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds XSymbol and YSymbol to the two BitOr operands, the same names the DollarPlus
		/// alternative uses, so label 3415 reads X and Y either way. Other operand counts fail.
		/// </summary>
		public Flowable BindBitOrOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp.Length() == 2) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				Dcframe = Dcframe.addBinding(new Binding(Symbols.YSymbol, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires DollarPlus as the functor.
		/// </summary>
		public Flowable MatchDollarPlus(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.DollarPlus)) != null)
				return BindDollarPlusOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds XSymbol and YSymbol to the two DollarPlus operands; other counts fail.
		/// </summary>
		public Flowable BindDollarPlusOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp.Length() == 2) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				Dcframe = Dcframe.addBinding(new Binding(Symbols.YSymbol, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1, delegating to DefineExpansionVariables.
		/// </summary>
		public Flowable ExpandStyle(Environment env, Globals globals) {
			return DefineExpansionVariables(env, globals);
		}
		/// <summary>
		/// Defines DefButtons, Icons and Buttons as empty segments in this environment;
		/// SplitIconButtonStyle later updates them with setVariable. It then defines ResIconButton
		/// through the 3416/3415 branch.
		/// </summary>
		public Flowable DefineExpansionVariables(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.DefButtons, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.Icons, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.Buttons, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// forceAllSolutions runs the branch now, so ResIconButton exists before the next line
			// looks it up.
			CheckVjName(env, globals).flatmap(new ifinternalfunction(3416, 3415, this, env, globals)).forceAllSolutions();
			// Label 12 turns IsNull into a null-or-empty test, 3430/3429 negate it, and 3432/3431
			// return SplitIconButtonStyle's segment or nil. Example: a null ResIconButton gives
			// TRUE, then FALSE, then nil.
			return env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.ResIconButton).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 12, env, globals)).flatmap(new ifinternalfunction(3430, 3429, this, env, globals)).flatmap(new ifinternalfunction(3432, 3431, this, env, globals));
		}
		/// <summary>
		/// Continues the null test on ResIconButton. A symbolic test cannot be decided and throws.
		/// FALSE (not null) goes on to IsEmptySegment through label 11, and any other value is
		/// returned unchanged, giving a short-circuit or.
		/// </summary>
		public Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) {
				return env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.ResIconButton).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 11, env, globals));
			}
			 else
				return arg;
		}
		/// <summary>
		/// Second half of that or: a symbolic result throws; otherwise the value passes through,
		/// with FALSE kept as Globals.FALSE.
		/// </summary>
		public Flowable ReduceConditionValue(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			 else
				return arg;
		}
		/// <summary>
		/// Splits ResIconButton into three parts, strips casts from each, applies defaults and
		/// returns them as one segment. Each setVariable result is forced at once because every
		/// step reads the variables the previous step wrote.
		/// </summary>
		public Flowable SplitIconButtonStyle(Environment env, Globals globals) {
			// DefButtons, Icons and Buttons take the parts of ResIconButton at the positions
			// ZeroValue, OneValue and TwoValue, through SegmentRef.
			env.setVariable(Symbols.DefButtons, env.lookupVariable(Symbols.SegmentRef).apply(((Sexp) TranslationConstants.ZeroValue).cross(Compound.consFunc, env.lookupVariable(Symbols.ResIconButton).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.Icons, env.lookupVariable(Symbols.SegmentRef).apply(((Sexp) TranslationConstants.OneValue).cross(Compound.consFunc, env.lookupVariable(Symbols.ResIconButton).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.Buttons, env.lookupVariable(Symbols.SegmentRef).apply(((Sexp) TranslationConstants.TwoValue).cross(Compound.consFunc, env.lookupVariable(Symbols.ResIconButton).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// MapSegment runs a new closure 2, 3 or 4 over each element. Those closures return the
			// inner expression of a CastOperator element, or the element unchanged.
			env.setVariable(Symbols.DefButtons, env.lookupVariable(Symbols.MapSegment).apply(((Sexp) new PatternClosure2(2, env, globals)).cross(Compound.consFunc, env.lookupVariable(Symbols.DefButtons).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.Icons, env.lookupVariable(Symbols.MapSegment).apply(((Sexp) new PatternClosure2(3, env, globals)).cross(Compound.consFunc, env.lookupVariable(Symbols.Icons).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.Buttons, env.lookupVariable(Symbols.MapSegment).apply(((Sexp) new PatternClosure2(4, env, globals)).cross(Compound.consFunc, env.lookupVariable(Symbols.Buttons).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// A null DefButtons becomes an empty segment through labels 3418/3417.
			env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.DefButtons).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3418, 3417, this, env, globals)).forceAllSolutions();
			// When Icons is empty and the head of Buttons is not a recognised buttons constant,
			// Icons defaults to the none icon; see labels 3421 to 3424.
			env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.Icons).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3422, 3421, this, env, globals)).flatmap(new ifinternalfunction(3424, 3423, this, env, globals)).forceAllSolutions();
			// Buttons that are null or an empty segment default to the OK buttons constant. Label
			// 10 forms the or, and labels 3426/3425 apply the default.
			env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Buttons).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 10, env, globals)).flatmap(new ifinternalfunction(3426, 3425, this, env, globals)).forceAllSolutions();
			// Each part is replaced by MakeOrExp applied to it. This comes after the defaults
			// above, so any default value takes part.
			env.setVariable(Symbols.DefButtons, env.lookupVariable(Symbols.MakeOrExp).apply(env.lookupVariable(Symbols.DefButtons).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.Icons, env.lookupVariable(Symbols.MakeOrExp).apply(env.lookupVariable(Symbols.Icons).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.Buttons, env.lookupVariable(Symbols.MakeOrExp).apply(env.lookupVariable(Symbols.Buttons).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// After MakeOrExp, DefButtons is wrapped in a segment or, when null, made empty
			// (labels 3428/3427), ready for the append below.
			env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.DefButtons).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3428, 3427, this, env, globals)).forceAllSolutions();
			// The result order is Buttons, then Icons, then the contents of DefButtons. DefButtons
			// is appended rather than consed, so an empty DefButtons segment adds nothing.
			return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Buttons).cross(Compound.consFunc, env.lookupVariable(Symbols.Icons).cross(Compound.consFunc, env.lookupVariable(Symbols.DefButtons).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continues the null test on Buttons. It throws on a symbolic value, sends FALSE on to
		/// IsEmptySegment through label 9, and returns any other value, forming null-or-empty.
		/// </summary>
		public Flowable ReduceFalseTest(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) {
				return env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.Buttons).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 9, env, globals));
			}
			 else
				return arg;
		}
		/// <summary>
		/// Second half of that or: it throws on a symbolic value and otherwise passes the value
		/// through.
		/// </summary>
		public Flowable ReduceTestValue(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			 else
				return arg;
		}
		/// <summary>
		/// Tests the head of Buttons against a SegmentAtom holding one MessageBoxButtons constant
		/// expression. It returns TRUE on a match and FALSE otherwise; only that constant reaches
		/// the caller.
		/// </summary>
		public Flowable ResolveHeadBinding(Environment env, Globals globals) {
			Sexp Dexp = env.lookupVariable(Symbols.Buttons).getHead();
			Flowable returnvalue = null;
			Frame Dcframe = PairFrame.nil;
			if ((returnvalue = MatchSegmentAtom(Dexp, Dcframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return Globals.TRUE;
			} else if ((returnvalue = KeepFrame(Dexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return Globals.FALSE;
			}
			 else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback pattern that matches anything and returns the frame unchanged.
		/// </summary>
		public Flowable KeepFrame(Sexp Dexpr, Frame Dcframe, Environment env, Globals globals) {
			return Dcframe;
		}
		/// <summary>
		/// Only a SegmentAtom can match; its segmentValue list is matched next.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp is SegmentAtom)
				return MatchSegmentContents(((Sexp) ((SegmentAtom) Dexp)).segmentValue(), Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The segment must hold exactly one expression.
		/// </summary>
		public Flowable MatchSegmentContents(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil)
				return MatchOuterDot(Dexp.car, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Outermost level of the pattern Dot(Dot(Dot(Dot(Id(SystemName), WindowsName), FormsName),
		/// MessageBoxButtonsName), constant), written with TranslationConstants names. The first
		/// operand goes to MatchButtonsTypeDot, and through label 8 the rest must be one buttons
		/// constant.
		/// </summary>
		public Flowable MatchOuterDot(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.DotOperator)) != null)
				return MatchOuterDotOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continues with label 8 on the operands after the first.
		/// </summary>
		public Flowable MatchOuterDotOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil)
				return MatchButtonsTypeDot(Dexp.car, Dcframe, env, globals).flatmap(new GenericInternalFunction(this, 8, Dexp.cdr, env, globals));
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one member name may follow the type expression.
		/// </summary>
		public Flowable MatchButtonsConstant(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil)
				return MatchButtonsAlternatives(Dexp.car, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries the six buttons constants, each further one behind a GenericPromise:
		/// AbortRetryIgnore here, then labels 7, 6, 5, 4 and 3 for Ok, OkCancel, RetryCancel, YesNo
		/// and YesNoCancel. Each test is an equalp comparison that passes the frame through
		/// unchanged.
		/// </summary>
		public Flowable MatchButtonsAlternatives(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			Frame Fldcframe = Dcframe;
			Flowable returnvalue = null;
			returnvalue = MatchAbortRetryIgnore(Dexp, Dcframe, env, globals);
			return returnvalue.interleave(new GenericPromise(this, 7, Dexp, Fldcframe, env, globals));
		}
		/// <summary>
		/// Last alternative of the chain; label 3 calls it with no further promise.
		/// </summary>
		public Flowable MatchYesNoCancel(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (!Dexp.equalp(((Sexp) TranslationConstants.YesNoCancelName)))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		public Flowable MatchYesNo(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (!Dexp.equalp(((Sexp) TranslationConstants.YesNoName)))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		public Flowable MatchRetryCancel(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (!Dexp.equalp(((Sexp) TranslationConstants.RetryCancelName)))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		public Flowable MatchOkCancel(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (!Dexp.equalp(((Sexp) TranslationConstants.OkCancelName)))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		public Flowable MatchOk(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (!Dexp.equalp(((Sexp) TranslationConstants.OkName)))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		public Flowable MatchAbortRetryIgnore(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (!Dexp.equalp(((Sexp) TranslationConstants.AbortRetryIgnoreName)))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		/// <summary>
		/// Next DotOperator level. Its first operand is matched by MatchFormsDot, and label 2
		/// requires MessageBoxButtonsName after it.
		/// </summary>
		public Flowable MatchButtonsTypeDot(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.DotOperator)) != null)
				return MatchButtonsTypeOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continues with label 2 on the operands after the first.
		/// </summary>
		public Flowable MatchButtonsTypeOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil)
				return MatchFormsDot(Dexp.car, Dcframe, env, globals).flatmap(new GenericInternalFunction(this, 2, Dexp.cdr, env, globals));
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list equal to MessageBoxButtonsName.
		/// </summary>
		public Flowable MatchButtonsTypeName(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil && Dexp.car.equalp(((Sexp) TranslationConstants.MessageBoxButtonsName)))
				return Dcframe;
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// DotOperator level whose first operand goes to MatchWindowsDot and whose rest, through
		/// label 1, must be FormsName.
		/// </summary>
		public Flowable MatchFormsDot(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.DotOperator)) != null)
				return MatchFormsDotOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFormsDotOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil)
				return MatchWindowsDot(Dexp.car, Dcframe, env, globals).flatmap(new GenericInternalFunction(this, 1, Dexp.cdr, env, globals));
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list equal to FormsName.
		/// </summary>
		public Flowable MatchFormsName(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil && Dexp.car.equalp(((Sexp) TranslationConstants.FormsName)))
				return Dcframe;
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Innermost DotOperator. The first operand must be IdOperator of SystemName, and label 0
		/// requires WindowsName after it.
		/// </summary>
		public Flowable MatchWindowsDot(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.DotOperator)) != null)
				return MatchWindowsDotOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		public Flowable MatchWindowsDotOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp != Compound.nil)
				return MatchSystemId(Dexp.car, Dcframe, env, globals).flatmap(new GenericInternalFunction(this, 0, Dexp.cdr, env, globals));
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list equal to WindowsName.
		/// </summary>
		public Flowable MatchWindowsName(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil && Dexp.car.equalp(((Sexp) TranslationConstants.WindowsName)))
				return Dcframe;
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires IdOperator with SystemName as its only operand.
		/// </summary>
		public Flowable MatchSystemId(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.IdOperator)) != null)
				return MatchSystemName(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSystemName(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil && Dexp.car.equalp(((Sexp) TranslationConstants.SystemName)))
				return Dcframe;
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern for closure 4: exactly one argument, bound to XSymbol.
		/// </summary>
		public Flowable MatchOneBinding(Compound Dexp, Environment env, Globals globals) {
			Frame Dcframe = PairFrame.nil;
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable) Dexp.car)));
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 4, which MapSegment runs over Buttons.
		/// </summary>
		public Flowable ResolveButtonsBinding(Environment env, Globals globals) {
			return StripButtonsCast(env, globals);
		}
		/// <summary>
		/// Evaluates ArrowToken on X and takes the head of the result. A CastOperator with two
		/// operands yields its Expression operand; any other value is bound to ZSymbol and returned
		/// unchanged. Example: a cast of some type around e gives e, and a bare e also gives e.
		/// </summary>
		public Flowable StripButtonsCast(Environment env, Globals globals) {
			Sexp Dexp = env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable returnvalue = null;
			Frame Dcframe = PairFrame.nil;
			// The cast match is tried first, so a cast is always unwrapped rather than kept whole.
			if ((returnvalue = MatchButtonsCast(Dexp, Dcframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return env.lookupVariable(Symbols.Expression);
			} else if ((returnvalue = BindButtonsFallback(Dexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return env.lookupVariable(Symbols.ZSymbol);
			}
			 else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback that binds any value to ZSymbol.
		/// </summary>
		public Flowable BindButtonsFallback(Sexp Dexpr, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.ZSymbol, ((Flowable) Dexpr)));
			return ((Flowable) Dcframe);
		}
		/// <summary>
		/// Requires CastOperator as the functor.
		/// </summary>
		public Flowable MatchButtonsCast(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.CastOperator)) != null)
				return BindButtonsCastOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeToken and Expression to the cast's two operands; other counts fail.
		/// </summary>
		public Flowable BindButtonsCastOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp.Length() == 2) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.TypeToken, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				Dcframe = Dcframe.addBinding(new Binding(Symbols.Expression, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern for closure 3: one argument bound to XSymbol.
		/// </summary>
		public Flowable MatchSingleBinding(Compound Dexp, Environment env, Globals globals) {
			Frame Dcframe = PairFrame.nil;
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable) Dexp.car)));
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 3, which MapSegment runs over Icons; same cast stripping as
		/// StripButtonsCast.
		/// </summary>
		public Flowable ResolveIconBinding(Environment env, Globals globals) {
			return StripIconCast(env, globals);
		}
		public Flowable StripIconCast(Environment env, Globals globals) {
			Sexp Dexp = env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable returnvalue = null;
			Frame Dcframe = PairFrame.nil;
			if ((returnvalue = MatchIconCast(Dexp, Dcframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return env.lookupVariable(Symbols.Expression);
			} else if ((returnvalue = BindIconFallback(Dexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return env.lookupVariable(Symbols.ZSymbol);
			}
			 else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback that binds any value to ZSymbol.
		/// </summary>
		public Flowable BindIconFallback(Sexp Dexpr, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.ZSymbol, ((Flowable) Dexpr)));
			return ((Flowable) Dcframe);
		}
		public Flowable MatchIconCast(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.CastOperator)) != null)
				return BindIconCastOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeToken and Expression to the cast's two operands; other counts fail.
		/// </summary>
		public Flowable BindIconCastOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp.Length() == 2) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.TypeToken, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				Dcframe = Dcframe.addBinding(new Binding(Symbols.Expression, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern for closure 2: one argument bound to XSymbol.
		/// </summary>
		public Flowable MatchSingleBindingPair(Compound Dexp, Environment env, Globals globals) {
			Frame Dcframe = PairFrame.nil;
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable) Dexp.car)));
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 2, which MapSegment runs over DefButtons; same cast stripping as
		/// StripButtonsCast.
		/// </summary>
		public Flowable ResolveBindingPair(Environment env, Globals globals) {
			return StripDefaultButtonCast(env, globals);
		}
		public Flowable StripDefaultButtonCast(Environment env, Globals globals) {
			Sexp Dexp = env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable returnvalue = null;
			Frame Dcframe = PairFrame.nil;
			if ((returnvalue = MatchDefaultButtonCast(Dexp, Dcframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return env.lookupVariable(Symbols.Expression);
			} else if ((returnvalue = BindDefaultButtonFallback(Dexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return env.lookupVariable(Symbols.ZSymbol);
			}
			 else
				return Globals.FALSE;
		}
		public Flowable BindDefaultButtonFallback(Sexp Dexpr, Frame Dcframe, Environment env, Globals globals) {
			Dcframe = Dcframe.addBinding(new Binding(Symbols.ZSymbol, ((Flowable) Dexpr)));
			return ((Flowable) Dcframe);
		}
		public Flowable MatchDefaultButtonCast(Sexp Dexp, Frame Dcframe, Environment env, Globals globals) {
			if ((Dexp = WfeHelper.wfeFunctorCheckExpression(Dexp, Symbols.CastOperator)) != null)
				return BindDefaultButtonCastOperands(((Compound) Dexp).cdr, Dcframe, env, globals);
			 else
				return KStream.theEmptyStream;
		}
		public Flowable BindDefaultButtonCastOperands(Compound Dexp, Frame Dcframe, Environment env, Globals globals) {
			if (Dexp.Length() == 2) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.TypeToken, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				Dcframe = Dcframe.addBinding(new Binding(Symbols.Expression, ((Flowable) Dexp.car)));
				Dexp = Dexp.cdr;
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns TRUE when the head of ExpOrig is of type VjNamesReference and FALSE otherwise.
		/// This selects the 3416 or 3415 branch for ResIconButton.
		/// </summary>
		public Flowable CheckVjName(Environment env, Globals globals) {
			Sexp Dexp = env.lookupVariable(Symbols.ExpOrig).getHead();
			Flowable returnvalue = null;
			Frame Dcframe = PairFrame.nil;
			if ((returnvalue = MatchVjNameType(Dexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return Globals.TRUE;
			} else if ((returnvalue = KeepExpressionFrame(Dexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame) returnvalue.getHead()));
				return Globals.FALSE;
			}
			 else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback that matches anything.
		/// </summary>
		public Flowable KeepExpressionFrame(Sexp Dexpr, Frame Dcframe, Environment env, Globals globals) {
			return Dcframe;
		}
		/// <summary>
		/// Type test against VjNamesReference that passes the frame through on success.
		/// </summary>
		public Flowable MatchVjNameType(Sexp Dexpr, Frame Dcframe, Environment env, Globals globals) {
			if (!AMHelper.isType(Symbols.VjNamesReference, Dexpr, env, globals))
				return KStream.theEmptyStream;
			else
				return Dcframe;
		}
		/// <summary>
		/// Pattern for closure 0: one argument bound to XSymbol.
		/// </summary>
		public Flowable BindSingleOperand(Compound Dexp, Environment env, Globals globals) {
			Frame Dcframe = PairFrame.nil;
			if ((Dexp != Compound.nil) && Dexp.cdr == Compound.nil) {
				Dcframe = Dcframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable) Dexp.car)));
				return ((Flowable) Dcframe);
			}
			 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 0, delegating to ExpandWithExecution.
		/// </summary>
		public Flowable ExpandSequence(Environment env, Globals globals) {
			return ExpandWithExecution(env, globals);
		}
		/// <summary>
		/// Passes a PrintWarning, built from LogMemberNotSup, IdsMethodUpperContextToken and
		/// MessageBoxShowMethod, to what MUtils.theexecuting finds for AddPreStats under
		/// StatementsControl. The call is forced at once so the warning is emitted before the
		/// result is returned.
		/// </summary>
		public Flowable ExpandWithExecution(Environment env, Globals globals) {
			MUtils.theexecuting((new Compound(Symbols.AddPreStats, Compound.nil)), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogMemberNotSup).cross(Compound.consFunc, env.lookupVariable(Symbols.IdsMethodUpperContextToken).cross(Compound.consFunc, ((Sexp) TranslationConstants.MessageBoxShowMethod).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is a segment holding only the arrow of X.
			return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher. GenericInternalFunction and GenericPromise carry a label and a
		/// state array of captured values. arg is the frame or value flowing through a flatmap.
		/// Labels that cast arg to Frame are flatmap steps; labels that read the frame from state
		/// are promised alternatives.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable returnvalue = null;
			switch (label) {
			// Labels 0, 1 and 2 finish the three inner dot levels of the buttons-constant pattern.
			case 0:
				returnvalue = MatchWindowsName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
				returnvalue = MatchFormsName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 2:
				returnvalue = MatchButtonsTypeName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Labels 3 to 7 unfold the buttons-constant alternatives one at a time, each
			// interleaving its own test with a promise of the next.
			case 3:
				returnvalue = MatchYesNoCancel((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 4:
				returnvalue = MatchYesNo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
				break;
			case 5:
				returnvalue = MatchRetryCancel((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 4, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
				break;
			case 6:
				returnvalue = MatchOkCancel((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
				break;
			case 7:
				returnvalue = MatchOk((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
				break;
			// Label 8 checks the single buttons constant after the type expression.
			case 8:
				returnvalue = MatchButtonsConstant((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Labels 9 to 12 finish the null-or-empty tests on Buttons and ResIconButton.
			case 9:
				returnvalue = ReduceTestValue(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 10:
				returnvalue = ReduceFalseTest(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 11:
				returnvalue = ReduceConditionValue(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 12:
				returnvalue = ReduceFalseCondition(arg, (Environment) state[0], (Globals) state[1]);
				break;
			// Labels 13 and 14 are the promised style alternatives after DollarPlus.
			case 13:
				returnvalue = BindIconName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 14:
				returnvalue = MatchBitOrAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 13, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
				break;
			// Label 15 adds ExpOrig to every style frame.
			case 15:
				returnvalue = BindExpOrig((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Labels 16 and 25 run a closure body once per match frame when apply was called with
			// CallXOperator. The extended environment is built from this closure's env and passes
			// through InternalFunction.addjoinresult.
			case 16:
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				returnvalue = ExpandStyle(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// Labels 17 to 20 return the captured frame in state[0] for a non-FALSE type-test
			// value and theEmptyStream for FALSE.
			case 17:
				if (arg != Globals.FALSE)
					return (Flowable) state[0];
				 else
					return KStream.theEmptyStream;
			case 18:
				if (arg != Globals.FALSE)
					return (Flowable) state[0];
				 else
					return KStream.theEmptyStream;
			case 19:
				if (arg != Globals.FALSE)
					return (Flowable) state[0];
				 else
					return KStream.theEmptyStream;
			case 20:
				if (arg != Globals.FALSE)
					return (Flowable) state[0];
				 else
					return KStream.theEmptyStream;
			// Labels 24 down to 21 continue the call pattern with P1, P2, P3 and P4 in that order.
			case 21:
				returnvalue = MatchSingleSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 22:
				returnvalue = MatchBindingList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 23:
				returnvalue = MatchRestOfSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 24:
				returnvalue = MatchExpressionList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 25:
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				returnvalue = TranslateMessageBoxShow(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			default:break;
			}
			return returnvalue;
		}
		/// <summary>
		/// Selects the pattern and body used by apply; set once in the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the base constructor and is what apply extends with match
		/// frames.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args for this closureid and runs its body in env extended with the first match
		/// frame. For ids 5 and 1, an exp equal to CallXOperator instead maps the body over every
		/// match frame through labels 25 and 16.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable returnvalue = null;
			Flowable matchresult = null;
			switch (this.closureid) {
			case 4:
				matchresult = MatchOneBinding(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
					returnvalue = ResolveButtonsBinding(env.adjoin(((Frame) matchresult.getHead())), globals);
				break;
			case 3:
				matchresult = MatchSingleBinding(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
					returnvalue = ResolveIconBinding(env.adjoin(((Frame) matchresult.getHead())), globals);
				break;
			case 2:
				matchresult = MatchSingleBindingPair(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
					returnvalue = ResolveBindingPair(env.adjoin(((Frame) matchresult.getHead())), globals);
				break;
			case 5:
				matchresult = MatchSingleOperand(args, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator)
						returnvalue = TranslateMessageBoxShow(env.adjoin(((Frame) matchresult.getHead())), globals);
					 else
						returnvalue = matchresult.flatmap(new GenericInternalFunction(this, 25, globals));
					break;
				}
				break;
			case 1:
				matchresult = MatchStyleArgument(args, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator)
						returnvalue = ExpandStyle(env.adjoin(((Frame) matchresult.getHead())), globals);
					 else
						returnvalue = matchresult.flatmap(new GenericInternalFunction(this, 16, globals));
					break;
				}
				break;
			case 0:
				matchresult = BindSingleOperand(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
					returnvalue = ExpandSequence(env.adjoin(((Frame) matchresult.getHead())), globals);
				break;
			default:break;
			}
			// When nothing matched: under CallXOperator the result is an empty stream, and a
			// SymbolAtom exp is returned unchanged. Anything else throws with the text of exp, or
			// "Out of the language" when exp is null.
			if (matchresult == KStream.theEmptyStream)
				if (exp == Symbols.CallXOperator)
					returnvalue = KStream.theEmptyStream;
				 else if (exp is SymbolAtom)
					returnvalue = exp;
				 else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : ((Sexp) exp).ToString());
			return returnvalue;
		}
	}
}
