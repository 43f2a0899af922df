/*
 * Sets up, in an evaluator environment, the special form that matches a class-declaration
 * expression, along with the per-class variables and closures used while that class is translated.
 * Register declares the type and binds the functor to a new instance, and that instance also binds
 * itself under its type symbol. match checks the head against the modifiers functor and binds the
 * modifiers segment. It then flatmaps each resulting frame through call label 0 into
 * BindPatternVariables, which binds name, extends, implements, body and the leftover tail.
 * execbody runs DefineCoreRules, DefineSequenceRules and DefineAppendRules, then defines further
 * per-class variables and closures, then DefineRuleTables, and binds Trans last.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.ClassDeclarationRules
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	/// <summary>
	/// A TypeConstructor whose base is built on DollarClassDeclSymbol. Each instance is stored as a
	/// value in the environment and also serves as the pattern matcher for class-declaration forms.
	/// The env and globals given at construction are kept on the instance, while execbody and match
	/// each take the environment and globals passed to them on every call.
	/// </summary>
	public class ClassDeclarationTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Defines a the instance of the construct
		/// </summary>
		/// <param name="e">current environment wherein the type constructor is defined</param>
		/// <param name="g">globals variables</param>
		public ClassDeclarationTypeConstructor ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g ):base(SymbolCatalog.DollarClassDeclSymbol)
		{
			// Keeps the construction-time environment and globals on the instance; the closures
			// that execbody creates are given execbody's own env argument instead.
			this .env = e;
			this .globals = g;
			// The type field deliberately differs from the base functor: the base constructor
			// receives DollarClassDeclSymbol, while type is VjClassDeclSymbol, the symbol Register
			// declares as a type.
			type = SymbolCatalog.VjClassDeclSymbol;
			// Every construction binds VjClassDeclSymbol to this instance in e, on top of whatever
			// name the caller binds it under, so constructing twice in the same environment
			// defines that symbol twice.
			e.defineVariable (SymbolCatalog.VjClassDeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}

		/// <summary>
		/// Defines a new special form type
		/// </summary>
		/// <param name="env">Environment in which the special form is defined</param>
		/// <param name="globals">Globals</param>
		/// <param name="functor">Atom for the functor</param>
		/// <returns>the result of the definition</returns>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// declareType runs before the instance is constructed, so VjClassDeclSymbol is already
			// declared as a type by the time the constructor defines it as a variable in the same
			// env.
			env.declareType(SymbolCatalog.VjClassDeclSymbol);
			// After this line env holds two bindings to one new object, functor and
			// VjClassDeclSymbol. The Flowable from this defineVariable is returned without
			// forceAllSolutions, unlike most definitions in this class, so forcing is left to the
			// caller.
			return env.defineVariable(functor, new ClassDeclarationTypeConstructor(env, globals));
		}
		/// <summary>
		/// Continuation entry used by match. flatmap invokes it with label 0, the state array built
		/// in match, and each frame produced by MatchFunctorHead as arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Only label 0 is handled; any other label leaves result at null and returns null.
			switch (label)
			{
			case 0
:
{;
// The casts fix the state layout: state[0] is the argument list after the head, state[1] the
// Environment, state[2] the Globals. arg is cast to Frame because the stream being flatmapped
// yields frames. Changing the array order in match would raise an InvalidCastException here.
result = ((ClassDeclarationTypeConstructor)this).BindPatternVariables((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}break;

			}
			return result;
		}

		/// <summary>
		/// Initializer's body
		/// </summary>
		/// <param name="env">Environment</param>
		/// <param name="globals">Globals</param>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The three helper groups run first, each followed by forceAllSolutions, because each
			// of them returns its final defineVariable result without forcing it.
			this.DefineCoreRules(env, globals).forceAllSolutions();
			// Header and footer comment storage and accessors are defined right after the core
			// per-class defaults.
			this.DefineSequenceRules(env, globals).forceAllSolutions();
			// DefineAppendRules calls ResolveRuleChain while building EmbeddedComments, so that
			// chain is evaluated once per execbody run, at initialisation.
			this.DefineAppendRules(env, globals).forceAllSolutions();
			// MakeHash is looked up in env and applied with an empty argument list (nil) and a
			// null second argument. Its result is the initial value of
			// PropertyMethodsUsedInDelegateNew, and the definition is forced at once.
			env.defineVariable(SymbolCatalog.PropertyMethodsUsedInDelegateNewSymbol, env.lookupVariable(SymbolCatalog.MakeHashSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Flags in this class start as Globals.FALSE, while unset object slots such as
			// EnclosingInstanceType and the Old entries start as Compound.nil. Any test of an
			// initial value must compare against the matching one of the two.
			env.defineVariable(SymbolCatalog.BNeedsBasecallSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// The argument list is built by crossing CurrentClassName's value with consFunc onto
			// nil, giving a one-element list that GetTypeHandle is applied to. For example, if
			// CurrentClassName holds Foo, GetTypeHandle receives (Foo). Because lookupVariable
			// reads it here, a binding for CurrentClassName must be visible from env before
			// execbody runs.
			env.defineVariable(SymbolCatalog.CurrentClassTypeHandleSymbol, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			env.defineVariable(SymbolCatalog.RegionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// Unlike the neighbouring lines this uses setVariable rather than defineVariable,
			// assigning FALSE to InheritsFromCallback, and the call is forced immediately.
			env.setVariable(SymbolCatalog.InheritsFromCallbackSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// AxVariables starts as Segment applied to an empty argument list; its inserter,
			// defined next, is built over the same env.
			env.defineVariable(SymbolCatalog.AxVariablesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			// The integer passed to each closure constructor, together with env and globals, tells
			// apart closures of the same class. Across this class, ListBuildAtom 0 to 3 are each
			// created once, here and in the next three setters.
			env.defineVariable(SymbolCatalog.InsertAxVariableSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ListBuildAtom(0, env, globals));
			// InnerClasses follows the same pairing: an empty segment defined first, then its
			// inserter, ListBuildAtom 1.
			env.defineVariable(SymbolCatalog.InnerClassesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			env.defineVariable(SymbolCatalog.InsertClassSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ListBuildAtom(1, env, globals));
			// EnclosingInstanceType starts as Compound.nil, not FALSE; its setter is ListBuildAtom
			// 2.
			env.defineVariable(SymbolCatalog.EnclosingInstanceTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(SymbolCatalog.SetEnclosingInstanceTypeSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ListBuildAtom(2, env, globals));
			// IsJspOrServlet starts FALSE, with ListBuildAtom 3 as its setter.
			env.defineVariable(SymbolCatalog.IsJspOrServletSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(SymbolCatalog.SetIsJspOrServletSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ListBuildAtom(3, env, globals));
			// PreProcess is PatternClosure 0; PatternClosure 1 to 3 are all bound under
			// InsertParamSymbol in DefineRuleTables.
			env.defineVariable(SymbolCatalog.PreProcessSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.PatternClosure(0, env, globals));
			// The rule tables are built only after all the per-class variables above, and they are
			// forced here because DefineRuleTables returns its last definition unforced.
			this.DefineRuleTables(env, globals).forceAllSolutions();
			// Trans, QueryClosure 0, is the last binding execbody makes, so every variable and
			// closure defined above already exists in env when it is created.
			env.defineVariable(SymbolCatalog.TransSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.QueryClosure(0, env, globals));
		}

		/// <summary>
		/// Builds three InsertParam closures, a second empty VisualInitializations segment with its
		/// appender, four ModifyConstructors closures, one SetInsideVisualClass closure and two
		/// ClassInfoSeparation closures. Every definition except the last is forced here; the last
		/// is returned for execbody to force.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleTables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// InsertParamSymbol is defined three times in a row, with PatternClosure 1, 2 and 3.
			// Each call is forced before the next, so the definitions reach env in this order, and
			// reordering these lines changes that order.
			env.defineVariable(SymbolCatalog.InsertParamSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.PatternClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.InsertParamSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.PatternClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.InsertParamSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.PatternClosure(3, env, globals)).forceAllSolutions();
			// The statements AddVisualInitializationsSymbol appends to (ConditionalClosure 0 rebuilds
			// the segment with the new ones at its end); each class starts with none.
			env.defineVariable(SymbolCatalog.VisualInitializationsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// When this runs, VisualInitializationsSymbol has been defined twice in the current
			// execbody run: once by DefineCoreRules and once just above, both times as an empty
			// segment. The appender is created after both definitions.
			env.defineVariable(SymbolCatalog.AddVisualInitializationsSymbol, new Zenletia.Evaluator.ConditionalClosure(0, env, globals)).forceAllSolutions();
			// ModifyConstructorsSymbol receives four definitions: ConditionalClosure 1, 2 and 3,
			// then QueryClosure2 0, so two closure classes share one name. Keep them together and
			// in this order.
			env.defineVariable(SymbolCatalog.ModifyConstructorsSymbol, new Zenletia.Evaluator.ConditionalClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ModifyConstructorsSymbol, new Zenletia.Evaluator.ConditionalClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ModifyConstructorsSymbol, new Zenletia.Evaluator.ConditionalClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ModifyConstructorsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.QueryClosure2(0, env, globals)).forceAllSolutions();
			// This is the only binding made for SetInsideVisualClass; the flag it names,
			// InsideVisualClass, starts FALSE in DefineCoreRules.
			env.defineVariable(SymbolCatalog.SetInsideVisualClassSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.QueryClosure2(1, env, globals)).forceAllSolutions();
			// ClassInfoSeparationSymbol gets two definitions, QueryClosure2 2 and then 3; the
			// second is returned without forcing.
			env.defineVariable(SymbolCatalog.ClassInfoSeparationSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.QueryClosure2(2, env, globals)).forceAllSolutions();
			// The Flowable returned here is forced by execbody right after the call; that
			// forceAllSolutions is the only one applied to this final definition.
			return env.defineVariable(SymbolCatalog.ClassInfoSeparationSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.QueryClosure2(3, env, globals));
		}

		/// <summary>
		/// Builds the embedded-comments state. EmbeddedComments comes from DollarEmbeddedComments
		/// applied to the chain ResolveRuleChain computes, followed by its setter and getter,
		/// SolutionCollectorAtom 2 and 3. The getter definition is returned unforced for execbody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAppendRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list for DollarEmbeddedComments is made by crossing ResolveRuleChain's
			// result with appendFunc onto nil. ResolveRuleChain inspects only the head of
			// DollarClassDeclSymbol, never a declared class, and in its last branch it can return
			// FALSE instead of a segment.
			env.defineVariable(SymbolCatalog.EmbeddedCommentsSymbol, env.lookupVariable(SymbolCatalog.DollarEmbeddedCommentsSymbol).apply(this.ResolveRuleChain(env, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// SolutionCollectorAtom 0 and 1 are the footer add and get closures in
			// DefineSequenceRules; 2 and 3 serve embedded comments here.
			env.defineVariable(SymbolCatalog.SetEmbeddedCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SolutionCollectorAtom(2, env, globals)).forceAllSolutions();
			return env.defineVariable(SymbolCatalog.GetEmbeddedCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SolutionCollectorAtom(3, env, globals));
		}

		/// <summary>
		/// Tests the head of DollarClassDeclSymbol against a fixed sequence of symbols, from
		/// MatchForm14 (While) down to MatchForm01 (LabelStatement), then MatchAnyForm. The first
		/// matcher that does not return the empty stream wins. Segment is then applied to a list of
		/// empty segments: three for Catch, If and Do; two for While, Finally, SynchronizedBlock,
		/// For and Switch; one for Try, DollarClassDecl, InterfaceDecl, MethodDecl and
		/// LabelStatement. Case and any other head give a bare empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead is read from the symbol object itself, not from an argument, so every call
			// inspects the same expression.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = SymbolCatalog.DollarClassDeclSymbol.getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = null;
			// Each matcher starts from PairFrame.nil and returns it unchanged on success, so the
			// frame adjoined below adds no bindings from the match.
			if ((r1 = MatchForm14(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The reassignment of env stays local to this method; it only affects the Segment
				// lookups in the return expression that follows.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// While gives Segment applied to a two-element list. Each element is an empty
				// segment (Segment applied to nil), built by consing one onto the other, which is
				// itself consed onto nil.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm13(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Try gives a one-element list holding a single empty segment.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm12(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Catch gives three nested-by-cons empty segments, the deepest of the chains here.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm11(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Finally gives two empty segments, the same shape as While.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm10(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// SynchronizedBlock gives two empty segments.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm09(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// If gives three empty segments, the same shape as Catch.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm08(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Do gives three empty segments.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm07(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// For gives two empty segments.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm06(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Switch gives two empty segments.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchForm05(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Case is the only named form that yields a bare empty segment, Segment applied to
				// nil, with no nested segments.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = this.MatchForm04(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// Reached when the head is DollarClassDeclSymbol itself, or a typed expression
				// over it; it gives one empty segment.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = this.MatchForm03(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// InterfaceDecl gives one empty segment.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = this.MatchForm02(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// MethodDecl gives one empty segment.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = this.MatchForm01(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				// LabelStatement gives one empty segment.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			if ((r1 = MatchAnyForm(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// MatchAnyForm returns the frame it receives, so this branch is taken whenever
				// PairFrame.nil is not theEmptyStream; the FALSE return after it is reached only
				// otherwise. A head matching none of the listed symbols therefore gets the same
				// bare empty segment as Case.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r1.getHead());
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: it accepts any expression and ignores expr, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// MatchForm01 to MatchForm14 share one shape. expr matches when it equals the matcher's
		/// symbol, or when it is a typed expression whose inner expression equals that symbol. On a
		/// match the incoming frame is returned untouched; otherwise the empty stream is returned.
		/// env and globals are unused.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm01(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The two ifs nest without braces, so the empty stream is returned only when both
			// tests fail. A typed expression wrapping LabelStatementSymbol matches through the
			// second test even if equalp rejects it.
			if (!expr.equalp(SymbolCatalog.LabelStatementSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.LabelStatementSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Success adds no bindings and returns cframe as the single result.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm02(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.MethodDeclSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.MethodDeclSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm03(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.InterfaceDeclSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.InterfaceDeclSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// DollarClassDeclSymbol is also the functor this type constructor was built on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm04(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.DollarClassDeclSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.DollarClassDeclSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Case matches here; ResolveRuleChain maps it to a bare empty segment, unlike the other
		/// named forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm05(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.CaseSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.CaseSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm06(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.SwitchSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.SwitchSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm07(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.ForSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.ForSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm08(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.DoSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.DoSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm09(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.IfSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.IfSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.SynchronizedBlockSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.SynchronizedBlockSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.FinallySymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.FinallySymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.CatchSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.CatchSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.TrySymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.TrySymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.WhileSymbol))
			if (! (expr.typedExpressionp() && expr.getExpression().equalp(SymbolCatalog.WhileSymbol)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Header and footer comment lists both start as empty segments, each with add and get
		/// closures: ClauseClosure 2 and 3 for the header, SolutionCollectorAtom 0 and 1 for the
		/// footer. GetFooterComments is returned unforced for execbody to force.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequenceRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Storage is defined before its accessors, following the order used throughout this
			// class.
			env.defineVariable(SymbolCatalog.HeaderCommentsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.AddHeaderCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ClauseClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.GetHeaderCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ClauseClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.FooterCommentsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// The footer accessors come from a different closure class than the header accessors,
			// although both storages are built the same way.
			env.defineVariable(SymbolCatalog.AddFooterCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SolutionCollectorAtom(0, env, globals)).forceAllSolutions();
			return env.defineVariable(SymbolCatalog.GetFooterCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SolutionCollectorAtom(1, env, globals));
		}

		/// <summary>
		/// Sets the defaults for the class being translated: lists as empty segments, flags as
		/// Globals.FALSE, and the Old slots as Compound.nil. It also creates GoalClosure 0 to 3 as
		/// setters and ClauseClosure 0 and 1 for SetEnvironment and RestoreEnvironment. It runs
		/// first in execbody, so these names exist before anything later is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCoreRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ConstructorParams starts as Segment applied to an empty argument list.
			env.defineVariable(SymbolCatalog.ConstructorParamsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// IsAppletClass starts FALSE. Its neighbours are AppletHasGetParameterMethod, whose
			// setter is GoalClosure 0, and AppletParametersNames, which starts as an empty
			// segment.
			env.defineVariable(SymbolCatalog.IsAppletClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.AppletHasGetParameterMethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.SetAppletHasGetParameterMethodSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.GoalClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.AppletParametersNamesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// IsStaticClass, IsStaticMethod, IsLocalClass and IsAnonymousClass all begin FALSE; of
			// these, only IsAnonymousClass gets a setter in this method, GoalClosure 1.
			env.defineVariable(SymbolCatalog.IsStaticClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.IsStaticMethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.IsLocalClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.IsAnonymousClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.SetAnonymousClassSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.GoalClosure(1, env, globals)).forceAllSolutions();
			// First definition of VisualInitializations in an execbody run; DefineRuleTables
			// defines it again later, also as an empty segment.
			env.defineVariable(SymbolCatalog.VisualInitializationsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.InsideVisualClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// ClassInfo and the four Ci lists (method decls, property info decls, other decls,
			// comments) all start as empty segments.
			env.defineVariable(SymbolCatalog.ClassInfoSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.CiMethodDeclsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.CiPropertyInfoDeclsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.CiOtherDeclsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.CiCommentsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// ClassExtraDeclarations pairs with SetClassExtraDeclarations (GoalClosure 2), and
			// ClassExtraMethods with AddClassExtraMethod (GoalClosure 3).
			env.defineVariable(SymbolCatalog.ClassExtraDeclarationsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.SetClassExtraDeclarationsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.GoalClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ClassExtraMethodsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.AddClassExtraMethodSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.GoalClosure(3, env, globals)).forceAllSolutions();
			// UserControlClass and IsAbstractClass start FALSE.
			env.defineVariable(SymbolCatalog.UserControlClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.IsAbstractClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// Eleven Old slots, from OldClass through OldMigratedClassName, start as Compound.nil
			// rather than FALSE, so a check for whether one holds a value must compare with nil.
			env.defineVariable(SymbolCatalog.OldClassSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldClassRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldSectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldInsideFunctionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldClassNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldPropertyDeclarationsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldEventDeclarationsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldStaticBlocksSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldInstanceBlocksSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldInsideInterfaceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolCatalog.OldMigratedClassNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// SetEnvironment and RestoreEnvironment are ClauseClosure 0 and 1, created over the
			// same env right after the Old slots. The RestoreEnvironment definition is returned
			// unforced.
			env.defineVariable(SymbolCatalog.SetEnvironmentSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ClauseClosure(0, env, globals)).forceAllSolutions();
			return env.defineVariable(SymbolCatalog.RestoreEnvironmentSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.ClauseClosure(1, env, globals));
		}

		/// <summary>
		/// Splits a non-empty class-declaration form into its head and argument list. The head goes
		/// to MatchFunctorHead, which yields frames, and flatmap hands each frame to call with
		/// label 0, which runs BindPatternVariables on the arguments. An empty form (nil) gives the
		/// empty stream without inspecting anything.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame; every binding comes from the helpers below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			// The state array must stay ordered as {exp.cdr, env, globals}, the order call casts
			// it in. Example: if the head passes the modifiers check and carries arguments a and
			// b, and the rest of the form is N E I B, the frame binds Modifiers to a segment over
			// (a b). The continuation then adds Name N, Extends E, Implements I, ClassBody B, and
			// Ppname as an empty segment.
			return MatchFunctorHead(exp.car, f, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first four arguments by position to Name, Extends, Implements and ClassBody,
		/// and everything after them to Ppname. With fewer than four arguments the match fails with
		/// the empty stream. More than four are accepted, and the extra ones go into the Ppname
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each of the four steps tests for nil before reading car, so a short list stops at
			// the first missing position. Example: (N E I) binds Name, Extends and Implements,
			// then returns the empty stream at the ClassBody step, and the partial frame is not
			// returned.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			{
				// The result of addBinding is reassigned to cframe, and every later step builds on
				// that returned frame.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Second position: Extends.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExtendsSymbol, exp.car));
				exp = exp.cdr;
			}
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Third position: Implements.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ImplementsSymbol, exp.car));
				exp = exp.cdr;
			}
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Fourth position: ClassBody; this is the last required argument.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassBodySymbol, exp.car));
				exp = exp.cdr;
			}
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Reached only with at least four arguments, and whatever remains, possibly nil,
			// becomes Ppname. Example: (N E I B x y) leaves (x y); (N E I B) leaves nil, so Ppname
			// holds an empty segment.
			return this.BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds the remaining list as a SegmentAtom under Ppname and returns the frame itself as
		/// the single result; this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PpnameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp against
		/// DoubleDollarModifiersSymbol and returns a non-null value. That value is treated as a
		/// Compound, and its cdr (the head's arguments) goes to MatchArguments. A null result gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's result, so the cast and cdr below work on what
			// the checker returned, not necessarily on the head that was passed in.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleDollarModifiersSymbol)) != null)
			return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the head's whole argument list on as one unit; no argument is matched on its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed twice, as both the list and the segment start.
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Modifiers to a SegmentAtom over the head's entire argument list and returns the
		/// frame. An empty argument list still succeeds, with an empty Modifiers segment. Because
		/// the frame is the only result, match's flatmap runs the continuation exactly once for a
		/// head that passes the check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModifiersSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

	}
}
