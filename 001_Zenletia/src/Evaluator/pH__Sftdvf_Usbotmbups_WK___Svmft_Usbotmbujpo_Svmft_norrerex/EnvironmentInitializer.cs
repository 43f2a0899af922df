/*
 * Builds the starting evaluator environment. initialize installs primitives through
 * PrimitiveInitializer, forces the stream from ForceEmptyCompounds, and then binds a long run of
 * SymbolCatalog symbols to closure and stream objects, forcing each step's Flowable before the
 * next block starts. Most bound values are instances of a handful of classes built with a small
 * integer index plus env and globals, so one class supplies several bindings that differ only by
 * that index. Four steps construct a Flowable and force it in place instead of binding it.
 * BindZeroFrame and BindOneFrame each build a child environment holding a DotOperator binding, and
 * initialize binds that environment itself as a symbol's value.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{ 
    /// <summary>
    /// Declares no fields of its own. All state the steps touch is reached through the Environment
    /// and Globals arguments passed into initialize and its helpers, and from there into every
    /// closure built along the way.
    /// </summary>
    public class EnvironmentInitializer : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs the whole setup in one fixed sequence and returns 1 when it reaches the end. env
        /// must be non-null because every step calls a method on it. globals is passed unchanged
        /// into the closures that take it. Keep the block order when adding a binding: for a symbol
        /// that receives several values, this sequence is the only thing deciding the order in
        /// which defineVariable sees them.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Primitives go in before anything else. Every closure built below is handed this same
            // env object, so each one holds a reference to an environment that already contains
            // the primitives.
            Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.PrimitiveInitializer.initializeprimitives(env);

            {
                // ForceEmptyCompounds forces Compound.nil forty times and returns Compound.nil.
                // Forcing that returned value here makes forty-one forcings of Compound.nil before
                // the first symbol is bound.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___0 = ForceEmptyCompounds(env, globals);
                // Driving the stream now, rather than leaving it to later, means this step has
                // fully run before PrimitiveInitializer's output is extended with any
                // SymbolCatalog binding.
                strm___0.forceAllSolutions();
            }

            {
                // defineVariable hands back a Flowable instead of acting as a plain statement.
                // forceAllSolutions is called on it before the next block, so bindings are driven
                // strictly one after another. DoubleLastName receives QueryClosure index 0 here
                // and index 1 next.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___2 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DoubleLastName, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure(0, env, globals));
                strm___2.forceAllSolutions();
            }

            {
                // This is the second value given to DoubleLastName in a row. QueryClosure's four
                // indices are split two and two: 0 and 1 go to DoubleLastName, and 2 and 3 go to
                // ArrowSymbol.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___3 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DoubleLastName, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure(1, env, globals));
                strm___3.forceAllSolutions();
            }

            {
                // ArrowSymbol receives six values in total, from six blocks: QueryClosure 2,
                // QueryClosure 3, then IndexedFlowSource 0 through 3.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___4 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ArrowSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure(2, env, globals));
                strm___4.forceAllSolutions();
            }

            {
                // StartupSequence is built from env and globals and forced directly, not bound to
                // any symbol. It sits between ArrowSymbol's QueryClosure 2 and QueryClosure 3, so
                // moving this block would change which ArrowSymbol bindings already exist in env
                // when it runs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___5 = new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.StartupSequence(env, globals);
                strm___5.forceAllSolutions();
            }

            {
                // ArrowSymbol's second QueryClosure value. It comes after StartupSequence has been
                // forced, so anything that step did to env is in place before this binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___6 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ArrowSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure(3, env, globals));
                strm___6.forceAllSolutions();
            }

            {
                // IndexedFlowSource is constructed four times with indices 0 through 3, and all
                // four instances go to ArrowSymbol, one per block, in ascending index order.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___7 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ArrowSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.IndexedFlowSource(0, env, globals));
                strm___7.forceAllSolutions();
            }

            {
                // Second IndexedFlowSource for ArrowSymbol. Only the index argument differs from
                // the block above.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___8 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ArrowSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.IndexedFlowSource(1, env, globals));
                strm___8.forceAllSolutions();
            }

            {
                // Third IndexedFlowSource for ArrowSymbol, following the same shape as the two
                // blocks before it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___9 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ArrowSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.IndexedFlowSource(2, env, globals));
                strm___9.forceAllSolutions();
            }

            {
                // Last ArrowSymbol value. Counting from the first QueryClosure, ArrowSymbol has
                // now been passed to defineVariable six times.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___10 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ArrowSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.IndexedFlowSource(3, env, globals));
                strm___10.forceAllSolutions();
            }

            {
                // SpecialFormClosure index 0 is the only binding ForceType gets. Indices 1 through
                // 3 of the same class go to GeneratedCastCs in the next three blocks.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___11 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ForceType, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure(0, env, globals));
                strm___11.forceAllSolutions();
            }

            {
                // Opens the GeneratedCastCs run. From here through RuleClosure index 1,
                // GeneratedCastCs is passed to defineVariable 25 times: 3 SpecialFormClosure, then
                // 4 each of RuleClosure4, RuleClosure5, ChoiceStream, JoinStream and
                // QueryClosure2, then 2 RuleClosure.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___12 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure(1, env, globals));
                strm___12.forceAllSolutions();
            }

            {
                // Second SpecialFormClosure for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___13 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure(2, env, globals));
                strm___13.forceAllSolutions();
            }

            {
                // Third and last SpecialFormClosure instance, index 3, completing the class's four
                // indices across ForceType and GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___14 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure(3, env, globals));
                strm___14.forceAllSolutions();
            }

            {
                // RuleClosure4 indices 0 through 3 all go to GeneratedCastCs, in ascending order,
                // one block each.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___15 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure4(0, env, globals));
                strm___15.forceAllSolutions();
            }

            {
                // RuleClosure4 index 1 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___16 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure4(1, env, globals));
                strm___16.forceAllSolutions();
            }

            {
                // RuleClosure4 index 2 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___17 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure4(2, env, globals));
                strm___17.forceAllSolutions();
            }

            {
                // RuleClosure4 index 3, the last of that class.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___18 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure4(3, env, globals));
                strm___18.forceAllSolutions();
            }

            {
                // RuleClosure5 is referenced through Zenletia.Evaluator rather than the nested
                // namespace used by its neighbours. Its four indices, 0 through 3, again all go to
                // GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___19 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.RuleClosure5(0, env, globals));
                strm___19.forceAllSolutions();
            }

            {
                // RuleClosure5 index 1 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___20 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.RuleClosure5(1, env, globals));
                strm___20.forceAllSolutions();
            }

            {
                // RuleClosure5 index 2 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___21 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.RuleClosure5(2, env, globals));
                strm___21.forceAllSolutions();
            }

            {
                // RuleClosure5 index 3, closing that class's run.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___22 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.RuleClosure5(3, env, globals));
                strm___22.forceAllSolutions();
            }

            {
                // ChoiceStream is bound as a value like the closures around it. Its indices 0
                // through 3 all go to GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___23 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.ChoiceStream(0, env, globals));
                strm___23.forceAllSolutions();
            }

            {
                // ChoiceStream index 1 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___24 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.ChoiceStream(1, env, globals));
                strm___24.forceAllSolutions();
            }

            {
                // ChoiceStream index 2 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___25 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.ChoiceStream(2, env, globals));
                strm___25.forceAllSolutions();
            }

            {
                // ChoiceStream index 3 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___26 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.ChoiceStream(3, env, globals));
                strm___26.forceAllSolutions();
            }

            {
                // JoinStream indices 0 through 3 follow for GeneratedCastCs, keeping the same
                // one-index-per-block pattern.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___27 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinStream(0, env, globals));
                strm___27.forceAllSolutions();
            }

            {
                // JoinStream index 1 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___28 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinStream(1, env, globals));
                strm___28.forceAllSolutions();
            }

            {
                // JoinStream index 2 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___29 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinStream(2, env, globals));
                strm___29.forceAllSolutions();
            }

            {
                // JoinStream index 3 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___30 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinStream(3, env, globals));
                strm___30.forceAllSolutions();
            }

            {
                // QueryClosure2 is a separate class from the QueryClosure used for DoubleLastName
                // and ArrowSymbol. All four of its indices go to GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___31 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure2(0, env, globals));
                strm___31.forceAllSolutions();
            }

            {
                // QueryClosure2 index 1 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___32 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure2(1, env, globals));
                strm___32.forceAllSolutions();
            }

            {
                // QueryClosure2 index 2 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___33 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure2(2, env, globals));
                strm___33.forceAllSolutions();
            }

            {
                // QueryClosure2 index 3 for GeneratedCastCs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___34 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure2(3, env, globals));
                strm___34.forceAllSolutions();
            }

            {
                // RuleClosure's indices are split: 0 and 1 are the last two GeneratedCastCs
                // values, and 2 and 3 go to MapCast.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___35 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure(0, env, globals));
                strm___35.forceAllSolutions();
            }

            {
                // Twenty-fifth and final GeneratedCastCs binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___36 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GeneratedCastCs, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure(1, env, globals));
                strm___36.forceAllSolutions();
            }

            {
                // MapCast receives RuleClosure index 2 here and index 3 next, immediately after
                // the GeneratedCastCs run ends.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___37 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.MapCast, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure(2, env, globals));
                strm___37.forceAllSolutions();
            }

            {
                // Second and last MapCast value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___38 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.MapCast, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure(3, env, globals));
                strm___38.forceAllSolutions();
            }

            {
                // DefinitionRules comes from the TranslationRules namespace. Its four indices each
                // go to a different symbol: TypeExpPredicate, DeclareTempVar, GetNewLabel and
                // TryToContractOperation, in that order.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___39 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.TypeExpPredicate, new Zenletia.Evaluator.TranslationRules.DefinitionRules(0, env, globals));
                strm___39.forceAllSolutions();
            }

            {
                // DefinitionRules index 1 is DeclareTempVar's single binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___40 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DeclareTempVar, new Zenletia.Evaluator.TranslationRules.DefinitionRules(1, env, globals));
                strm___40.forceAllSolutions();
            }

            {
                // DefinitionRules index 2 is GetNewLabel's single binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___41 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GetNewLabel, new Zenletia.Evaluator.TranslationRules.DefinitionRules(2, env, globals));
                strm___41.forceAllSolutions();
            }

            {
                // TryToContractOperation ends up with three values from two classes:
                // DefinitionRules index 3 here, then RuleClosure2 indices 0 and 1.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___42 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.TryToContractOperation, new Zenletia.Evaluator.TranslationRules.DefinitionRules(3, env, globals));
                strm___42.forceAllSolutions();
            }

            {
                // RuleClosure2 indices 0 and 1 go to TryToContractOperation, and indices 2 and 3
                // go to GetBasicType.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___43 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.TryToContractOperation, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure2(0, env, globals));
                strm___43.forceAllSolutions();
            }

            {
                // Third and last TryToContractOperation value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___44 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.TryToContractOperation, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure2(1, env, globals));
                strm___44.forceAllSolutions();
            }

            {
                // GetBasicType's first of two RuleClosure2 values.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___45 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GetBasicType, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure2(2, env, globals));
                strm___45.forceAllSolutions();
            }

            {
                // GetBasicType's second value, index 3, finishing RuleClosure2.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___46 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.GetBasicType, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure2(3, env, globals));
                strm___46.forceAllSolutions();
            }

            {
                // ConditionalSequence, like StartupSequence, is constructed and forced in place
                // rather than bound. It runs after GetBasicType is fully bound and before
                // DotnetAddNames receives anything.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___47 = new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.ConditionalSequence(env, globals);
                strm___47.forceAllSolutions();
            }

            {
                // JoinClosure indices 0 and 1 go to DotnetAddNames. Indices 2 and 3 go to
                // SolveNewAsStat.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___48 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotnetAddNames, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinClosure(0, env, globals));
                strm___48.forceAllSolutions();
            }

            {
                // Second DotnetAddNames value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___49 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotnetAddNames, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinClosure(1, env, globals));
                strm___49.forceAllSolutions();
            }

            {
                // SolveNewAsStat receives three values: JoinClosure 2, JoinClosure 3, then
                // SpecialFormClosure2 index 0.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___50 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.SolveNewAsStat, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinClosure(2, env, globals));
                strm___50.forceAllSolutions();
            }

            {
                // JoinClosure index 3, the class's last instance.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___51 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.SolveNewAsStat, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinClosure(3, env, globals));
                strm___51.forceAllSolutions();
            }

            {
                // SpecialFormClosure2 index 0 closes SolveNewAsStat. The class's indices 1 through
                // 3 go to CorrectStatement, but only after ChoicePattern and SegmentMatcher have
                // been forced.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___52 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.SolveNewAsStat, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure2(0, env, globals));
                strm___52.forceAllSolutions();
            }

            {
                // ChoicePattern and SegmentMatcher are the third and fourth Flowables forced in
                // place without binding. They run in this order, between SolveNewAsStat and
                // CorrectStatement.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___53 = new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.ChoicePattern(env, globals);
                strm___53.forceAllSolutions();
            }

            {
                // SegmentMatcher is forced after ChoicePattern has finished.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___54 = new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SegmentMatcher(env, globals);
                strm___54.forceAllSolutions();
            }

            {
                // CorrectStatement receives nine values in a row: SpecialFormClosure2 1 to 3,
                // RuleClosure6 0 to 3, then RangeStream 0 and 2.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___55 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure2(1, env, globals));
                strm___55.forceAllSolutions();
            }

            {
                // SpecialFormClosure2 index 2 for CorrectStatement.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___56 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure2(2, env, globals));
                strm___56.forceAllSolutions();
            }

            {
                // SpecialFormClosure2 index 3, the last of that class.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___57 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SpecialFormClosure2(3, env, globals));
                strm___57.forceAllSolutions();
            }

            {
                // RuleClosure6 indices 0 through 3 all go to CorrectStatement, in ascending order.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___58 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure6(0, env, globals));
                strm___58.forceAllSolutions();
            }

            {
                // RuleClosure6 index 1 for CorrectStatement.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___59 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure6(1, env, globals));
                strm___59.forceAllSolutions();
            }

            {
                // RuleClosure6 index 2 for CorrectStatement.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___60 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure6(2, env, globals));
                strm___60.forceAllSolutions();
            }

            {
                // RuleClosure6 index 3 for CorrectStatement.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___61 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure6(3, env, globals));
                strm___61.forceAllSolutions();
            }

            {
                // RangeStream is taken from Zenletia.Evaluator.Rules. Across its three uses it is
                // given the integers 0, 2 and 4, as written. The first two go to CorrectStatement.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___62 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.Rules.RangeStream(0, env, globals));
                strm___62.forceAllSolutions();
            }

            {
                // Ninth and last CorrectStatement value, RangeStream with 2.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___63 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CorrectStatement, new Zenletia.Evaluator.Rules.RangeStream(2, env, globals));
                strm___63.forceAllSolutions();
            }

            {
                // PutBlockStatement gets two values: RangeStream with 4 here, then RuleClosure7
                // index 0.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___64 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.PutBlockStatement, new Zenletia.Evaluator.Rules.RangeStream(4, env, globals));
                strm___64.forceAllSolutions();
            }

            {
                // RuleClosure7's indices are spread over three symbols: 0 to PutBlockStatement, 1
                // and 2 to CollectAddHandlersInfoVb7, and 3 to CollectAddHandlersInfo.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___65 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.PutBlockStatement, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure7(0, env, globals));
                strm___65.forceAllSolutions();
            }

            {
                // First of two CollectAddHandlersInfoVb7 values.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___66 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CollectAddHandlersInfoVb7, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure7(1, env, globals));
                strm___66.forceAllSolutions();
            }

            {
                // Second CollectAddHandlersInfoVb7 value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___67 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CollectAddHandlersInfoVb7, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure7(2, env, globals));
                strm___67.forceAllSolutions();
            }

            {
                // CollectAddHandlersInfo, without the Vb7 suffix, is a separate symbol and gets
                // only RuleClosure7 index 3.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___68 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CollectAddHandlersInfo, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure7(3, env, globals));
                strm___68.forceAllSolutions();
            }

            {
                // The bound value is an environment, not a closure. BindZeroFrame runs while the
                // argument is evaluated, so its child environment and inner DotOperator bindings
                // exist before defineVariable is called. Env1 pairs with BindZeroFrame, which uses
                // RuleClosure3 index 0.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___69 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ApplyAddHandlersVb7Env1, BindZeroFrame(env, globals));
                strm___69.forceAllSolutions();
            }

            {
                // Env2 pairs with BindOneFrame, which uses RuleClosure3 index 1. Each call builds
                // a fresh child environment from the same env, so the two symbols hold different
                // environments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___70 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ApplyAddHandlersVb7Env2, BindOneFrame(env, globals));
                strm___70.forceAllSolutions();
            }

            {
                // RuleClosure3 indices 2 and 3 are built against the top env and bound to
                // ApplyAddHandlersInfo. Indices 0 and 1 are built inside the child environments
                // from the two Bind helpers.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___71 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ApplyAddHandlersInfo, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure3(2, env, globals));
                strm___71.forceAllSolutions();
            }

            {
                // Second ApplyAddHandlersInfo value, the last RuleClosure3 instance.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___72 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ApplyAddHandlersInfo, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure3(3, env, globals));
                strm___72.forceAllSolutions();
            }

            {
                // MatchClosure indices 0 and 1 go to AddDefaultModifier, and indices 2 and 3 go to
                // DeleteEwiStats.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___73 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.AddDefaultModifier, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.MatchClosure(0, env, globals));
                strm___73.forceAllSolutions();
            }

            {
                // Second AddDefaultModifier value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___74 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.AddDefaultModifier, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.MatchClosure(1, env, globals));
                strm___74.forceAllSolutions();
            }

            {
                // First DeleteEwiStats value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___75 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DeleteEwiStats, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.MatchClosure(2, env, globals));
                strm___75.forceAllSolutions();
            }

            {
                // Second DeleteEwiStats value, the last MatchClosure instance.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___76 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DeleteEwiStats, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.MatchClosure(3, env, globals));
                strm___76.forceAllSolutions();
            }

            {
                // QueryClosure3 indices 0 through 2 go to ClassifyStatements. Index 3 goes to
                // CheckForDollarChar.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___77 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ClassifyStatements, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure3(0, env, globals));
                strm___77.forceAllSolutions();
            }

            {
                // QueryClosure3 index 1 for ClassifyStatements.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___78 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ClassifyStatements, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure3(1, env, globals));
                strm___78.forceAllSolutions();
            }

            {
                // Third and last ClassifyStatements value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___79 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ClassifyStatements, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure3(2, env, globals));
                strm___79.forceAllSolutions();
            }

            {
                // CheckForDollarChar receives two values from two classes: QueryClosure3 index 3
                // here, then LogicClosure index 0.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___80 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CheckForDollarChar, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.QueryClosure3(3, env, globals));
                strm___80.forceAllSolutions();
            }

            {
                // LogicClosure from TranslationRules is used here, for RenameIfNeeded next, and
                // again after the two inline definitions below. In this sequence it receives 0, 1
                // and 3 as indices.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___81 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.CheckForDollarChar, new Zenletia.Evaluator.TranslationRules.LogicClosure(0, env, globals));
                strm___81.forceAllSolutions();
            }

            {
                // RenameIfNeeded's single binding. The NoWarning marker defined right after it
                // belongs to the same calling convention.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___82 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.RenameIfNeeded, new Zenletia.Evaluator.TranslationRules.LogicClosure(1, env, globals));
                strm___82.forceAllSolutions();
            }

            {
                // The flag that callers pass as RenameIfNeeded's optional last argument (bound to
                // NoWarning as a segment), bound to itself as a marker value.
                env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.NoWarning, Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.NoWarning).forceAllSolutions();
                // CastFunctionRules is built from env alone, with no index and no globals, unlike
                // its neighbours. Both definitions in this block force the returned stream inline
                // instead of through a named local.
                env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.TargetTypeToCastFunction, new Zenletia.Evaluator.TranslationRules.CastFunctionRules(env)).forceAllSolutions();
            }

            {
                // LogicClosure bindings resume here after the two inline definitions, using index
                // 3.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___83 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.Wd, new Zenletia.Evaluator.TranslationRules.LogicClosure(3, env, globals));
                strm___83.forceAllSolutions();
            }

            {
                // JoinClosure2 indices 0 and 1 both go to ConstructEnclosingInstancesList. These
                // are the last definitions made by initialize.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___84 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ConstructEnclosingInstancesList, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinClosure2(0, env, globals));
                strm___84.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___85 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.ConstructEnclosingInstancesList, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.JoinClosure2(1, env, globals));
                strm___85.forceAllSolutions();
            }

            // A constant result. Reaching this line is the only way initialize returns, and it
            // gives 1 regardless of how many bindings were made.
            return 1;
        }

        /// <summary>
        /// Builds the environment bound to ApplyAddHandlersVb7Env2. It adjoins an empty frame to
        /// env, binds DotOperator in that new environment, and returns the environment itself.
        /// Returning it as a Flowable works because the Environment adjoin gives back is accepted
        /// as this method's return type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Asks env to adjoin the empty PairFrame.nil and continues with the environment that
            // comes back. Reassigning the parameter leaves initialize's own env variable
            // untouched, so the DotOperator definitions below are made on the returned
            // environment, not on initialize's variable.
            env = env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            {
                // DotOperator is first bound to the symbol itself, the same self-binding pattern
                // used for NoWarning in initialize.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___38 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotOperator, Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotOperator);
            }
            // The closure receives the adjoined env, so RuleClosure3 index 1 holds a reference to
            // the environment where DotOperator was just defined, not to the top-level one.
            env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotOperator, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure3(1, env, globals));
            // The adjoined environment, carrying both DotOperator definitions, is the value
            // initialize binds to ApplyAddHandlersVb7Env2.
            return env;
        }

        /// <summary>
        /// Same shape as BindOneFrame but uses RuleClosure3 index 0. initialize binds its result to
        /// ApplyAddHandlersVb7Env1, so the method name's number matches the closure index, not the
        /// symbol's suffix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindZeroFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each call adjoins a fresh PairFrame.nil to the env it is given, so the results of
            // BindZeroFrame and BindOneFrame are separate environments.
            env = env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            {
                // The self-binding of DotOperator comes before the closure binding, matching the
                // order in BindOneFrame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___39 = env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotOperator, Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotOperator);
            }
            // RuleClosure3 index 0 is constructed with the adjoined environment.
            env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog.DotOperator, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.RuleClosure3(0, env, globals));
            // The returned environment becomes ApplyAddHandlersVb7Env1's value in initialize.
            return env;
        }

        /// <summary>
        /// Forces Compound.nil forty times, one block each, then returns Compound.nil, which
        /// initialize forces once more. Compound.nil is assigned to Flowable locals throughout, so
        /// it converts to Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceEmptyCompounds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // First of the forty blocks. Each assigns Compound.nil to its own local and calls
                // forceAllSolutions on it before the next block.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___1 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___1.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___2 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___2.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___3 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___3.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___4 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___4.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___5 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___5.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___6 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___6.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___7 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___7.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___8 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___8.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___9 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___9.forceAllSolutions();
            }

            {
                // Tenth forcing of Compound.nil.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___10 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___10.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___11 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___11.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___12 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___12.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___13 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___13.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___14 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___14.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___15 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___15.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___16 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___16.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___17 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___17.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___18 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___18.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___19 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___19.forceAllSolutions();
            }

            {
                // Twentieth forcing, halfway through the forty.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___20 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___20.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___21 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___21.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___22 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___22.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___23 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___23.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___24 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___24.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___25 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___25.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___26 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___26.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___27 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___27.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___28 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___28.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___29 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___29.forceAllSolutions();
            }

            {
                // Thirtieth forcing of Compound.nil.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___30 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___30.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___31 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___31.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___32 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___32.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___33 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___33.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___34 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___34.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___35 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___35.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___36 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___36.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___37 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___37.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___38 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___38.forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___39 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___39.forceAllSolutions();
            }

            {
                // Fortieth and last forcing inside this method.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm___40 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                strm___40.forceAllSolutions();
            }

            // The returned Compound.nil is what initialize stores and forces as the forty-first
            // forcing.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

    }
}
