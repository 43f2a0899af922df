/*
 * Fills an evaluator environment with a fixed table of built-in values. A single method runs
 * straight through 224 definitions with no loops or branches. Each definition binds a symbol taken
 * from EmptyRecord to a newly constructed object, and that object receives a small integer from 0
 * to 3 along with the same environment and globals. Every definition except the last has its
 * returned Flowable passed to forceAllSolutions before the next one starts, so the work happens in
 * the order written. The final Flowable goes back to the caller without that call.
 */
namespace Zenletia.JLCA.Closures2 {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using System;
    
    
    public partial class BuiltinRegistry : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Both env and globals are used as given and passed into every constructed object. A null
        /// env fails with a NullReferenceException on the very first defineVariable call, before
        /// anything is defined. The method has no try/catch, so if any constructor, definition or
        /// forcing step throws partway, it stops there and leaves env as the earlier calls left it.
        /// The return value is the Flowable of the 224th definition only. If the caller wants that
        /// definition driven like the others, it must consume that Flowable itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterBuiltins(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // NestedEvalAtom is bound only once here, under its Symbol3 name with index 3. The
            // constructor argument always matches the digit that ends the symbol name, and every
            // line below keeps that pairing. For example, EmptyRecord.NestedEvalAtomSymbol3
            // receives new NestedEvalAtom(3, env, globals).
            env.defineVariable(EmptyRecord.NestedEvalAtomSymbol3, new NestedEvalAtom(3, env, globals)).forceAllSolutions();
            // From here each class gets four consecutive lines for indices 0, 1, 2 and 3, in
            // ascending order. Every line builds its own instance, so no object is bound under two
            // symbols. Fifty-five classes follow this four-line pattern, ending with
            // PairChainAtomC. These are definitions 2 to 5.
            env.defineVariable(EmptyRecord.PairwiseEvalAtomSymbol0, new PairwiseEvalAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairwiseEvalAtomSymbol1, new PairwiseEvalAtom(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairwiseEvalAtomSymbol2, new PairwiseEvalAtom(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairwiseEvalAtomSymbol3, new PairwiseEvalAtom(3, env, globals)).forceAllSolutions();
            // The PairWalkClosure classes come as four blocks named Four, Three, Two and One,
            // giving sixteen definitions (6 to 21). Within each block the index still counts
            // upward from 0.
            env.defineVariable(EmptyRecord.PairWalkClosureFourSymbol0, new PairWalkClosureFour(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureFourSymbol1, new PairWalkClosureFour(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureFourSymbol2, new PairWalkClosureFour(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureFourSymbol3, new PairWalkClosureFour(3, env, globals)).forceAllSolutions();
            // Each forceAllSolutions call finishes before the next defineVariable begins, which
            // keeps these definitions (10 to 13) in the order written.
            env.defineVariable(EmptyRecord.PairWalkClosureThreeSymbol0, new PairWalkClosureThree(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureThreeSymbol1, new PairWalkClosureThree(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureThreeSymbol2, new PairWalkClosureThree(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureThreeSymbol3, new PairWalkClosureThree(3, env, globals)).forceAllSolutions();
            // Definitions 14 to 17. For example, PairWalkClosureTwoSymbol2 is paired with
            // constructor argument 2, matching its suffix.
            env.defineVariable(EmptyRecord.PairWalkClosureTwoSymbol0, new PairWalkClosureTwo(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureTwoSymbol1, new PairWalkClosureTwo(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureTwoSymbol2, new PairWalkClosureTwo(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureTwoSymbol3, new PairWalkClosureTwo(3, env, globals)).forceAllSolutions();
            // This block closes the PairWalkClosure group at definition 21. Like every instance
            // here, these objects receive the very env they are being stored into.
            env.defineVariable(EmptyRecord.PairWalkClosureOneSymbol0, new PairWalkClosureOne(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureOneSymbol1, new PairWalkClosureOne(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureOneSymbol2, new PairWalkClosureOne(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairWalkClosureOneSymbol3, new PairWalkClosureOne(3, env, globals)).forceAllSolutions();
            // The lettered ConsChainAtom classes run A, B, C, D in that order, as four blocks
            // covering definitions 22 to 37.
            env.defineVariable(EmptyRecord.ConsChainAtomASymbol0, new ConsChainAtomA(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomASymbol1, new ConsChainAtomA(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomASymbol2, new ConsChainAtomA(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomASymbol3, new ConsChainAtomA(3, env, globals)).forceAllSolutions();
            // Definitions 26 to 29. Each symbol is defined once in this method;
            // ConsChainAtomBSymbol0 through Symbol3 appear nowhere else below.
            env.defineVariable(EmptyRecord.ConsChainAtomBSymbol0, new ConsChainAtomB(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomBSymbol1, new ConsChainAtomB(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomBSymbol2, new ConsChainAtomB(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomBSymbol3, new ConsChainAtomB(3, env, globals)).forceAllSolutions();
            // Definitions 30 to 33. They follow the same order: construct, define, then force, one
            // symbol at a time.
            env.defineVariable(EmptyRecord.ConsChainAtomCSymbol0, new ConsChainAtomC(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomCSymbol1, new ConsChainAtomC(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomCSymbol2, new ConsChainAtomC(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomCSymbol3, new ConsChainAtomC(3, env, globals)).forceAllSolutions();
            // The D block ends the ConsChainAtom run at definition 37. Its four instances are
            // independent objects that share only env and globals.
            env.defineVariable(EmptyRecord.ConsChainAtomDSymbol0, new ConsChainAtomD(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomDSymbol1, new ConsChainAtomD(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomDSymbol2, new ConsChainAtomD(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainAtomDSymbol3, new ConsChainAtomD(3, env, globals)).forceAllSolutions();
            // ListPathAtom takes definitions 38 to 41. Its index argument again mirrors the symbol
            // suffix, from 0 up to 3.
            env.defineVariable(EmptyRecord.ListPathAtomSymbol0, new ListPathAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ListPathAtomSymbol1, new ListPathAtom(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ListPathAtomSymbol2, new ListPathAtom(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ListPathAtomSymbol3, new ListPathAtom(3, env, globals)).forceAllSolutions();
            // TuplePathAtom takes definitions 42 to 45, following the same four-index pattern as
            // ListPathAtom above.
            env.defineVariable(EmptyRecord.TuplePathAtomSymbol0, new TuplePathAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.TuplePathAtomSymbol1, new TuplePathAtom(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.TuplePathAtomSymbol2, new TuplePathAtom(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.TuplePathAtomSymbol3, new TuplePathAtom(3, env, globals)).forceAllSolutions();
            // PairSelectorAtom takes definitions 46 to 49. Its closure-named counterparts appear
            // later, in D-to-A order.
            env.defineVariable(EmptyRecord.PairSelectorAtomSymbol0, new PairSelectorAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorAtomSymbol1, new PairSelectorAtom(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorAtomSymbol2, new PairSelectorAtom(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorAtomSymbol3, new PairSelectorAtom(3, env, globals)).forceAllSolutions();
            // PairPathAtom takes definitions 50 to 53 and is the last single-name atom block
            // before the lettered AccessorClosure classes.
            env.defineVariable(EmptyRecord.PairPathAtomSymbol0, new PairPathAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairPathAtomSymbol1, new PairPathAtom(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairPathAtomSymbol2, new PairPathAtom(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairPathAtomSymbol3, new PairPathAtom(3, env, globals)).forceAllSolutions();
            // The lettered AccessorClosure classes run in reverse letter order, D, C, B, A,
            // covering definitions 54 to 69.
            env.defineVariable(EmptyRecord.AccessorClosureDSymbol0, new AccessorClosureD(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureDSymbol1, new AccessorClosureD(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureDSymbol2, new AccessorClosureD(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureDSymbol3, new AccessorClosureD(3, env, globals)).forceAllSolutions();
            // Definitions 58 to 61. If any constructor here throws, the earlier blocks stay as
            // defined, because nothing rolls them back.
            env.defineVariable(EmptyRecord.AccessorClosureCSymbol0, new AccessorClosureC(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureCSymbol1, new AccessorClosureC(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureCSymbol2, new AccessorClosureC(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureCSymbol3, new AccessorClosureC(3, env, globals)).forceAllSolutions();
            // Definitions 62 to 65. For example, AccessorClosureBSymbol3 is built with the
            // argument 3.
            env.defineVariable(EmptyRecord.AccessorClosureBSymbol0, new AccessorClosureB(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureBSymbol1, new AccessorClosureB(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureBSymbol2, new AccessorClosureB(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureBSymbol3, new AccessorClosureB(3, env, globals)).forceAllSolutions();
            // The A block finishes the lettered AccessorClosure run at definition 69.
            env.defineVariable(EmptyRecord.AccessorClosureASymbol0, new AccessorClosureA(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureASymbol1, new AccessorClosureA(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureASymbol2, new AccessorClosureA(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureASymbol3, new AccessorClosureA(3, env, globals)).forceAllSolutions();
            // The PathClosure classes run Four, Three, Two, One, giving sixteen definitions from
            // 70 to 85.
            env.defineVariable(EmptyRecord.PathClosureFourSymbol0, new PathClosureFour(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureFourSymbol1, new PathClosureFour(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureFourSymbol2, new PathClosureFour(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureFourSymbol3, new PathClosureFour(3, env, globals)).forceAllSolutions();
            // Definitions 74 to 77. Each forced result is discarded, because only the side effects
            // of defining and forcing matter here.
            env.defineVariable(EmptyRecord.PathClosureThreeSymbol0, new PathClosureThree(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureThreeSymbol1, new PathClosureThree(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureThreeSymbol2, new PathClosureThree(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureThreeSymbol3, new PathClosureThree(3, env, globals)).forceAllSolutions();
            // Definitions 78 to 81, with the index counting upward within the block even though
            // the blocks count down.
            env.defineVariable(EmptyRecord.PathClosureTwoSymbol0, new PathClosureTwo(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureTwoSymbol1, new PathClosureTwo(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureTwoSymbol2, new PathClosureTwo(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureTwoSymbol3, new PathClosureTwo(3, env, globals)).forceAllSolutions();
            // PathClosureOne closes this group at definition 85. For example,
            // PathClosureOneSymbol0 pairs with index 0.
            env.defineVariable(EmptyRecord.PathClosureOneSymbol0, new PathClosureOne(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureOneSymbol1, new PathClosureOne(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureOneSymbol2, new PathClosureOne(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PathClosureOneSymbol3, new PathClosureOne(3, env, globals)).forceAllSolutions();
            // The ConsChain classes with ordinal names run Fourth, Third, Second, First, covering
            // definitions 86 to 101.
            env.defineVariable(EmptyRecord.ConsChainFourthSymbol0, new ConsChainFourth(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainFourthSymbol1, new ConsChainFourth(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainFourthSymbol2, new ConsChainFourth(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainFourthSymbol3, new ConsChainFourth(3, env, globals)).forceAllSolutions();
            // Definitions 90 to 93. The same env and globals objects are passed again; nothing
            // here replaces either one.
            env.defineVariable(EmptyRecord.ConsChainThirdSymbol0, new ConsChainThird(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainThirdSymbol1, new ConsChainThird(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainThirdSymbol2, new ConsChainThird(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainThirdSymbol3, new ConsChainThird(3, env, globals)).forceAllSolutions();
            // Definitions 94 to 97. Every instance here is still constructed fresh, never reused
            // from an earlier line.
            env.defineVariable(EmptyRecord.ConsChainSecondSymbol0, new ConsChainSecond(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainSecondSymbol1, new ConsChainSecond(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainSecondSymbol2, new ConsChainSecond(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainSecondSymbol3, new ConsChainSecond(3, env, globals)).forceAllSolutions();
            // The First block closes the ordinal ConsChain run at definition 101.
            env.defineVariable(EmptyRecord.ConsChainFirstSymbol0, new ConsChainFirst(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainFirstSymbol1, new ConsChainFirst(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainFirstSymbol2, new ConsChainFirst(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsChainFirstSymbol3, new ConsChainFirst(3, env, globals)).forceAllSolutions();
            // The number-named AccessorClosure classes, distinct from the lettered ones above, run
            // Four down to One as definitions 102 to 117.
            env.defineVariable(EmptyRecord.AccessorClosureFourSymbol0, new AccessorClosureFour(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureFourSymbol1, new AccessorClosureFour(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureFourSymbol2, new AccessorClosureFour(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureFourSymbol3, new AccessorClosureFour(3, env, globals)).forceAllSolutions();
            // Definitions 106 to 109. For example, AccessorClosureThreeSymbol1 is paired with
            // constructor argument 1.
            env.defineVariable(EmptyRecord.AccessorClosureThreeSymbol0, new AccessorClosureThree(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureThreeSymbol1, new AccessorClosureThree(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureThreeSymbol2, new AccessorClosureThree(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureThreeSymbol3, new AccessorClosureThree(3, env, globals)).forceAllSolutions();
            // Definitions 110 to 113, each forced before the next block begins.
            env.defineVariable(EmptyRecord.AccessorClosureTwoSymbol0, new AccessorClosureTwo(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureTwoSymbol1, new AccessorClosureTwo(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureTwoSymbol2, new AccessorClosureTwo(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureTwoSymbol3, new AccessorClosureTwo(3, env, globals)).forceAllSolutions();
            // AccessorClosureOne ends this run at definition 117.
            env.defineVariable(EmptyRecord.AccessorClosureOneSymbol0, new AccessorClosureOne(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureOneSymbol1, new AccessorClosureOne(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureOneSymbol2, new AccessorClosureOne(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.AccessorClosureOneSymbol3, new AccessorClosureOne(3, env, globals)).forceAllSolutions();
            // The ordinal ConsClosure classes run Fourth, Third, Second, First as definitions 118
            // to 133.
            env.defineVariable(EmptyRecord.FourthConsClosureSymbol0, new FourthConsClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FourthConsClosureSymbol1, new FourthConsClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FourthConsClosureSymbol2, new FourthConsClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FourthConsClosureSymbol3, new FourthConsClosure(3, env, globals)).forceAllSolutions();
            // Definitions 122 to 125, which keep the suffix-equals-argument pairing.
            env.defineVariable(EmptyRecord.ThirdConsClosureSymbol0, new ThirdConsClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ThirdConsClosureSymbol1, new ThirdConsClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ThirdConsClosureSymbol2, new ThirdConsClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ThirdConsClosureSymbol3, new ThirdConsClosure(3, env, globals)).forceAllSolutions();
            // Definitions 126 to 129. A failure here would leave definitions 1 to 125 in place,
            // plus whatever this block had already done.
            env.defineVariable(EmptyRecord.SecondConsClosureSymbol0, new SecondConsClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.SecondConsClosureSymbol1, new SecondConsClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.SecondConsClosureSymbol2, new SecondConsClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.SecondConsClosureSymbol3, new SecondConsClosure(3, env, globals)).forceAllSolutions();
            // FirstConsClosure ends the ordinal ConsClosure run at definition 133.
            env.defineVariable(EmptyRecord.FirstConsClosureSymbol0, new FirstConsClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FirstConsClosureSymbol1, new FirstConsClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FirstConsClosureSymbol2, new FirstConsClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FirstConsClosureSymbol3, new FirstConsClosure(3, env, globals)).forceAllSolutions();
            // The lettered PairSelectorClosure classes run D, C, B, A as definitions 134 to 149.
            env.defineVariable(EmptyRecord.PairSelectorClosureDSymbol0, new PairSelectorClosureD(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureDSymbol1, new PairSelectorClosureD(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureDSymbol2, new PairSelectorClosureD(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureDSymbol3, new PairSelectorClosureD(3, env, globals)).forceAllSolutions();
            // Definitions 138 to 141. For example, PairSelectorClosureCSymbol2 receives the
            // argument 2.
            env.defineVariable(EmptyRecord.PairSelectorClosureCSymbol0, new PairSelectorClosureC(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureCSymbol1, new PairSelectorClosureC(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureCSymbol2, new PairSelectorClosureC(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureCSymbol3, new PairSelectorClosureC(3, env, globals)).forceAllSolutions();
            // Definitions 142 to 145, again one new instance per symbol.
            env.defineVariable(EmptyRecord.PairSelectorClosureBSymbol0, new PairSelectorClosureB(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureBSymbol1, new PairSelectorClosureB(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureBSymbol2, new PairSelectorClosureB(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureBSymbol3, new PairSelectorClosureB(3, env, globals)).forceAllSolutions();
            // The A block ends the PairSelectorClosure run at definition 149.
            env.defineVariable(EmptyRecord.PairSelectorClosureASymbol0, new PairSelectorClosureA(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureASymbol1, new PairSelectorClosureA(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureASymbol2, new PairSelectorClosureA(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairSelectorClosureASymbol3, new PairSelectorClosureA(3, env, globals)).forceAllSolutions();
            // The PairChainClosure classes run Four down to One as definitions 150 to 165.
            env.defineVariable(EmptyRecord.PairChainClosureFourSymbol0, new PairChainClosureFour(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureFourSymbol1, new PairChainClosureFour(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureFourSymbol2, new PairChainClosureFour(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureFourSymbol3, new PairChainClosureFour(3, env, globals)).forceAllSolutions();
            // Definitions 154 to 157. Each result is forced before the Two block starts.
            env.defineVariable(EmptyRecord.PairChainClosureThreeSymbol0, new PairChainClosureThree(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureThreeSymbol1, new PairChainClosureThree(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureThreeSymbol2, new PairChainClosureThree(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureThreeSymbol3, new PairChainClosureThree(3, env, globals)).forceAllSolutions();
            // Definitions 158 to 161. For example, PairChainClosureTwoSymbol3 pairs with index 3.
            env.defineVariable(EmptyRecord.PairChainClosureTwoSymbol0, new PairChainClosureTwo(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureTwoSymbol1, new PairChainClosureTwo(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureTwoSymbol2, new PairChainClosureTwo(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureTwoSymbol3, new PairChainClosureTwo(3, env, globals)).forceAllSolutions();
            // PairChainClosureOne closes this run at definition 165.
            env.defineVariable(EmptyRecord.PairChainClosureOneSymbol0, new PairChainClosureOne(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureOneSymbol1, new PairChainClosureOne(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureOneSymbol2, new PairChainClosureOne(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainClosureOneSymbol3, new PairChainClosureOne(3, env, globals)).forceAllSolutions();
            // The lettered ConsPairClosure classes run D, C, B, A as definitions 166 to 181.
            env.defineVariable(EmptyRecord.ConsPairClosureDSymbol0, new ConsPairClosureD(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureDSymbol1, new ConsPairClosureD(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureDSymbol2, new ConsPairClosureD(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureDSymbol3, new ConsPairClosureD(3, env, globals)).forceAllSolutions();
            // Definitions 170 to 173, following the same construct, define, force sequence.
            env.defineVariable(EmptyRecord.ConsPairClosureCSymbol0, new ConsPairClosureC(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureCSymbol1, new ConsPairClosureC(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureCSymbol2, new ConsPairClosureC(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureCSymbol3, new ConsPairClosureC(3, env, globals)).forceAllSolutions();
            // Definitions 174 to 177. Every instance here still receives the shared env and
            // globals.
            env.defineVariable(EmptyRecord.ConsPairClosureBSymbol0, new ConsPairClosureB(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureBSymbol1, new ConsPairClosureB(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureBSymbol2, new ConsPairClosureB(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureBSymbol3, new ConsPairClosureB(3, env, globals)).forceAllSolutions();
            // ConsPairClosureA ends this run at definition 181.
            env.defineVariable(EmptyRecord.ConsPairClosureASymbol0, new ConsPairClosureA(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureASymbol1, new ConsPairClosureA(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureASymbol2, new ConsPairClosureA(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ConsPairClosureASymbol3, new ConsPairClosureA(3, env, globals)).forceAllSolutions();
            // The lettered ChainClosure classes run D, C, B, A as definitions 182 to 197.
            env.defineVariable(EmptyRecord.ChainClosureDSymbol0, new ChainClosureD(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureDSymbol1, new ChainClosureD(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureDSymbol2, new ChainClosureD(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureDSymbol3, new ChainClosureD(3, env, globals)).forceAllSolutions();
            // Definitions 186 to 189. For example, ChainClosureCSymbol0 pairs with index 0.
            env.defineVariable(EmptyRecord.ChainClosureCSymbol0, new ChainClosureC(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureCSymbol1, new ChainClosureC(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureCSymbol2, new ChainClosureC(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureCSymbol3, new ChainClosureC(3, env, globals)).forceAllSolutions();
            // Definitions 190 to 193. They are forced one at a time, in the written order.
            env.defineVariable(EmptyRecord.ChainClosureBSymbol0, new ChainClosureB(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureBSymbol1, new ChainClosureB(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureBSymbol2, new ChainClosureB(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureBSymbol3, new ChainClosureB(3, env, globals)).forceAllSolutions();
            // ChainClosureA ends this run at definition 197.
            env.defineVariable(EmptyRecord.ChainClosureASymbol0, new ChainClosureA(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureASymbol1, new ChainClosureA(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureASymbol2, new ChainClosureA(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ChainClosureASymbol3, new ChainClosureA(3, env, globals)).forceAllSolutions();
            // The ordinal PairClosure classes run Fourth, Third, Second, First as definitions 198
            // to 213.
            env.defineVariable(EmptyRecord.FourthPairClosureSymbol0, new FourthPairClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FourthPairClosureSymbol1, new FourthPairClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FourthPairClosureSymbol2, new FourthPairClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FourthPairClosureSymbol3, new FourthPairClosure(3, env, globals)).forceAllSolutions();
            // Definitions 202 to 205, each bound under its own distinct symbol.
            env.defineVariable(EmptyRecord.ThirdPairClosureSymbol0, new ThirdPairClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ThirdPairClosureSymbol1, new ThirdPairClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ThirdPairClosureSymbol2, new ThirdPairClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.ThirdPairClosureSymbol3, new ThirdPairClosure(3, env, globals)).forceAllSolutions();
            // Definitions 206 to 209. For example, SecondPairClosureSymbol1 receives the argument
            // 1.
            env.defineVariable(EmptyRecord.SecondPairClosureSymbol0, new SecondPairClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.SecondPairClosureSymbol1, new SecondPairClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.SecondPairClosureSymbol2, new SecondPairClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.SecondPairClosureSymbol3, new SecondPairClosure(3, env, globals)).forceAllSolutions();
            // FirstPairClosure ends this run at definition 213.
            env.defineVariable(EmptyRecord.FirstPairClosureSymbol0, new FirstPairClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FirstPairClosureSymbol1, new FirstPairClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FirstPairClosureSymbol2, new FirstPairClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.FirstPairClosureSymbol3, new FirstPairClosure(3, env, globals)).forceAllSolutions();
            // The lettered PairChainAtom classes come last, running D, C, B. They start at
            // definition 214.
            env.defineVariable(EmptyRecord.PairChainAtomDSymbol0, new PairChainAtomD(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomDSymbol1, new PairChainAtomD(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomDSymbol2, new PairChainAtomD(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomDSymbol3, new PairChainAtomD(3, env, globals)).forceAllSolutions();
            // Definitions 218 to 221. This is the final complete four-index block in the method.
            env.defineVariable(EmptyRecord.PairChainAtomCSymbol0, new PairChainAtomC(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomCSymbol1, new PairChainAtomC(1, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomCSymbol2, new PairChainAtomC(2, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomCSymbol3, new PairChainAtomC(3, env, globals)).forceAllSolutions();
            // PairChainAtomB appears under indices 0 and 1 here, as definitions 222 and 223. Both
            // are forced like every earlier one.
            env.defineVariable(EmptyRecord.PairChainAtomBSymbol0, new PairChainAtomB(0, env, globals)).forceAllSolutions();
            env.defineVariable(EmptyRecord.PairChainAtomBSymbol1, new PairChainAtomB(1, env, globals)).forceAllSolutions();
            // Definition 224, PairChainAtomB with index 2, is the only one not passed to
            // forceAllSolutions. Its Flowable becomes the method's return value, so the caller
            // decides when or whether it is driven.
            return env.defineVariable(EmptyRecord.PairChainAtomBSymbol2, new PairChainAtomB(2, env, globals));
        }
    }
}
