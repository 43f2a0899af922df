/*
 * Sets up an environment by running the primitives step, forcing a nil value through
 * CreateNilFlowable, and then binding ten symbols from SymbolNames to eighteen numbered closure
 * objects. Each closure is built from the same env and globals, and each definition's result is
 * forced before the next line runs, so the bindings are made strictly in the written order.
 */
namespace Zenletia.JLCA.Closures3 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    public class BootstrapFile : FileBase {
        
        /// <summary>
        /// Always returns 1, and failures can only surface as exceptions from the calls inside.
        /// Several symbols are defined more than once in a row (pl-&gt;string gets four closures),
        /// and how a later definition relates to an earlier one is decided by defineVariable.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            // Runs before any definition, so every closure below is created against an environment
            // that has already gone through the primitives step.
            PrimitivesInitializer.initializeprimitives(env);
            // Forces the nil value to completion. Each following line does the same with
            // defineVariable's result, cast to Sexp so forceAllSolutions can be called on it, so
            // no step starts before the previous one has finished.
            this.CreateNilFlowable(env, globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetMapSymbol, new RuleClosure2(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetLeftSideSymbol, new RuleClosure2(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetLeftSideSymbol, new RuleClosure2(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetRightSideSymbol, new RuleClosure2(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetRightSideSymbol, new RuleClosure1(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetWholeRightSideSymbol, new RuleClosure1(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GetWholeRightSideSymbol, new RuleClosure1(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlToStringSymbol, new RuleClosure1(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlToStringSymbol, new ClosureRule(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlToStringSymbol, new ClosureRule(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlToStringSymbol, new ClosureRule(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlIdAuxSymbol, new ClosureRule(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlIdAuxSymbol, new SpecialFormClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlIdAuxSymbol, new SpecialFormClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.PlIdSymbol, new SpecialFormClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.StringToNumbersSymbol, new SpecialFormClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.GeneralNameCorrectionSymbol, new RuleClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.InsertDragAndDropHandlerSymbol, new RuleClosure(1, env, globals)))).forceAllSolutions();
            return 1;
        }
        
        /// <summary>
        /// Forces all solutions of Compound.nil forty times in a row, then hands back that same nil
        /// object as a Flowable.
        /// </summary>
        public Flowable CreateNilFlowable(Environment env, Globals globals) {
            for (int i = 0; i < 40; i++) {
                ((Sexp)(Compound.nil)).forceAllSolutions();
            }
            return (Compound.nil);
        }
    }
}
