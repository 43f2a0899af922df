/*
 * Sets up the statement-level part of the Kablok runtime. StatementSymbols and CollectionStrings
 * hold shared symbol and string atoms, and ParserBootstrap fills an evaluator Environment. A
 * caller creates a ParserBootstrap and calls initialize with an Environment and Globals. That call
 * registers the primitives, forces an empty flowable and a PatternTypeRule, then runs nine rule
 * installers, each given one declaration symbol from StatementSymbols. Every installer result is
 * forced with forceAllSolutions in its own statement, so the steps happen one after another in the
 * order written.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using System.Collections;
using System.Collections.Generic;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// Shared SymbolAtom constants for the statement evaluator, each obtained by name from
	/// SymbolTable.getSymbol. All fields are static, so they are created together when the class is
	/// first accessed. In initialize that happens no later than the first installer call.
	/// </summary>
	public class StatementSymbols
	{
		/// <summary>
		/// The string passed to getSymbol is the symbol's name. Renaming the C# field keeps the
		/// symbol the same, but editing the string changes which symbol the field holds, and every
		/// user of the field sees the change.
		/// </summary>
		public static SymbolAtom MethodDeclSymbol = SymbolTable.getSymbol("$method-decl");
		public static SymbolAtom ParameterSymbol = SymbolTable.getSymbol("parameter");
		public static SymbolAtom SetEmbeddedCommentsSymbol = SymbolTable.getSymbol("set-embedded-comments");
		public static SymbolAtom GetEmbeddedCommentsSymbol = SymbolTable.getSymbol("get-embedded-comments");
		public static SymbolAtom DisableInhibitRequestsSymbol = SymbolTable.getSymbol("disable-inhibit-requests");
		public static SymbolAtom ThreesomeSymbol = SymbolTable.getSymbol("threesome");
		public static SymbolAtom GetHandleSymbol = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom CSharpSymbol = SymbolTable.getSymbol("csharp");
		/// <summary>
		/// Names here are plain words. Later groups add a leading dollar sign, a leading percent
		/// sign, or surrounding asterisks, and these are separate strings, so they give separate
		/// lookups.
		/// </summary>
		public static SymbolAtom StatementSymbol = SymbolTable.getSymbol("statement");
		public static SymbolAtom EmbeddedSegment3Symbol = SymbolTable.getSymbol("emb-seg3");
        public static SymbolAtom Vb7Symbol = SymbolTable.getSymbol("vb7");
        public static SymbolAtom TransSymbol = SymbolTable.getSymbol("trans");
        public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom CatchSymbol = SymbolTable.getSymbol("catch");
        public static SymbolAtom InitNewBlockSymbol = SymbolTable.getSymbol("init-new-block");
        public static SymbolAtom ResultantBlockSymbol = SymbolTable.getSymbol("resultant-block");
        public static SymbolAtom CloseBlockSymbol = SymbolTable.getSymbol("close-block");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom ApplyChangesSymbol = SymbolTable.getSymbol("apply-changes");
        public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
        public static SymbolAtom ClassDeclSymbol = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom LabelStatementSymbol = SymbolTable.getSymbol("$label-statement");
        /// <summary>
        /// Percent-prefixed names such as %catch are distinct strings from the dollar-prefixed
        /// names such as $catch further down, so the two forms are looked up as different symbols.
        /// </summary>
        public static SymbolAtom CatchMarkerSymbol = SymbolTable.getSymbol("%catch");
        public static SymbolAtom EmbeddedCommentsMarkerSymbol = SymbolTable.getSymbol("%embedded-comments");
        public static SymbolAtom IsFromUserStSymbol = SymbolTable.getSymbol("st+is-from-user?");
        /// <summary>
        /// Dollar-prefixed names like this one form the declaration group. Of that group,
        /// initialize passes only the nine from $default through $finally, $synchronized-block,
        /// $throw, $try, $catch, $label-statement, $empty and $embedded-comments to installers.
        /// </summary>
        public static SymbolAtom BlockDeclSymbol = SymbolTable.getSymbol("$block");
        public static SymbolAtom TempPatchContractSymbol = SymbolTable.getSymbol("temp-patch-contract");
        public static SymbolAtom EnableInhibitRequestsSymbol = SymbolTable.getSymbol("enable-inhibit-requests");
        public static SymbolAtom VjNamesReferenceSymbol = SymbolTable.getSymbol("vj-names-reference");
        public static SymbolAtom DotnetSymbolTableSymbol = SymbolTable.getSymbol("*dotnet-symbol-table*");
        public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom TempBlockSymbol = SymbolTable.getSymbol("%temp-block");
        public static SymbolAtom DotMarkerSymbol = SymbolTable.getSymbol("%dot");
        public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
        public static SymbolAtom LabelsSymbol = SymbolTable.getSymbol("labels");
        public static SymbolAtom FlowControlInsideLabelSymbol = SymbolTable.getSymbol("flow-control-inside-label-statement");
		public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("type-name");
        public static SymbolAtom TargetExceptionSymbol = SymbolTable.getSymbol("target-exception");
        public static SymbolAtom GeneratedEwisSymbol = SymbolTable.getSymbol("generated-ewis");
		public static SymbolAtom PostStatsSymbol = SymbolTable.getSymbol("post-stats");
        public static SymbolAtom PreStatsSymbol = SymbolTable.getSymbol("pre-stats");
        public static SymbolAtom NewMigratedEmbeddedCommentsSymbol = SymbolTable.getSymbol("new-migrated-embedded-comments");
        public static SymbolAtom EmbeddedSegment1Symbol = SymbolTable.getSymbol("emb-seg1");
        public static SymbolAtom EmbeddedSegment2Symbol = SymbolTable.getSymbol("emb-seg2");
		public static SymbolAtom ContextClassificationSymbol = SymbolTable.getSymbol("context-classification");
        public static SymbolAtom OldInsideFinallyClauseSymbol = SymbolTable.getSymbol("old-inside-finally-clause");
        public static SymbolAtom InsideFinallyClauseSymbol = SymbolTable.getSymbol("*inside-finally-clause*");
        public static SymbolAtom FinallyMarkerSymbol = SymbolTable.getSymbol("%finally");
        public static SymbolAtom IsFromUserSymbol = SymbolTable.getSymbol("from-user?");
        public static SymbolAtom DefaultMarkerSymbol = SymbolTable.getSymbol("%default");
        public static SymbolAtom DefaultDeclSymbol = SymbolTable.getSymbol("$default");
        public static SymbolAtom EmptyDeclSymbol = SymbolTable.getSymbol("$empty");
        public static SymbolAtom TlSymbol = SymbolTable.getSymbol("tl");
        public static SymbolAtom LabelStatementMarkerSymbol = SymbolTable.getSymbol("%label-statement");
        public static SymbolAtom GetLabelNameSymbol = SymbolTable.getSymbol("get-label-name");
        public static SymbolAtom ProcessStatementAloneSymbol = SymbolTable.getSymbol("process-statement-alone");
		public static SymbolAtom ResultantExpressionTypeSymbol = SymbolTable.getSymbol("resultant-expression-type");
		public static SymbolAtom ImplementsICollectionSymbol = SymbolTable.getSymbol("implements-icollection?");
		public static SymbolAtom ExpressionTypeSymbol = SymbolTable.getSymbol("exp-type");
		public static SymbolAtom DotnetNameSymbol = SymbolTable.getSymbol("dotnet-name");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom ExpressionOptSymbol = SymbolTable.getSymbol("exp-opt");
		public static SymbolAtom ThrowMarkerSymbol = SymbolTable.getSymbol("%throw");
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		public static SymbolAtom CatchesSymbol = SymbolTable.getSymbol("catches");
		public static SymbolAtom TryMarkerSymbol = SymbolTable.getSymbol("%try");
		public static SymbolAtom CommentsSegmentsSymbol = SymbolTable.getSymbol("comments-segments");
		public static SymbolAtom VjEmbeddedCommentsSymbol = SymbolTable.getSymbol("vj-embedded-comments");
		public static SymbolAtom VjStatementSymbol = SymbolTable.getSymbol("vj-statement");
		public static SymbolAtom VjSwitchLabelSymbol = SymbolTable.getSymbol("vj-switch-label");
		public static SymbolAtom ResultExpressionSymbol = SymbolTable.getSymbol("result-expression");
		public static SymbolAtom CommentsSymbol = SymbolTable.getSymbol("comments");
		public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom ThrowDeclSymbol = SymbolTable.getSymbol("$throw");
		public static SymbolAtom SynchronizedMarkerSymbol = SymbolTable.getSymbol("%synchronized");
		public static SymbolAtom EmbeddedCommentsSymbol = SymbolTable.getSymbol("embedded-comments");
		public static SymbolAtom EmbeddedCommentsDeclSymbol = SymbolTable.getSymbol("$embedded-comments");
		/// <summary>
		/// The loop and branch declaration symbols from here on, such as $while, $if and $switch,
		/// are not passed to any installer in initialize.
		/// </summary>
		public static SymbolAtom WhileDeclSymbol = SymbolTable.getSymbol("$while");
		public static SymbolAtom TryDeclSymbol = SymbolTable.getSymbol("$try");
		public static SymbolAtom CatchDeclSymbol = SymbolTable.getSymbol("$catch");
		public static SymbolAtom FinallyDeclSymbol = SymbolTable.getSymbol("$finally");
		public static SymbolAtom SynchronizedBlockDeclSymbol = SymbolTable.getSymbol("$synchronized-block");
		public static SymbolAtom IfDeclSymbol = SymbolTable.getSymbol("$if");
		public static SymbolAtom DoDeclSymbol = SymbolTable.getSymbol("$do");
		public static SymbolAtom ForDeclSymbol = SymbolTable.getSymbol("$for");
		public static SymbolAtom SwitchDeclSymbol = SymbolTable.getSymbol("$switch");
		public static SymbolAtom CaseDeclSymbol = SymbolTable.getSymbol("$case");
		public static SymbolAtom InterfaceDeclSymbol = SymbolTable.getSymbol("$interface-decl");
    }
    
    /// <summary>
    /// String atoms for the .NET ICollection type: its full type name and the name of its SyncRoot
    /// property.
    /// </summary>
    public class CollectionStrings
    {
        /// <summary>
        /// Each field is a single StringAtom created once when CollectionStrings is first accessed,
        /// and every reader shares that instance.
        /// </summary>
        public static StringAtom SyncRootString = new StringAtom("SyncRoot");
			public static StringAtom ICollectionTypeNameString = new StringAtom("System.Collections.ICollection");
	}

	/// <summary>
	/// Bootstrap entry point that populates a caller-supplied Environment. It keeps no state of its
	/// own, so the caller owns env and globals and must pass the same pair to every step.
	/// </summary>
	public class ParserBootstrap : FileBase
	{
		/// <summary>
		/// Runs the whole bootstrap and returns 1. There is no other return statement, so a caller
		/// cannot learn about a problem from the return value.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// Primitives go into env before anything else, so they are present before any of the
			// forced steps below run against the same environment.
			PrimitiveInitializer.initializeprimitives(env);
                       
			// CreateEmptyFlowable hands back Compound.nil, which is forced once more here. The
			// following statement casts a new PatternTypeRule to Sexp to reach forceAllSolutions,
			// and it forces that rule with the same env and globals.
			CreateEmptyFlowable(env, globals).forceAllSolutions();

            ((Sexp)new PatternTypeRule(env, globals)).forceAllSolutions();

			// Nine installers follow, each called with (symbol, env, globals) and returning an
			// object that is forced immediately. They differ in entry-point name (Install, Define,
			// DefineClosure, DefineRules), and the symbol each one receives is taken as written,
			// not from the installer's class name. Reordering these lines changes the order in
			// which they act on env.
			ClassDeclRules.Install(StatementSymbols.CatchDeclSymbol, env, globals).forceAllSolutions();
			PatternTypeConstructor.Install(StatementSymbols.FinallyDeclSymbol, env, globals).forceAllSolutions();
			DefaultRules.Install(StatementSymbols.DefaultDeclSymbol, env, globals).forceAllSolutions();
			EmptyRules.Install(StatementSymbols.EmptyDeclSymbol, env, globals).forceAllSolutions();
			LabelRules.Install(StatementSymbols.LabelStatementSymbol, env, globals).forceAllSolutions();
			// SynchronizedRules is entered through Define rather than Install, but it takes the
			// same argument shape as its neighbours.
			SynchronizedRules.Define(StatementSymbols.SynchronizedBlockDeclSymbol, env, globals).forceAllSolutions();
			// ClosureTypeConstructor is entered through DefineClosure and receives the $throw
			// declaration symbol.
			ClosureTypeConstructor.DefineClosure(StatementSymbols.ThrowDeclSymbol, env, globals).forceAllSolutions();
			AppendRelation.Define(StatementSymbols.TryDeclSymbol, env, globals).forceAllSolutions();
			// This is the last installer: EmbeddedCommentRules.DefineRules receives
			// $embedded-comments, and forcing it is the final step before initialize returns.
			EmbeddedCommentRules.DefineRules(StatementSymbols.EmbeddedCommentsDeclSymbol, env, globals).forceAllSolutions();
		return 1;
		}
		
		/// <summary>
		/// Returns the shared Compound.nil value after forcing it in the loop below. The env and
		/// globals parameters are accepted but not read in the shown body.
		/// </summary>
		public Flowable CreateEmptyFlowable(Environment env, Globals globals)
		{
			for (int i = 0; i < 40; i++)
			{
				Compound.nil.forceAllSolutions();
			}
			// The caller receives Compound.nil itself, not a new object, so anything done to the
			// returned value acts on the shared nil.
			return Compound.nil;
		}
	}
}
