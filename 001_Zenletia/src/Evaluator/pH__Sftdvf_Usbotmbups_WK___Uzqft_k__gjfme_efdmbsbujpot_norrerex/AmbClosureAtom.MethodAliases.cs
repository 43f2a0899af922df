using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	/// <summary>
	/// Names under which the other pieces call AmbClosureAtom's methods; the first group points
	/// at the pieces' own methods, the rest answer in the plainest form of their siblings.
	/// </summary>
	public partial class AmbClosureAtom : ClosureAtom
	{
		// Closure 0 (set-modifiers) and closure 1 (set-field-decls): stage the arguments, then
		// publish them.
		public Flowable m11106(Compound exp, Environment env, Globals globals) => Apply(exp, env, globals);
		public Flowable z111103(Environment env, Globals globals) => CopyRestToEnvironment(env, globals);
		public Flowable z111113(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => ExtendFrameWithArgs(exp, iseg, cframe, env, globals);
		public Flowable z111109(Environment env, Globals globals) => CopyArgsToEnvironment(env, globals);

		// Closures 9 and 8, the name formatters of the two declaration warnings; closure 13,
		// mapped over the field declarations.
		public Flowable m11556(Compound exp, Environment env, Globals globals) => BindFieldArgumentA(exp, env, globals);
		public Flowable m11554(Environment env, Globals globals) => FormatFieldNameA(env, globals);
		public Flowable m11550(Compound exp, Environment env, Globals globals) => BindFieldArgumentB(exp, env, globals);
		public Flowable m11548(Environment env, Globals globals) => FormatFieldNameB(env, globals);
		public Flowable BuildSingletonFrame(Compound exp, Environment env, Globals globals) => MatchFieldDeclOperands(exp, env, globals);
		public Flowable BuildPairList(Environment env, Globals globals) => BuildFieldDecl(env, globals);

		// The alternatives for one modifier of the list: the access and array modifier forms.
		public Flowable m11244(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchProtectedPattern(exp, cframe, env, globals);
		public Flowable m11246(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchArrayModifierPattern(exp, cframe, env, globals);
		public Flowable m11248(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchPrivatePattern(exp, cframe, env, globals);
		public Flowable m11250(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchPublicPattern(exp, cframe, env, globals);
		public Flowable m11252(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchDefaultAccessPattern(exp, cframe, env, globals);

		// Test 758: whether NewModifiers holds an access modifier.
		public Flowable TestAccessModifier(Environment env, Globals globals) => EvaluateNewModifiers(env, globals);
		// The argument of the (new X) initializer.
		public Flowable EvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchCheckedExpression(exp, cframe, env, globals);

		// Terminal reduction of continuation 72.
		public Flowable ReduceCondition4(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			return arg;
		}

		// Closure 5 is created nowhere: a one-argument binder that gives the argument back.
		public Flowable m11196(Compound exp, Environment env, Globals globals) => BindFieldArgumentA(exp, env, globals);
		// Closure 12, mapped by closure 4 over the groups that group-decls makes, each the segment
		// [shadows? dimensions decl...] (GoalClosure's RecordTrueBranch/RecordFalseBranch); its
		// body, RunAppendQuery, reads shadows?, dimensions and decls.
		public Flowable MatchSingleSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car is SegmentAtom))
				return KStream.theEmptyStream;
			Compound group = ((SegmentAtom)exp.car).segmentValue();
			if (group == Compound.nil || group.cdr == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ShadowsPredicateSymbol, group.car));
			cframe = cframe.addBinding(new Binding(SymbolRegistry.DimensionsSymbol, group.cdr.car));
			return cframe.addBinding(new Binding(SymbolRegistry.DeclsSymbol, new SegmentAtom(group.cdr.cdr, Compound.nil)));
		}
		public Flowable m11192(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.XSymbol);
		}

		// Closure 4, trans of a declaration that closure 3 does not split: the body the ifmethod
		// labels and the methods no other piece calls point to. The modifiers, declarations and
		// type are copied to the names those methods read and set (new-modifiers,
		// new-field-decls, basic-type, type-dims); EvaluateTypeOperands splits an array type,
		// and new-field-decls are the declarations through closure 13, which adds the type's
		// dimensions to each (type-dims has no other reader);
		// the static scope is saved in old-static-scope while RunSecondaryRule's answer holds;
		// labels 759-764 put the default access in front when no access modifier is given
		// outside a function (the module's (not *inside-function*) test) and interface;
		// ResolveQueryGoal applies the static/final rules, each of its clauses setting only the
		// flag it is about (a static declaration *has-static-modifier*, one without static
		// *has-final-modifier* from *inside-function*), so the three flags start FALSE for each
		// declaration, as TranslateFieldDeclaration reads them as facts of the declaration it
		// translates (ClearFinalAndLogDeclarations resets *has-final-modifier* for the same
		// reason); closure 12 builds each group of
		// group-decls. Not placed, for want of their place in the order: EvaluateRuleQuery,
		// EvaluateLookup, EvaluateAndSetVariable and the final-modifier warnings of
		// AmbClosureAtom.RemoveFinalModifier.cs; labels 809/810, whose test is nowhere, give temp either way.
		public Flowable DefineAndApplyFrames(Environment env, Globals globals)
		{
			InternalFunction cons = (InternalFunction)Compound.consFunc;
			env.defineVariable(SymbolRegistry.NewModifiersSymbol, env.lookupVariable(SymbolRegistry.ModifiersSymbol)).forceAllSolutions();
			env.defineVariable(SymbolRegistry.BasicTypeSymbol, env.lookupVariable(SymbolRegistry.TypeSymbol)).forceAllSolutions();
			env.defineVariable(SymbolRegistry.TypeDimsSymbol, JavaTypeNames.Zero).forceAllSolutions();
			EvaluateTypeOperands(env, globals).forceAllSolutions();
			env.defineVariable(SymbolRegistry.NewFieldDeclsSymbol, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new AmbClosureAtom(13, env, globals).cross(cons, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(cons, Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolRegistry.OldStaticScopeSymbol, env.lookupVariable(SymbolRegistry.InsideStaticScopeSymbol)).forceAllSolutions();
			env.setVariable(SymbolRegistry.InsideStaticScopeSymbol, RunSecondaryRule(env, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.HasStaticModifierSymbol, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolRegistry.HasFinalModifierSymbol, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolRegistry.HasStaticFinalModifierSymbol, Globals.FALSE).forceAllSolutions();
			env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap(new ifinternalfunction(760, 759, this, env, globals)).flatmap(new ifinternalfunction(762, 761, this, env, globals)).flatmap(new ifinternalfunction(764, 763, this, env, globals)).forceAllSolutions();
			ResolveQueryGoal(env, globals).forceAllSolutions();
			env.defineVariable(SymbolRegistry.TempSymbol, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new AmbClosureAtom(12, env, globals).cross(cons, env.lookupVariable(SymbolRegistry.GroupDeclsSymbol).apply(env.lookupVariable(SymbolRegistry.NewFieldDeclsSymbol).cross(cons, Compound.nil), null, globals).cross(cons, Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.InsideStaticScopeSymbol, env.lookupVariable(SymbolRegistry.OldStaticScopeSymbol)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.TempSymbol);
		}
		// Bodies and tests whose rules are not known, answering like their sibling labels.
		public Flowable InitializeBuiltins(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.TempSymbol);
		}
		public Flowable EvaluateFirstAlternative(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable EvaluateSecondAlternative(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		// Second clause of EvalQuery: fails so the next clause is tried.
		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAlternative(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		// Continuations 38, 39, 61 to 64, 68 and 69, which nothing creates: a tail must be
		// empty, a resumed split offers nothing more.
		public Flowable m11532(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable z111517(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) => EndOfList(exp, cframe);
		public Flowable ContinueMatching(Compound exp, Frame cframe, Environment env, Globals globals) => EndOfList(exp, cframe);
		Flowable EndOfList(Compound exp, Frame cframe)
		{
			return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
		}
	}
}
