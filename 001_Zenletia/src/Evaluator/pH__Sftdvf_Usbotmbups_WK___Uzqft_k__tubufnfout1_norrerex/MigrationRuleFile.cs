/*
 * Fills an evaluator environment with definitions. initialize installs the primitives first, then
 * constructors, matchers, forms and rule closures one after another against env and globals,
 * forcing each to completion before the next starts. Several symbols receive more than one
 * definition, so the order of the calls is part of the behaviour. Closure classes are told apart
 * by an integer index, and one class is bound under different symbols with different indices.
 * CreateEmptyFlow is a helper that is called once, early on, and hands back the empty list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using LogicClosure = Zenletia.Evaluator.Generated.LogicClosure;
using PatternTypeConstructor = Zenletia.Evaluator.DocCommentTransform.PatternTypeConstructor;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{

	/// <summary>
	/// The class has no fields of its own; everything initialize sets up lives in the env and
	/// globals it is given.
	/// </summary>
	public class MigrationRuleFile:Zenletia.Kablok.Runtime.utils.FileBase {
		/// <summary>
		/// Each statement builds a definition and calls forceAllSolutions on it at once, so that
		/// definition is complete before the next line runs. The order of lines is therefore the
		/// order in which definitions enter env.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This runs first, so every later definition is made into an env that already holds
			// the primitives.
			PrimitiveInitializer.initializeprimitives(env);
			// CreateEmptyFlow returns the empty list, which is forced here one more time. Its
			// result is discarded, like every other result in this method.
			CreateEmptyFlow(env,globals).forceAllSolutions();
			// The null-statement, same-line, blank-line and line-comment constructors each get
			// their own symbol. They are defined before the marker rules that reuse the
			// line-comment symbol.
			NullStatementConstructor.DefineNullStatement(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarNullStatement,env,globals).forceAllSolutions();
			SameLineConstructor.DefineSameLine(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarSameLine,env,globals).forceAllSolutions();
			BlankLineConstructor.DefineBlankLine(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarBlankLine,env,globals).forceAllSolutions();
			LineCommentConstructor.DefineLineComment(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarLineComment,env,globals).forceAllSolutions();
			// The page markers' rule (AspxMarkerConstructor says on what evidence), after the plain
			// line comment's, so that it is tried first. The move modes it sends are the symbols
			// themselves, the values the statement control's object binds them to and compares.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.Move,pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.Move).forceAllSolutions();
			// Like Move, DontMove is bound to its own symbol, so evaluating either name yields the
			// symbol itself.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DontMove,pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DontMove).forceAllSolutions();
			// All three marker rules go under the line-comment symbol. Each has its own marker
			// atom and a code of 1, 2 or 3 that tells them apart.
			AspxMarkerConstructor.DefineAspxMarker(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarLineComment,MigrationAtoms.AspxBeginAtom,1,env,globals).forceAllSolutions();
			AspxMarkerConstructor.DefineAspxMarker(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarLineComment,MigrationAtoms.AspxEndCommentAtom,2,env,globals).forceAllSolutions();
			AspxMarkerConstructor.DefineAspxMarker(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarLineComment,MigrationAtoms.AspxAddErrorCodeAtom,3,env,globals).forceAllSolutions();
			// This constructor comes from the DocCommentTransform namespace through the alias at
			// the top, not from this namespace.
			PatternTypeConstructor.DefineTypeSymbol(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarDocComment,env,globals).forceAllSolutions();
			// Three definitions go under the comment-open symbol in a row: a segment pattern, a
			// sequence pattern and the type form.
			SegmentPatternConstructor2.DefineSegmentPattern(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarCommentOpen,env,globals).forceAllSolutions();
			SequencePatternConstructor.DefineSequencePattern(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarCommentOpen,env,globals).forceAllSolutions();
			DefineTypeForm.Install(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarCommentOpen,env,globals).forceAllSolutions();
			ConstantExpressionConstructor.DefineElementConstructorVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarConstantExpression,env,globals).forceAllSolutions();
			PrintWarningConstructor.DefineWarningConstructorVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarPrintWarning,env,globals).forceAllSolutions();
			SegmentPatternConstructor.CreateSegmentRule(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarError,env,globals).forceAllSolutions();
			// These objects are built and forced at once, and no reference to them is kept, so
			// only what they install into env or globals outlasts each statement.
			new SequenceMatcher(env,globals).forceAllSolutions();
			new PatternMatcher2(env,globals).forceAllSolutions();
			new SpecialFormMatcher(env,globals).forceAllSolutions();
			new SegmentMatcher(env,globals).forceAllSolutions();
			new InterleaveProperty(env,globals).forceAllSolutions();
			new SegmentPatternProperty(env,globals).forceAllSolutions();
			new SegmentProperty(env,globals).forceAllSolutions();
			new StreamPatternExpander(env,globals).forceAllSolutions();
			new PatternMatcher(env,globals).forceAllSolutions();
			new ConditionalForm(env,globals).forceAllSolutions();
			new TypeProperty(env,globals).forceAllSolutions();
			// The index passed to RuleClosure4 is what differs between these bindings: 0 for
			// statements taken from a block, 2 for a lone statement, and 3 for get-blank-lines
			// further down.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ProcessStatementFromBlock,new RuleClosure4(0,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ProcessStatementAlone,new RuleClosure4(2,env,globals)).forceAllSolutions();
			// The block symbol gets a segment constructor now and a pattern constructor after
			// OrForm, so the or form is already in env when the second one is defined.
			SegmentTypeConstructor.CreateSegmentConstructor(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarBlock,env,globals).forceAllSolutions();
			new OrForm(env,globals).forceAllSolutions();
			PatternTypeConstructor2.CreatePatternConstructor(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarBlock,env,globals).forceAllSolutions();
			CaseBlockTransitionConstructor.DefineCaseBlockTransition(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarCaseBlockTransition,env,globals).forceAllSolutions();
			// Break and continue each get two constructors under one symbol, with the plain class
			// defined first and the class ending in 2 second.
			BreakConstructor.DefineBreak(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarBreak,env,globals).forceAllSolutions();
			BreakConstructor2.DefineBreak(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarBreak,env,globals).forceAllSolutions();
			ContinueConstructor.DefineContinue(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarContinue,env,globals).forceAllSolutions();
			ContinueConstructor2.DefineContinue(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarContinue,env,globals).forceAllSolutions();
			ReturnConstructor.DefineReturn(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.DollarReturn,env,globals).forceAllSolutions();
			// get-blank-lines is defined before the blank-lines variables that it takes lines
			// from.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GetBlankLines,new RuleClosure4(3,env,globals)).forceAllSolutions();
			// The blank line before and after a header or footer comment is optional: when it is
			// absent the grouping rules (RuleClosure3) bind only its flag (blank-lines1? to
			// blank-lines4?) and still read the line, which get-blank-lines takes only when the flag
			// is true; the lines start as ().
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.BlankLines1,Compound.nil).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.BlankLines2,Compound.nil).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.BlankLines3,Compound.nil).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.BlankLines4,Compound.nil).forceAllSolutions();
			new InterleavingProperty(env,globals).forceAllSolutions();
			new PatternMatchForm(env,globals).forceAllSolutions();
			new DeclarationPatternForm(env,globals).forceAllSolutions();
			// Three JoinClosure bodies, indices 0 to 2, all go under the extract-special-comments
			// symbol; index 3 goes to the first grouping symbol below.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ExtractSpecialComments,new JoinClosure(0,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ExtractSpecialComments,new JoinClosure(1,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ExtractSpecialComments,new JoinClosure(2,env,globals)).forceAllSolutions();
			// The grouping symbols split the closure indices among them: the first takes
			// JoinClosure 3 and RuleClosure3 0 and 1; the second takes RuleClosure3 2 and 3 with
			// QueryClosure 0 to 2; the unnumbered one takes QueryClosure 3. All of them come after
			// the blank-lines variables that the RuleClosure3 rules bind.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations1,new JoinClosure(3,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations1,new RuleClosure3(0,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations1,new RuleClosure3(1,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations2,new RuleClosure3(2,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations2,new RuleClosure3(3,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations2,new QueryClosure(0,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations2,new QueryClosure(1,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations2,new QueryClosure(2,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.GroupHeaderFooterCommentsInDeclarations,new QueryClosure(3,env,globals)).forceAllSolutions();
			// LogicClosure is the Generated class named in the alias at the top. Indices 0 to 2 go
			// to process-segment and index 3 goes to process-declarations, the last definitions
			// made.
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ProcessSegment,new LogicClosure(0,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ProcessSegment,new LogicClosure(1,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ProcessSegment,new LogicClosure(2,env,globals)).forceAllSolutions();
			env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols.ProcessDeclarations,new LogicClosure(3,env,globals)).forceAllSolutions();
			// Returns 1 whenever the method reaches its end; none of the forced results above is
			// inspected.
			return 1;
		}

		/// <summary>
		/// Calls forceAllSolutions on the empty list forty times in a row and then returns that
		/// same list, so the caller always gets Compound.nil.
		/// </summary>
		public Flowable CreateEmptyFlow(Environment env, Globals globals) {
			for (int i = 0; i < 40; i++) {
				Compound.nil.forceAllSolutions();
			}
			return Compound.nil;
		}
	}
}
