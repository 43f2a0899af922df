/*
 * Translates one statement by pattern matching over s-expressions held in an Environment. apply
 * binds the single argument as TranslatedStat, and RunRule seeds the per-statement variables
 * before InhibitRequestsQuery chooses between returning that statement as is and running
 * TranslateStatement. TranslateStatement splits a PercentTempBlock into header comments,
 * statements and footer comments. It then builds ResultStat from the top Bag of BlocksStack,
 * replaces that Bag, and may hand the result to the CodeBehindManager before looking for a
 * method-marker line comment. The Match methods return a Frame of bindings, a stream of Frames
 * when several matches exist, or KStream.theEmptyStream on failure; multi-step matches resume
 * through the numbered continuations in call, and conditional branches come back through
 * ifinternalfunction labels into ifmethod. All state is shared through Environment variables named
 * by StatementSymbols, so the order of the steps decides what each step reads.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using Literals = Zenletia.JLCA.StatementControl.Literals;
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Closure atom whose apply runs the rule body chosen by closureid; every helper is a public
	/// instance method, and the continuation and branch objects call back into this instance with a
	/// label.
	/// </summary>
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction objects built in this class. Each such object
		/// is created with two labels, for example 3474 and 3473 in RunRule, and comes back here
		/// with one of them depending on the value it was flatmapped over. A label with no case
		/// leaves ro null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ro = null;
			switch(label)
			{
				// Pair 3474/3473 from RunRule: 3473 runs the full translation, while 3474 returns
				// TranslatedStat untouched; InhibitRequestsQuery selects which one.
				case 3473:
					ro=TranslateStatement(env, globals);
					break;
				case 3474:
					ro=env.lookupVariable(StatementSymbols.TranslatedStat);
					break;
				// Pairs 3472/3471 and 3470/3469 come from the EqualQuery tests in
				// TranslateStatement; 3471 and 3469 only yield TRUE, while 3472 and 3470 hand
				// ResultStat to the CodeBehindManager.
				case 3471:
					ro=Globals.TRUE;
					break;
				case 3472:
					ro=AddMethodToCodeBehind(env, globals);
					break;
				case 3469:
					ro=Globals.TRUE;
					break;
				case 3470:
					ro=AddCodeToCodeBehind(env, globals);
					break;
				// Labels 3468 to 3463 build the middle part of the PercentTempBlock in
				// BuildResult's fallback: an empty Segment (3468), TranslatedStat wrapped by
				// BlockCommentMarker (3466) or TranslatedStat itself (3464). 3467 defers to
				// CommentQuery, and 3465 tests the constant TRUE.
				case 3467:
					ro=env.lookupVariable(StatementSymbols.CommentQuery).flatmap(new ifinternalfunction(3466, 3465, this, env, globals));
					break;
				case 3468:
					ro=env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
					break;
				case 3465:
					ro=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).flatmap(new ifinternalfunction(3464, 3463, this, env, globals));
					break;
				case 3466:
					ro=env.lookupVariable(StatementSymbols.BlockCommentMarker).apply(env.lookupVariable(StatementSymbols.TranslatedStat).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3463:
					ro=Globals.FALSE;
					break;
				case 3464:
					ro=env.lookupVariable(StatementSymbols.TranslatedStat);
					break;
				// Labels 3462 to 3457 belong to HandlePlainStats and choose the output of a plain
				// statement: header and footer only (3462), header plus NewTranslatedStat wrapped
				// by BlockCommentMarker plus footer (3460), or header, NewTranslatedStat, footer
				// (3458). These read NewTranslatedStat, which ExtractFieldAssignments may have
				// replaced, whereas the 3466/3464 bodies read TranslatedStat.
				case 3461:
					ro=env.lookupVariable(StatementSymbols.CommentQuery).flatmap(new ifinternalfunction(3460, 3459, this, env, globals));
					break;
				case 3462:
					ro=env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.FooterComments).cross(Compound.appendFunc, Compound.nil)), null, globals);
					break;
				case 3459:
					ro=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).flatmap(new ifinternalfunction(3458, 3457, this, env, globals));
					break;
				case 3460:
					ro=env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.BlockCommentMarker).apply(env.lookupVariable(StatementSymbols.NewTranslatedStat).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.FooterComments).cross(Compound.appendFunc, Compound.nil))), null, globals);
					break;
				case 3457:
					ro=Globals.FALSE;
					break;
				case 3458:
					ro=env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.NewTranslatedStat).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.FooterComments).cross(Compound.appendFunc, Compound.nil))), null, globals);
					break;
				// Pair 3456/3455, chosen by InsideStaticScope in HandlePlainStats: GeneratedCode
				// is appended either to InstanceBlocks (3455) or to StaticBlocks (3456), and the
				// accumulated list is rebuilt through Segment and stored back with setVariable.
				case 3455:
					ro=env.setVariable(StatementSymbols.InstanceBlocks, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.GeneratedCode).cross(Compound.appendFunc, Compound.nil)), null, globals));
					break;
				case 3456:
					ro=env.setVariable(StatementSymbols.StaticBlocks, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.StaticBlocks).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.GeneratedCode).cross(Compound.appendFunc, Compound.nil)), null, globals));
					break;
				// Pair 3454/3453 from NotInsideFunction: 3454 yields FALSE and 3453 yields TRUE,
				// and CheckInsideFunction drops the head match whenever the result is FALSE.
				case 3453:
					ro=Globals.TRUE;
					break;
				case 3454:
					ro=Globals.FALSE;
					break;
				// Pairs 3452/3451 (SplitTempBlockComments) and 3450/3449 (SplitBlankLineComments)
				// have identical bodies: TheStatements passed to SegmentFirst, or TheStatements
				// rewrapped in a PercentTempBlock. The choice depends on whether SegmentLength of
				// TheStatements equals one.
				case 3451:
					ro=env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.TheStatements).cross(Compound.appendFunc, Compound.nil), null, globals);
					break;
				case 3452:
					ro=env.lookupVariable(StatementSymbols.SegmentFirst).apply(env.lookupVariable(StatementSymbols.TheStatements).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3449:
					ro=env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.TheStatements).cross(Compound.appendFunc, Compound.nil), null, globals);
					break;
				case 3450:
					ro=env.lookupVariable(StatementSymbols.SegmentFirst).apply(env.lookupVariable(StatementSymbols.TheStatements).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
			}
			return ro;
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to TranslatedStat in a fresh frame. An empty
		/// list, or a list of two or more, yields KStream.theEmptyStream, which apply handles as a
		/// failed call.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Example: args (s) pass both tests and bind TranslatedStat to s; args (s t) fail
			// because the cdr is (t), not nil; args () fail on the first test.
			if((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)!=Compound.nil)  && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Compound)exp).cdr)==Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(StatementSymbols.TranslatedStat, ((Compound)exp).car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Seeds the variables that later steps read: GeneratedCode, HeaderComments and
		/// FooterComments start as Segment applied to no arguments, NewTranslatedStat starts as the
		/// incoming statement, and DoMoveToCodeBehindQuery starts as DontMove. Each definition is
		/// forced with forceAllSolutions before the next one, so these values are already in place
		/// if SplitComments or ExtractFieldAssignments later match nothing.
		/// </summary>
		public Flowable RunRule(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.GeneratedCode, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.NewTranslatedStat, env.lookupVariable(StatementSymbols.TranslatedStat))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.DoMoveToCodeBehindQuery, env.lookupVariable(StatementSymbols.DontMove))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.HeaderComments, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.FooterComments, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// InhibitRequestsQuery decides between label 3474, which returns the statement
			// unchanged, and label 3473, which runs TranslateStatement.
			return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new ifinternalfunction(3474, 3473, this, env, globals));
		}
		/// <summary>
		/// Step order matters. SplitComments may replace TranslatedStat and fill HeaderComments and
		/// FooterComments, and ComputeResult reads the top Bag of BlocksStack. PushBlock then
		/// replaces that Bag with one whose PreStats and PostStats are empty Segments, so running
		/// PushBlock first would build ResultStat from the empty fields. ComputeResult also sets
		/// DoMoveToCodeBehindQuery, which the routing tests and PushBlock both read.
		/// </summary>
		public Flowable TranslateStatement(Environment env, Globals globals)
		{
			SplitComments(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.ResultStat, ComputeResult(env, globals))).forceAllSolutions();
			PushBlock(env, globals).forceAllSolutions();
			// Both routing tests compare DoMoveToCodeBehindQuery, as ApplyTopBlock set it, with
			// Move and then with MakeMethod. Either routing leaves an empty PercentTempBlock in
			// ResultStat, so the later test and CheckCodeBehindMethod see that empty block.
			env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.DoMoveToCodeBehindQuery).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Move).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3470, 3469, this, env, globals)).forceAllSolutions();
			env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.DoMoveToCodeBehindQuery).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.MakeMethod).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3472, 3471, this, env, globals)).forceAllSolutions();
			// Runs after the routing tests, so a method marker found in this ResultStat cannot
			// change where this same statement was sent; it only calls SetSendToCodeBehind and
			// replaces ResultStat.
			CheckCodeBehindMethod(env, globals).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.ResultStat);
		}
		/// <summary>
		/// Looks for the method-marker line comment as the first value of ResultStat. A match
		/// starts a code-behind method through StartCodeBehindMethod; otherwise the wildcard branch
		/// succeeds and nil is returned with no variable changed.
		/// </summary>
		public Flowable CheckCodeBehindMethod(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.ResultStat).getHead();
			Frame cframe = PairFrame.nil;
			Flowable result;
			// On a match, the frame binding MethodNameLetters is adjoined to env so that
			// StartCodeBehindMethod can look the letters up.
			if((result=MatchMethodMarkerComment(exp, cframe, env, globals))!=KStream.theEmptyStream)
				return StartCodeBehindMethod(env.adjoin(result.getHead()), globals);
			else
				if((result=MatchAnyResult(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin(result.getHead());
					return Compound.nil;
				}
			return Globals.FALSE;
		}
		/// <summary>
		/// Wildcard pattern: accepts any expression and returns the incoming frame with no new
		/// bindings.
		/// </summary>
		public Flowable MatchAnyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Builds CodeBehindMethodName by applying StringSymbol to the letters captured after the
		/// marker, then calls SetSendToCodeBehind with MakeMethod. It replaces ResultStat with an
		/// empty PercentTempBlock, so the marker comment itself leaves no output. Example: a marker
		/// string followed by a space and the letters Foo binds MethodNameLetters to F, o, o, and
		/// StringSymbol is applied to those three characters.
		/// </summary>
		public Flowable StartCodeBehindMethod(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.CodeBehindMethodName, env.lookupVariable(StatementSymbols.StringSymbol).apply(env.lookupVariable(StatementSymbols.MethodNameLetters).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(StatementSymbols.SetSendToCodeBehind).apply(env.lookupVariable(StatementSymbols.MakeMethod).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(StatementSymbols.ResultStat, env.lookupVariable(StatementSymbols.PercentTempBlock).apply(Compound.nil, null, globals));
		}
		/// <summary>
		/// Matches a LineCommentMarker form through a chain of narrower checks: MatchMarkerArgs
		/// requires exactly one argument, MatchMarkerString requires it to be a StringAtom, and
		/// MatchMarkerChars walks its characters. The first mismatch anywhere returns
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchMethodMarkerComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.LineCommentMarker))!=null)
				return MatchMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument: nil, or a second argument after the first, fails the match.
			if((exp!=Compound.nil)  && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr)==Compound.nil))
				return MatchMarkerString(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchMarkerString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any non-string argument fails; a string is turned into a list of character atoms for
			// the literal-by-literal walk.
			if(((Object)exp) is StringAtom)
				return MatchMarkerChars(((StringAtom)(Object)exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Compares the character list with a fixed sequence of Literals, one element per step: a
		/// slash and a star, a run of letters and an at sign, a star and a slash, then a space.
		/// Each step checks for nil before reading car, so a string shorter than the marker fails
		/// instead of running past the end of the list. Each step also rebinds exp to the cdr, so
		/// at the end exp points just past the space.
		/// </summary>
		public Flowable MatchMarkerChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil)  && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.SlashChar)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.StarChar)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterJ)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterS)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterP)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.AtChar)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterA)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterS)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterP)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterX)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.UpperB)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterE)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterG)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterI)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterN)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.UpperM)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterE)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterT)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterH)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterO)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.LetterD)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.StarChar)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.SlashChar)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			// The space after the closing star and slash is required. Whatever follows it,
			// possibly nothing, becomes MethodNameLetters, so a marker with nothing after the
			// space binds an empty letter segment.
			if((exp!=Compound.nil) && (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(Literals.SpaceChar)))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindMethodNameLetters(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds MethodNameLetters to a SegmentAtom running from exp to the end of the list; the
		/// iseg parameter is not read here.
		/// </summary>
		public Flowable BindMethodNameLetters(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.MethodNameLetters, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Reached through label 3472 when DoMoveToCodeBehindQuery equals MakeMethod. It calls
		/// AddMethod on the CodeBehindManager value, through MUtils.theexecuting, with
		/// CodeBehindMethodName and ResultStat, resets the name and calls SetSendToCodeBehind with
		/// DontMove. ResultStat is left as an empty PercentTempBlock, so the statement is not kept
		/// in the main output.
		/// </summary>
		public Flowable AddMethodToCodeBehind(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(StatementSymbols.AddMethod, Compound.nil), env.lookupVariable(StatementSymbols.CodeBehindManager)).apply(env.lookupVariable(StatementSymbols.CodeBehindMethodName).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.ResultStat).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// The reset comes after AddMethod has received the name; reversing these two lines
			// would pass Literals.EmptyString instead of the collected name.
			env.setVariable(StatementSymbols.CodeBehindMethodName, Literals.EmptyString).forceAllSolutions();
			env.lookupVariable(StatementSymbols.SetSendToCodeBehind).apply(env.lookupVariable(StatementSymbols.DontMove).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(StatementSymbols.ResultStat, env.lookupVariable(StatementSymbols.PercentTempBlock).apply(Compound.nil, null, globals));
		}
		/// <summary>
		/// Reached through label 3470 when DoMoveToCodeBehindQuery equals Move: passes ResultStat
		/// to AddCode on the CodeBehindManager, then empties ResultStat. Unlike
		/// AddMethodToCodeBehind, it leaves CodeBehindMethodName alone and does not call
		/// SetSendToCodeBehind.
		/// </summary>
		public Flowable AddCodeToCodeBehind(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(StatementSymbols.AddCode, Compound.nil), env.lookupVariable(StatementSymbols.CodeBehindManager)).apply(env.lookupVariable(StatementSymbols.ResultStat).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(StatementSymbols.ResultStat, env.lookupVariable(StatementSymbols.PercentTempBlock).apply(Compound.nil, null, globals));
		}
		/// <summary>
		/// Matches the top Bag of BlocksStack and stores a new stack: a fresh Bag placed before
		/// SegmentRest of the old stack. The fresh Bag has the seven fields BindBagFields expects:
		/// empty Segments for PreStats and PostStats, FALSE for RemoveQuery and CommentQuery, the
		/// old top's LogInstructions and RollbackLogInstructionsQuery, and the current
		/// DoMoveToCodeBehindQuery. If the top is not a seven-field Bag, it returns FALSE and
		/// BlocksStack keeps its old value.
		/// </summary>
		public Flowable PushBlock(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
			Flowable result;
			Frame cframe = PairFrame.nil;
			if((result=MatchBlocksSegment(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// The adjoined frame supplies LogInstructions and RollbackLogInstructionsQuery
				// from the old top Bag; the new Bag copies them, so those two settings carry over
				// while PreStats, PostStats, RemoveQuery and CommentQuery start afresh.
				env=env.adjoin(result.getHead());
				return env.setVariable(StatementSymbols.BlocksStack, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.FALSE).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.LogInstructions).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.RollbackLogInstructionsQuery).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.DoMoveToCodeBehindQuery).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.BlocksStack).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals));
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// BlocksStack must be a SegmentAtom. Its list is matched as a seven-field Bag followed by
		/// any remainder, which continuation 24 binds to RestBlocks.
		/// </summary>
		public Flowable MatchBlocksSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((Object)exp) is SegmentAtom)
				return MatchFirstBlock(((SegmentAtom)(Object)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstBlock(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty stack fails here. Otherwise the first element must be a Bag, and the rest
			// of the list is bound only after that match succeeds.
			if(exp!=Compound.nil)
				return MatchBagBlock(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestBlocks(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestBlocks(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestBlocks(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchBagBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag))!=null)
				return BindBagFields(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A Bag must carry exactly seven arguments, bound in this order: PreStats, PostStats,
		/// RemoveQuery, CommentQuery, LogInstructions, RollbackLogInstructionsQuery,
		/// MoveToCodeBehindQuery. Six or eight arguments fail the whole match. This layout must
		/// stay in step with BindStackBagFields and with the Bag built in PushBlock.
		/// </summary>
		public Flowable BindBagFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==7)
			{
				cframe=cframe.addBinding(new Binding(StatementSymbols.PreStats, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.PostStats, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.RemoveQuery, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.CommentQuery, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.LogInstructions, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.RollbackLogInstructionsQuery, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.MoveToCodeBehindQuery, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads the top Bag of BlocksStack through its own matcher chain (MatchStackSegment,
		/// MatchStackTop, BindStackBagFields) and builds the result from it; TranslateStatement
		/// stores that result in ResultStat. It returns FALSE when BlocksStack has no seven-field
		/// Bag on top.
		/// </summary>
		public Flowable ComputeResult(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
			Flowable result;
			Frame cframe = PairFrame.nil;
			if((result=MatchStackSegment(exp, cframe, env, globals))!=KStream.theEmptyStream)
				return ApplyTopBlock(env.adjoin(result.getHead()), globals);
			return Globals.FALSE;
		}
		/// <summary>
		/// Copies the block's MoveToCodeBehindQuery into DoMoveToCodeBehindQuery, replacing the
		/// DontMove set by RunRule; the routing tests in TranslateStatement and the Bag built in
		/// PushBlock both read the copied value.
		/// </summary>
		public Flowable ApplyTopBlock(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.DoMoveToCodeBehindQuery, env.lookupVariable(StatementSymbols.MoveToCodeBehindQuery)).forceAllSolutions();
			return BuildResult(env, globals);
		}
		/// <summary>
		/// Wraps PreStats followed by PostStats in a Bag and tests it with MatchPlainStats. A match
		/// goes to HandlePlainStats. Otherwise the fallback builds a PercentTempBlock of
		/// HeaderComments, RemoveRepeatedStats of PreStats, a middle part from labels 3468/3467,
		/// RemoveRepeatedStats of PostStats and FooterComments.
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.PostStats).cross(Compound.appendFunc, Compound.nil)), null, globals).getHead();
			Flowable result;
			Frame cframe = PairFrame.nil;
			// MatchPlainStats needs the Bag to hold at least one element that is not a
			// NetDeclaration, InsideFunction not to select FALSE, and not every element to be an
			// UpgradeTodoMarker form, nil or an empty PercentTempBlock. Example: with PreStats and
			// PostStats both empty, the Bag has no element at all, so the fallback branch runs.
			if((result=MatchPlainStats(exp, cframe, env, globals))!=KStream.theEmptyStream)
				return HandlePlainStats(env.adjoin(result.getHead()), globals);
			else
				if((result=MatchAnyStats(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin(result.getHead());
					// RemoveRepeatedStats is applied to PreStats and PostStats separately on this
					// path only; HandlePlainStats does not call it.
					return env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.RemoveRepeatedStats).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.RemoveQuery).flatmap(new ifinternalfunction(3468, 3467, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.RemoveRepeatedStats).apply(env.lookupVariable(StatementSymbols.PostStats).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.FooterComments).cross(Compound.appendFunc, Compound.nil))))), null, globals);
				}
			return Globals.FALSE;
		}
		public Flowable MatchAnyStats(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// CollectGeneratedCode runs first because, for a FieldsDecl, it replaces
		/// NewTranslatedStat, and the output chosen by labels 3462 to 3457 is built from
		/// NewTranslatedStat. GeneratedCode is then appended to the static or instance blocks
		/// before the output for this statement is chosen.
		/// </summary>
		public Flowable HandlePlainStats(Environment env, Globals globals)
		{
			CollectGeneratedCode(env, globals).forceAllSolutions();
			env.lookupVariable(StatementSymbols.InsideStaticScope).flatmap(new ifinternalfunction(3456, 3455, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.RemoveQuery).flatmap(new ifinternalfunction(3462, 3461, this, env, globals));
		}
		/// <summary>
		/// For a FieldsDecl statement, passes its elements to ExtractFieldAssignments. For any
		/// other statement, GeneratedCode becomes PreStats followed by PostStats.
		/// </summary>
		public Flowable CollectGeneratedCode(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.TranslatedStat).getHead();
			Flowable result;
			Frame cframe = PairFrame.nil;
			if((result=MatchFieldsDecl(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(result.getHead());
				return ExtractFieldAssignments(env, globals);
			}
			else
				if((result=MatchAnyTranslated(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin(result.getHead());
					return env.setVariable(StatementSymbols.GeneratedCode, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.PostStats).cross(Compound.appendFunc, Compound.nil)), null, globals));
				}
			return Globals.FALSE;
		}
		public Flowable MatchAnyTranslated(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Calls ExtractAssignments with PreStats, two empty Segments and the FieldsDecl elements,
		/// and expects an EPair with two fields back. An EPair is stored by
		/// StoreExtractedAssignments. Any other result returns nil, leaving GeneratedCode as
		/// RunRule defined it and NewTranslatedStat equal to TranslatedStat.
		/// </summary>
		public Flowable ExtractFieldAssignments(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.ExtractAssignments).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Elems).cross(Compound.consFunc, Compound.nil)))), null, globals).getHead();
			Flowable result;
			Frame cframe = PairFrame.nil;
			if((result=MatchEPair(exp, cframe, env, globals))!=KStream.theEmptyStream)
				return StoreExtractedAssignments(env.adjoin(result.getHead()), globals);
			else
				if((result=MatchAnyExtraction(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin(result.getHead());
					return Compound.nil;
				}
			return Globals.FALSE;
		}
		public Flowable MatchAnyExtraction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// GeneratedCode becomes PreStats, then NewAssignments, then PostStats; NewTranslatedStat
		/// becomes a FieldsDecl rebuilt from ProcessedElems. Example: PreStats (a), NewAssignments
		/// (n) and PostStats (b) give GeneratedCode built from a, n, b in that order.
		/// </summary>
		public Flowable StoreExtractedAssignments(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.GeneratedCode, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.NewAssignments).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.PostStats).cross(Compound.appendFunc, Compound.nil))), null, globals)).forceAllSolutions();
			return env.setVariable(StatementSymbols.NewTranslatedStat, env.lookupVariable(StatementSymbols.FieldsDecl).apply(env.lookupVariable(StatementSymbols.ProcessedElems).cross(Compound.appendFunc, Compound.nil), null, globals));
		}
		public Flowable MatchEPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.EPair))!=null)
				return BindEPairFields(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An EPair must have exactly two arguments, bound as NewAssignments and then
		/// ProcessedElems; any other count fails the match.
		/// </summary>
		public Flowable BindEPairFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(StatementSymbols.NewAssignments, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.ProcessedElems, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFieldsDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.FieldsDecl))!=null)
				return MatchFieldsElems(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFieldsElems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Elems spans every argument of the FieldsDecl, from the first one to the end of the list.
		/// </summary>
		public Flowable BindElems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.Elems, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Two stages: MatchStatsList checks the Bag head, the InsideFunction flag and the presence
		/// of a non-declaration element. Continuation 23 then runs RejectSpecialBag on the same
		/// whole expression for each frame produced.
		/// </summary>
		public Flowable MatchPlainStats(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ans = null;
			ans=MatchStatsList(exp, cframe, env, globals);
			return ans.flatmap(new GenericInternalFunction(this, 23, exp, env, globals));
		}
		/// <summary>
		/// Negation: returns the incoming frame only when MatchSpecialBag finds nothing. Any
		/// bindings MatchSpecialBag makes are discarded.
		/// </summary>
		public Flowable RejectSpecialBag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(MatchSpecialBag(exp, cframe, env, globals)!=KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSpecialBag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag))!=null)
				return MatchSpecialBagElements(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty Bag never counts as special. The first element goes through MatchFirstElement;
		/// the remaining ones go through MatchSpecialBagRest by way of continuation 22.
		/// </summary>
		public Flowable MatchSpecialBagElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchFirstElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, exp.cdr, exp, env, globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Every remaining element must match. The first element that does not sends the rest of
		/// the list to MatchEndOfElements, which fails unless that list is nil. Single-frame
		/// results are consumed inside the loop; a result with several frames resumes through
		/// continuation 21 once per frame, with exp already advanced.
		/// </summary>
		public Flowable MatchSpecialBagRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			while(exp!=Compound.nil)
				if((result=MatchRestElement(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 21, exp, iseg, env, globals));
				}
				else
					return MatchEndOfElements(exp, cframe, env, globals);
			return MatchEndOfElements(exp, cframe, env, globals);
		}
		public Flowable MatchRestElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestAlternatives(exp, cframe, env, globals);
		}
		public Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFirstAlternatives(exp, cframe, env, globals);
		}
		public Flowable MatchEndOfElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three alternatives are merged as interleaved streams: an UpgradeTodoMarker form with at
		/// least one argument is tried first, then promise 20 tries a nil element, and promise 20
		/// in turn chains promise 19 for a PercentTempBlock with no arguments. Example: a Bag
		/// holding an UpgradeTodoMarker form with one argument and an empty PercentTempBlock
		/// matches entirely, so RejectSpecialBag fails for it.
		/// </summary>
		public Flowable MatchRestAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cf=cframe;
			Flowable ans = null;
			ans=MatchRestTodo(exp, cframe, env, globals);
			return ans.interleave(new GenericPromise(this, 20, exp, cf, env, globals));
		}
		public Flowable MatchRestEmptyBlockDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestEmptyBlock(exp, cframe, env, globals);
		}
		public Flowable MatchRestNil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchRestEmptyBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentTempBlock))!=null)
				return MatchRestEmptyBlockArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestEmptyBlockArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestTodo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.UpgradeTodoMarker))!=null)
				return MatchRestTodoArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The marker form needs at least one argument. AcceptRestTodoHead and AcceptRestTodoTail
		/// accept anything, so any argument list of length one or more matches; continuation 18
		/// walks the tail.
		/// </summary>
		public Flowable MatchRestTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return AcceptRestTodoHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, exp, env, globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same loop shape as MatchSpecialBagRest: single frames are consumed in place, multi-frame
		/// results resume through continuation 17, and the list must be used up for
		/// MatchRestTodoEnd to succeed.
		/// </summary>
		public Flowable MatchRestTodoTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			while(exp!=Compound.nil)
				if((result=AcceptRestTodoTail(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 17, exp, iseg, env, globals));
				}
				else
					return MatchRestTodoEnd(exp, cframe, env, globals);
			return MatchRestTodoEnd(exp, cframe, env, globals);
		}
		public Flowable AcceptRestTodoTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable AcceptRestTodoHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchRestTodoEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same three alternatives as MatchRestAlternatives, applied to the first element; promises
		/// 16 and 15 supply the nil and empty-PercentTempBlock cases.
		/// </summary>
		public Flowable MatchFirstAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cf=cframe;
			Flowable ans = null;
			ans=MatchFirstTodo(exp, cframe, env, globals);
			return ans.interleave(new GenericPromise(this, 16, exp, cf, env, globals));
		}
		public Flowable MatchFirstEmptyBlockDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFirstEmptyBlock(exp, cframe, env, globals);
		}
		public Flowable MatchFirstNil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchFirstEmptyBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentTempBlock))!=null)
				return MatchFirstEmptyBlockArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstEmptyBlockArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstTodo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.UpgradeTodoMarker))!=null)
				return MatchFirstTodoArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// At least one argument is required; continuations 14 and 13 walk the tail, accepting
		/// every element.
		/// </summary>
		public Flowable MatchFirstTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return AcceptFirstTodoHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, exp, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstTodoTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			while(exp!=Compound.nil)
				if((result=AcceptFirstTodoTail(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 13, exp, iseg, env, globals));
				}
				else
					return MatchFirstTodoEnd(exp, cframe, env, globals);
			return MatchFirstTodoEnd(exp, cframe, env, globals);
		}
		public Flowable AcceptFirstTodoTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable AcceptFirstTodoHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchFirstTodoEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeCheckExpression must yield a compound. Its head is checked by MatchBagSymbol and
		/// filtered by CheckInsideFunction; continuation 12 then matches the tail.
		/// </summary>
		public Flowable MatchStatsList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchStatsHead((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchStatsHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return CheckInsideFunction(MatchBagSymbol(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchStatsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStatsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S1 to a growing prefix of the arguments and, at each position, tries for an
		/// element that is not a NetDeclaration, with everything after it bound as S2. The first
		/// hit is returned at once, interleaved with promise 11, which resumes one element further
		/// on from the frame saved before S1 was added. Example: for (d, s, t) with only d a
		/// declaration, the results are S1 (d) with S2 (t), then S1 (d, s) with S2 empty.
		/// </summary>
		public Flowable MatchStatsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cf=cframe;
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.S1, sa));
			// exp moves first and setEnd then extends S1 to it, so S1 always ends just before the
			// element being tested.
			for(; exp!=Compound.nil; exp=exp.cdr, sa.setEnd(exp))
				if((result=MatchAfterDeclaration(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 11, exp, iseg, cf, env, globals));
			return MatchAfterDeclaration(exp, cframe, env, globals);
		}
		/// <summary>
		/// Fails on nil or on a NetDeclaration. Otherwise it skips that one element, which is left
		/// unbound, and binds S2 to everything after it.
		/// </summary>
		public Flowable MatchAfterDeclaration(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				if (MatchNetDeclaration(exp.car, cframe, env, globals) != KStream.theEmptyStream)
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindS2(exp, exp, cframe, env, globals);
		}
		public Flowable BindS2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.S2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchNetDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetDeclaration, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Evaluates NotInsideFunction with the head match adjoined. An empty result or a single
		/// FALSE rejects the match, and a single other value keeps matchresult. With several
		/// values, continuation 10 keeps matchresult once for each non-FALSE value.
		/// </summary>
		public Flowable CheckInsideFunction(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			else
			{
				Flowable ro = null;
				ro = NotInsideFunction(env.adjoin(matchresult), globals);
				if (ro == KStream.theEmptyStream)
					ro = KStream.theEmptyStream;
				else
				if (ro.isSingletonStream())
					if (ro != Globals.FALSE)
						ro = matchresult;
					else
					ro = KStream.theEmptyStream;
				else
				ro = ro.flatmap(new GenericInternalFunction(this, 10, matchresult));
				return ro;
			}
		}
		public Flowable NotInsideFunction(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.InsideFunction).flatmap(new ifinternalfunction(3454, 3453, this, env, globals));
		}
		/// <summary>
		/// Accepts the Bag symbol itself, or a typed expression whose inner expression equals Bag;
		/// anything else fails.
		/// </summary>
		public Flowable MatchBagSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((!exp.equalp(StatementSymbols.Bag)) && ((!exp.typedExpressionp()) || ((exp.getExpression()).equalp(StatementSymbols.Bag)==false)))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same shape as MatchBlocksSegment but used by ComputeResult; continuation 9 binds the
		/// remaining blocks to RestBlocks.
		/// </summary>
		public Flowable MatchStackSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((Object)exp) is SegmentAtom)
				return MatchStackTop(((SegmentAtom)(Object)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchStackTop(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchStackBag(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchStackRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStackRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindStackRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchStackBag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag))!=null)
				return BindStackBagFields(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same seven-field layout as BindBagFields; a change to the Bag built in PushBlock needs
		/// both binders updated.
		/// </summary>
		public Flowable BindStackBagFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==7)
			{
				cframe=cframe.addBinding(new Binding(StatementSymbols.PreStats, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.PostStats, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.RemoveQuery, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.CommentQuery, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.LogInstructions, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.RollbackLogInstructionsQuery, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(StatementSymbols.MoveToCodeBehindQuery, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// If TranslatedStat is a PercentTempBlock, separates leading comments, statements and
		/// trailing comments. The form with a blank line is tried first, then the plain form. Any
		/// other statement matches the wildcard and returns nil, leaving HeaderComments and
		/// FooterComments as the empty Segments from RunRule and TranslatedStat unchanged.
		/// </summary>
		public Flowable SplitComments(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(StatementSymbols.TranslatedStat).getHead();
			Flowable result;
			Frame cframe = PairFrame.nil;
			if((result=MatchBlankLineTempBlock(exp, cframe, env, globals))!=KStream.theEmptyStream)
				return SplitBlankLineComments(env.adjoin(result.getHead()), globals);
			else
				if((result=MatchTempBlock(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return SplitTempBlockComments(env.adjoin(result.getHead()), globals);
				else
					if((result=MatchAnyStatement(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
					{
						env=env.adjoin(result.getHead());
						return Compound.nil;
					}
			return Globals.FALSE;
		}
		public Flowable MatchAnyStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Copies TheHeaderComments and TheFooterComments into HeaderComments and FooterComments,
		/// and replaces TranslatedStat with the statements part through labels 3452/3451.
		/// </summary>
		public Flowable SplitTempBlockComments(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.HeaderComments, env.lookupVariable(StatementSymbols.TheHeaderComments)).forceAllSolutions();
			env.setVariable(StatementSymbols.FooterComments, env.lookupVariable(StatementSymbols.TheFooterComments)).forceAllSolutions();
			return env.setVariable(StatementSymbols.TranslatedStat, env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.SegmentLength).apply(env.lookupVariable(StatementSymbols.TheStatements).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.OneInteger).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3452, 3451, this, env, globals)));
		}
		public Flowable MatchTempBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentTempBlock))!=null)
				return MatchTempBlockElements(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchTempBlockElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeaderComments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes elements while each one is a NetComment, extending TheHeaderComments with
		/// setEnd, and passes the first non-comment position to MatchAfterHeader. Each isType test
		/// yields at most one frame, so no shorter header is ever tried. A block made only of
		/// comments therefore puts every element in the header and leaves statements and footer
		/// empty.
		/// </summary>
		public Flowable MatchHeaderComments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheHeaderComments, sa));
			// The loop header has no step of its own: the body advances exp, and setEnd then moves
			// the segment end to it.
			for(; exp!=Compound.nil; sa.setEnd(exp))
				if((result=MatchHeaderComment(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 8, exp, iseg, env, globals));
				}
				else
					return MatchAfterHeader(exp, cframe, env, globals);
			return MatchAfterHeader(exp, cframe, env, globals);
		}
		public Flowable MatchHeaderComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchAfterHeader(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStatements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes the longest run of elements that are not NetComments as TheStatements; the
		/// first comment ends the run and starts the footer.
		/// </summary>
		public Flowable MatchStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheStatements, sa));
			for(; exp!=Compound.nil; sa.setEnd(exp))
				if((result=MatchNonComment(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 7, exp, iseg, env, globals));
				}
				else
					return MatchAfterStatements(exp, cframe, env, globals);
			return MatchAfterStatements(exp, cframe, env, globals);
		}
		public Flowable MatchNonComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(MatchStatementComment(exp, cframe, env, globals)!=KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchAfterStatements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFooterComments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Everything left must be NetComments. A non-comment after the footer has started makes
		/// MatchEnd fail, which fails the whole PercentTempBlock match. Example: for (c1, s1, c2,
		/// s2), the header is (c1), the statements are (s1), the footer stops at s2, and
		/// SplitComments falls through to the wildcard.
		/// </summary>
		public Flowable MatchFooterComments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheFooterComments, sa));
			for(; exp!=Compound.nil; sa.setEnd(exp))
				if((result=MatchFooterComment(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
				}
				else
					return MatchEnd(exp, cframe, env, globals);
			return MatchEnd(exp, cframe, env, globals);
		}
		public Flowable MatchFooterComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchStatementComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// HeaderComments becomes TheHeaderComments followed by the blank-line element itself, so
		/// the blank line stays at the end of the header. FooterComments and TranslatedStat are set
		/// as in SplitTempBlockComments, here through labels 3450/3449.
		/// </summary>
		public Flowable SplitBlankLineComments(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.HeaderComments, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.TheHeaderComments).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.TheBlankLine).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(StatementSymbols.FooterComments, env.lookupVariable(StatementSymbols.TheFooterComments)).forceAllSolutions();
			return env.setVariable(StatementSymbols.TranslatedStat, env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.SegmentLength).apply(env.lookupVariable(StatementSymbols.TheStatements).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.OneInteger).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3450, 3449, this, env, globals)));
		}
		/// <summary>
		/// Pattern for a PercentTempBlock laid out as one or more comments, a PercentBlankLine
		/// element, non-comments, then comments. Example: with c1, c2, c3 comments, B a
		/// PercentBlankLine that is not a NetComment and s1 a statement, the block (c1, c2, B, s1,
		/// c3) gives header (c1, c2), TheBlankLine B, statements (s1) and footer (c3).
		/// </summary>
		public Flowable MatchBlankLineTempBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentTempBlock))!=null)
				return MatchBlankLineFirst(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchBlankLineFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first element must be a comment. Continuation 5 then starts the header segment
			// at that element, since iseg is the whole list, so TheHeaderComments always includes
			// it.
			if(exp!=Compound.nil)
				return MatchBlankLineFirstComment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, exp, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchBlankLineHeader(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheHeaderComments, sa));
			for(; exp!=Compound.nil; sa.setEnd(exp))
				if((result=MatchBlankLineHeaderComment(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
				}
				else
					return MatchBlankLineItem(exp, cframe, env, globals);
			return MatchBlankLineItem(exp, cframe, env, globals);
		}
		public Flowable MatchBlankLineHeaderComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchBlankLineFirstComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Right after the header run, the next element must match MatchBlankLine; continuation 3
		/// then matches the remaining list as statements and footer.
		/// </summary>
		public Flowable MatchBlankLineItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchBlankLine(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchBlankLineRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBlankLineStatements(exp, exp, cframe, env, globals);
		}
		public Flowable MatchBlankLineStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheStatements, sa));
			for(; exp!=Compound.nil; sa.setEnd(exp))
				if((result=MatchBlankLineNonComment(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
				}
				else
					return MatchBlankLineAfterStatements(exp, cframe, env, globals);
			return MatchBlankLineAfterStatements(exp, cframe, env, globals);
		}
		public Flowable MatchBlankLineNonComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(MatchBlankLineStatementComment(exp, cframe, env, globals)!=KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchBlankLineAfterStatements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBlankLineFooter(exp, exp, cframe, env, globals);
		}
		public Flowable MatchBlankLineFooter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheFooterComments, sa));
			for(; exp!=Compound.nil; sa.setEnd(exp))
				if((result=MatchBlankLineFooterComment(exp.car, cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(result.isSingletonStream())
						cframe=(Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
				}
				else
					return MatchBlankLineEnd(exp, cframe, env, globals);
			return MatchBlankLineEnd(exp, cframe, env, globals);
		}
		public Flowable MatchBlankLineFooterComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchBlankLineEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchBlankLineStatementComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(StatementSymbols.NetComment, exp, env, globals)== false)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// MatchPercentBlankLine binds Dim to the arguments of the PercentBlankLine form;
		/// continuation 0 then binds TheBlankLine to the whole element.
		/// </summary>
		public Flowable MatchBlankLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ans = null;
			ans=MatchPercentBlankLine(exp, cframe, env, globals);
			return ans.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		public Flowable BindBlankLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.TheBlankLine, exp));
			return cframe;
		}
		public Flowable MatchPercentBlankLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentBlankLine))!=null)
				return MatchBlankLineArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchBlankLineArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDim(exp, exp, cframe, env, globals);
		}
		public Flowable BindDim(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(StatementSymbols.Dim, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above. label picks the method to resume, state holds the values captured at
		/// creation in the order they were passed, and arg is the frame produced by the previous
		/// stage, or for label 10 the value to test.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
Flowable ro = null;
			switch (label)
			{
				case 0:
					ro = BindBlankLine((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					ro = MatchBlankLineFooter((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					ro = MatchBlankLineStatements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					ro = MatchBlankLineRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					ro = MatchBlankLineHeader((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				// Labels 4 and 5 resume the same method: 5 continues the blank-line header after
				// its first comment, and 4 continues it after a step that produced several frames.
				case 5:
					ro = MatchBlankLineHeader((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
					ro = MatchFooterComments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					ro = MatchStatements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					ro = MatchHeaderComments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 9:
					ro = MatchStackRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Filter for CheckInsideFunction: a non-FALSE value keeps the head match stored in
				// state[0], and FALSE drops it.
				case 10:
					if (arg != Globals.FALSE)
						ro = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Resumes the S1/S2 search one element past the position just reported, starting
				// from the frame saved before S1 was bound.
				case 11:
					ro = MatchStatsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 12:
					ro = MatchStatsTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					ro = MatchFirstTodoTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 14:
					ro = MatchFirstTodoTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 15:
					ro = MatchFirstEmptyBlockDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Labels 16 and 15, like 20 and 19 below, chain the nil alternative and then the
				// empty-PercentTempBlock alternative after the UpgradeTodoMarker alternative, each
				// behind its own promise.
				case 16:
					ro = MatchFirstNil((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 15, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				case 17:
					ro = MatchRestTodoTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 18:
					ro = MatchRestTodoTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 19:
					ro = MatchRestEmptyBlockDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 20:
					ro = MatchRestNil((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				case 21:
					ro = MatchSpecialBagRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 22:
					ro = MatchSpecialBagRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 23:
					ro = RejectSpecialBag((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 24:
					ro = MatchRestBlocks((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return ro;
		}
		/// <summary>
		/// Chooses the rule body in apply; the constructor sets it once.
		/// </summary>
		private int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals)
			:base(env) {  closureid=cid; }
		/// <summary>
		/// For closureid 0, binds the single argument and runs RunRule in env extended with that
		/// binding. When binding fails, exp equal to CallXOperator yields an empty stream and a
		/// SymbolAtom exp is returned as is. Any other exp raises UnknownErrorException, carrying
		/// exp's text or a fixed message when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ansexp = null;
			Flowable ansenv = null;
			int cid=closureid;
			switch (cid)
            {
				case 0:
					ansenv=BindArguments(args, env, globals);
					if(ansenv!=KStream.theEmptyStream)
					ansexp=RunRule(env.adjoin(ansenv.getHead()), globals);
					break;
            }
			if(ansenv==KStream.theEmptyStream)
			if(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp)==StatementSymbols.CallXOperator)
			ansexp=KStream.theEmptyStream;
			else
			if(exp is SymbolAtom)
			ansexp=exp;
			else
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  exp == null ? "Out of the language" : exp.ToString()));
		return ansexp;
		}
	}
}
