/*
 * Translates one method declaration by running a fixed sequence of rule-language calls against the
 * shared environment `env`. Each step looks a function up by symbol, applies it to an argument
 * list built by chaining `cross` with `consFunc` down to `nil`, and ends in `forceAllSolutions` so
 * its effects land before the next step reads `env`. Steps pass data through named bindings such
 * as `FunRef`, `MetHandle`, `Modifiers` and `MarkedResult`, not through C# locals. Environment,
 * conflict and local scopes are opened near the start and closed just before `MarkedResult` is
 * returned.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;

	public partial class RuleClosure3 : ClosureAtom {
		/// <summary>
		/// Every `apply`, every `RuleClosure3` instance and every `ifinternalfunction` continuation
		/// gets the same `env` and `globals`, so all steps share one set of bindings. Each
		/// `defineVariable` creates a name that later steps look up. Each `setVariable` replaces an
		/// existing binding, and any later read of that name sees the replacement. Moving a
		/// statement above one that defines or sets a name it reads changes what it sees.
		/// </summary>
		public Flowable TranslateMethodDeclaration(Environment env, Globals globals) {
			// Sends `RsUpdateStatus` a two-element list: `IdsUpgradingMsg`, and the `StringAppend`
			// of `CurrentClassName`, `Dot` and `NameSymbol`. For class `Foo` and method `bar`, the
			// appended parts are `Foo`, the dot atom and `bar`.
			env.lookupVariable(TranslationSymbols.RsUpdateStatus).apply(env.lookupVariable(TranslationSymbols.IdsUpgradingMsg).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, ((Sexp)SharedAtoms.Dot).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.ResultantType, env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConstructorKeyword).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1150, 1149, this, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.HasAbstractModifier, env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.AbstractKeyword).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// Pairs with `RestoreEnvironment` at the end of the method. Both are called with an
			// empty argument list.
			env.lookupVariable(TranslationSymbols.SetEnvironment).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			// Pairs with `CloseConflictScope` near the end. `HasConflicts` is queried while this
			// scope is still open.
			env.lookupVariable(TranslationSymbols.AddConflictScope).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			// Tests `CurrentClass` with `IsNullSymbol`. The result flows through three chained
			// continuations in order, each receiving the previous one's output.
			env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.CurrentClass).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1166, 1165, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1168, 1167, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1170, 1169, this, env, globals)).forceAllSolutions();
			// Reassigns `InterfaceName` rather than defining it, so an existing binding is
			// overwritten. `GetMethodHandle` is applied to the list (`NameSymbol` `Params`), and
			// that handle is then passed to `GetInterfaz`.
			env.setVariable(TranslationSymbols.InterfaceName, env.lookupVariable(TranslationSymbols.GetInterfaz).apply(env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// Receives the constant `InterfaceNameMessage` and the `InterfaceName` value set just
			// above. It must stay after that assignment.
			env.lookupVariable(TranslationSymbols.Wd).apply(((Sexp)SharedAtoms.InterfaceNameMessage).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.InterfaceName).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.FunRef, env.lookupVariable(TranslationSymbols.IdKeyword).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// Calls `SetContextClassification` on the `FunRef` defined just above, passing
			// `MethodName` as its single argument.
			MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.SetContextClassification, (Compound)Compound.nil), env.lookupVariable(TranslationSymbols.FunRef)).apply(env.lookupVariable(TranslationSymbols.MethodName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Compares the `GetCompleteName` of `FunRef` with the constant
			// `ComponentInitFormName`. The equality result drives the continuation that follows.
			env.lookupVariable(TranslationSymbols.EqualPredicate).apply(MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.GetCompleteName, (Compound)Compound.nil), env.lookupVariable(TranslationSymbols.FunRef)).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)SharedAtoms.ComponentInitFormName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1172, 1171, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.NewAccessModifier, env.lookupVariable(TranslationSymbols.GetHash).apply(env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, ((Sexp)SharedAtoms.Dot).cross(Compound.consFunc, MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(TranslationSymbols.CurrentMethod)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MapSegment).apply(((Sexp)new RuleClosure3(2, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MethodModifiersTable).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.WrapperTypes, env.lookupVariable(TranslationSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.CompleteParamNames, env.lookupVariable(TranslationSymbols.MapSegment).apply(((Sexp)new RuleClosure3(3, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.MetHandle, env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConstructorKeyword).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1174, 1173, this, env, globals)))).forceAllSolutions();
			// Compares the `MetHandle` defined above with the `Zero` atom. That result is passed
			// through two chained continuations.
			env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.MetHandle).cross(Compound.consFunc, ((Sexp)SharedAtoms.Zero).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1176, 1175, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1178, 1177, this, env, globals)).forceAllSolutions();
			// Runs its continuation on the `IsNullSymbol` test of `NewAccessModifier`, so it
			// depends on the binding defined a few statements earlier.
			env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.NewAccessModifier).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1190, 1189, this, env, globals)).forceAllSolutions();
			// Tests whether `Modifiers` includes the native keyword while `Modifiers` still holds
			// its incoming value. The next statement replaces that binding.
			env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.NativeKeyword).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1192, 1191, this, env, globals)).forceAllSolutions();
			// Repeats the native-keyword test and stores the output of two chained continuations
			// back into `Modifiers`. The `OverridedModifier` test that follows, and anything later
			// that reads `Modifiers`, sees this new value, not the original list.
			env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.NativeKeyword).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1196, 1195, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1198, 1197, this, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.OverridedModifier, env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.OverridesKeyword).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1202, 1201, this, env, globals)))).forceAllSolutions();
			// Runs only after `Modifiers`, `OverridedModifier` and the other bindings above are in
			// place. Its flow is forced before `AssertFact` runs.
			EvaluateAlternatives(env, globals).forceAllSolutions();
			// The output of `AssertFact` is fed to one continuation, which is forced completely
			// before the local scope opens.
			AssertFact(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1204, 1203, this, env, globals)).forceAllSolutions();
			// Opens the local scope after the conflict scope. It is closed after the conflict
			// scope at the end of the method.
			env.lookupVariable(TranslationSymbols.AddLocalScope).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.CompleteMapName, env.lookupVariable(TranslationSymbols.GetCompleteNameSt).apply(env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.TheMapFunc, DefineAssertion(env, globals))).forceAllSolutions();
			// Runs its continuation on the null test of `TheMapFunc`, the value returned by
			// `DefineAssertion` just above.
			env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.TheMapFunc).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1214, 1213, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.CurrentClassHandle, MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.GetHandle, (Compound)Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)new RuleClosure3(6, env, globals)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.Result, EvaluateQuery2(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.MarkedResult, env.lookupVariable(TranslationSymbols.AwtMethodInside).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1270, 1269, this, env, globals)))).forceAllSolutions();
			// Reset only after `MarkedResult` has been built from the old `AwtMethodInside` value
			// and forced. Swapping these two steps would hand `FALSE` to the continuation that
			// builds `MarkedResult`.
			env.setVariable(TranslationSymbols.AwtMethodInside, (Flowable)Globals.FALSE).forceAllSolutions();
			// Queries `HasConflicts` while the conflict scope opened earlier is still open. The
			// result goes to one continuation.
			env.lookupVariable(TranslationSymbols.HasConflicts).apply((Compound)Compound.nil, null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1280, 1279, this, env, globals)).forceAllSolutions();
			// Closes the conflict scope opened near the start.
			env.lookupVariable(TranslationSymbols.CloseConflictScope).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			// Closes the local scope opened after `AssertFact`.
			env.lookupVariable(TranslationSymbols.CloseLocalScope).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			// Undoes `SetEnvironment`. It runs last among the teardown calls.
			env.lookupVariable(TranslationSymbols.RestoreEnvironment).apply((Compound)Compound.nil, null, globals).forceAllSolutions();

			// Looks up `MarkedResult` again after the scopes are closed and the environment is
			// restored. The returned `Flowable` is whatever `env` yields for that name at this
			// point.
			return env.lookupVariable(TranslationSymbols.MarkedResult);
		}
	}
}
