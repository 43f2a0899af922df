/*
 * Fills an evaluator environment with built-in bindings, working in a fixed order. initialize
 * first runs PrimitiveInitializer.initializeprimitives on the environment. It then forces the
 * Flowable returned by ForceNilSolutions. Finally it binds a long run of SymbolTableAtoms symbols
 * to newly built closure and stream objects, forcing each defineVariable result as soon as it is
 * made. Every one of those objects is built from a small integer plus the same env and globals, so
 * all bindings share the environment and globals the caller passed in. ForceNilSolutions works
 * only on the static Compound.nil, and the environment is changed in place rather than returned.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Closures5
{
    /// <summary>
    /// Holds no fields of its own; everything initialize builds is stored into the Environment
    /// passed to it. The same instance can therefore be called on different environments without
    /// carrying anything over between calls.
    /// </summary>
    public class PrimitiveLibrary:Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs three stages in order: primitives, the nil forcing, then 111 defineVariable calls.
        /// Each call casts its result to Sexp and calls forceAllSolutions on it before the next
        /// binding is made. An explicit cast throws InvalidCastException if the object is not a
        /// Sexp. Nothing here catches exceptions, so any failure leaves env holding only the
        /// bindings made before it. Some symbols are passed several times in a row, for example
        /// GetTypeOfSymbol with QueryClosure 0 to 3 and then RuleClosure 0. Keep the calls top to
        /// bottom when editing, because later definitions of the same name follow earlier ones.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Installs the primitives before anything else, so every closure constructed and
            // forced below is created against an environment that already contains them. Moving
            // this call later changes what env holds while those constructors and
            // forceAllSolutions calls run.
            Zenletia.JLCA.Closures5.PrimitiveInitializer.initializeprimitives(env);
            // ForceNilSolutions returns Compound.nil itself, so this forceAllSolutions is one more
            // forcing of that same object. That makes 41 forcings of nil in total before the first
            // symbol is defined. The returned Flowable is not kept.
            this.ForceNilSolutions(env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeOfSymbol, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeOfSymbol, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeOfSymbol, new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeOfSymbol, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeOfSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.AddParamsToNameSymbol, new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.SetCurrentClassStSymbol, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.EndCurrentClassStSymbol, new MacroClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.SetCurrentFileSymbol, new MacroClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.AddImportSymbol, new MacroClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.InheritsSymbol, new MacroClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ImplementsSymbol, new RelationClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.AddLocalScopeSymbol, new RelationClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.CloseLocalScopeSymbol, new RelationClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.AddNewVarSymbol, new RelationClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsOverridedStSymbol, new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsOverloadsStSymbol, new RuleClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.NewDeclarationSymbol, new RuleClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.HandleToTypeSymbol, new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.HandleToTypeSymbol, new TypeCheckStream(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeStSymbol, new TypeCheckStream(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeStSymbol, new TypeCheckStream(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeNameStSymbol, new TypeCheckStream(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetCompleteNameStSymbol, new LogicClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetCompleteNameStSymbol, new LogicClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetParentStSymbol, new LogicClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetPathStSymbol, new LogicClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetPathStSymbol, new RuleClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsFromUserStSymbol, new RuleClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsFromUserStSymbol, new RuleClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeHandleCompleteStSymbol, new RuleClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeHandleStSymbol, new RelationClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeHandleStSymbol, new RelationClosure3(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetMethodHandleStSymbol, new RelationClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetMethodHandleStSymbol, new RelationClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsMethodOverridedSymbol, new RelationClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetMethodByNameStSymbol, new FormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetConstructorHandleStSymbol, new FormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetConstructorHandleStSymbol, new FormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.FindADotSymbol, new FormClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.FindADotSymbol, new RelationClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetVarHandleStSymbol, new RelationClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetVarHandleStSymbol, new RelationClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetAmbiguousHandleSymbol, new RelationClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetAmbiguousHandleSymbol, new QueryClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetPackageHandleSymbol, new QueryClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetPackageHandleSymbol, new QueryClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsVisualComponentTypeSymbol, new QueryClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsVisualComponentTypeSymbol, new PredicateClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsClassSymbol, new PredicateClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsClassSymbol, new PredicateClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsInterfaceStSymbol, new PredicateClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsInterfaceStSymbol, new QueryClosure4(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsAbstractStSymbol, new QueryClosure4(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsAbstractStSymbol, new QueryClosure4(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsActiveXStateSymbol, new QueryClosure4(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsActiveXStateSymbol, new LogicClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsInScopeSymbol, new LogicClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetInterfaceSymbol, new LogicClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetInterfaceSymbol, new LogicClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsStaticStSymbol, new PredicateClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsStaticStSymbol, new PredicateClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsJspStSymbol, new PredicateClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsJspStSymbol, new PredicateClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsInInterfaceStSymbol, new HashStream(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsInInterfaceStSymbol, new HashStream(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsStructSymbol, new HashStream(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsStructSymbol, new HashStream(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.FixBadStringSymbol, new EvaluationClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.FixBadStringSymbol, new EvaluationClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetOriginalParamTypesSymbol, new EvaluationClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetRefParamsStSymbol, new EvaluationClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetRefParamsStSymbol, new RuleClosure4(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetOriginalParamTypesSymbol, new RuleClosure4(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.InitAnonymousClassStSymbol, new RuleClosure4(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetMainModuleSymbol, new RuleClosure4(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.SetMainModuleSymbol, new FileStream(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsUserPackageStSymbol, new FileStream(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsSystemImportStSymbol, new FileStream(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsLibraryPackageStSymbol, new FileStream(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsFinalStSymbol, new PredicateClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsFinalStSymbol, new PredicateClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsKeywordInConflictQSymbol, new PredicateClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ThisInnerClassExistsSymbol, new PredicateClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetParentFromVarSymbol, new EvaluatorClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetMethodsOfClassSymbol, new EvaluatorClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetMethodHandleOfClassSymbol, new EvaluatorClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.IsNameInClassSymbol, new EvaluatorClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetPropertyOfClassSymbol, new EvaluatorClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetEventOfClassSymbol, new EvaluatorClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.FindParentMethodStSymbol, new EvaluatorClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetClassPackageStSymbol, new EvaluatorClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetClassPackageStSymbol, new QueryClosure5(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.AddConflicScopeSymbol, new QueryClosure5(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.CloseConflictScopeSymbol, new QueryClosure5(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.HasConflictsSymbol, new QueryClosure5(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeModifiersSymbol, new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetTypeModifiersSymbol, new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetAccessModifierIdSymbol, new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetAccessModifierIdSymbol, new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetAccessModifierIdSymbol, new QueryClosure6(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.GetAccessModifierIdSymbol, new QueryClosure6(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToModifierSymbol, new QueryClosure6(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToModifierSymbol, new QueryClosure6(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToModifierSymbol, new ProcedureMatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToModifierSymbol, new ProcedureMatchClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToEwiTokenSymbol, new ProcedureMatchClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToEwiTokenSymbol, new ProcedureMatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToEwiTokenSymbol, new ListExpansionClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ModifierIdToEwiTokenSymbol, new ListExpansionClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ConvertHtmlReferencesSymbol, new ListExpansionClosure(2, env, globals))).forceAllSolutions();
            // The result is the constant 1 on every path that reaches it. Callers cannot use the
            // return value to tell how many bindings were made; a failure shows up only as an
            // exception thrown before this line.
            return 1;
        }
        /// <summary>
        /// Both parameters are unused; the body depends only on the static Compound.nil. It makes
        /// 40 identical calls, each casting nil to Sexp and calling forceAllSolutions, and discards
        /// every result. The declared return type is Flowable, so Compound.nil must convert to
        /// Flowable for the return statement to compile, and callers receive nil typed as a
        /// Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNilSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // Hands back the same Compound.nil that was just forced 40 times, not a new object.
            // initialize forces it once more immediately after this call.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }

}
