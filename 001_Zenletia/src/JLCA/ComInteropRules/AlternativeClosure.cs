/*
 * Builds the rewritten output for one class declaration: a PercentTempBlock holding PercentClass,
 * PercentExtends and PercentImplements forms, with either the class body or a warning and the
 * commented-out body. The switch in ifmethod maps integer labels to expression bodies. These read
 * the same environment bindings: NameAtom, Rest, Body, SecondString, ThirdString,
 * EmbeddedComments, ComMigrated and others. Nested choices pass a pair of labels to
 * ifinternalfunction together with this instance, env and globals, and each label used that way is
 * a case of the same switch. MakeSingleBinding turns a one-element list into a frame that binds
 * TlAtom.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.ComInteropRules
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;

    public partial class AlternativeClosure : ClosureAtom
    {
        /// <summary>
        /// Evaluates the body that belongs to label and returns it as a Flowable. The caller picks
        /// which label to run, and the same env and globals are used for every step of one
        /// evaluation.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // A label that matches no case leaves this at null, and null is what the method
            // returns.
            Flowable result = null;
            switch(label)
            {
                case 1381:
                    result = ExecuteRules(env, globals);
                    break;
                case 1382:
                    // The cons onto Compound.nil builds the one-element argument list
                    // (Definition), and that list is passed to the Arrow function.
                    result = env.lookupVariable(ComSymbols.Arrow).apply(env.lookupVariable(ComSymbols.Definition).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 1379:
                    // The Flowable from TestSingleMatch is chained into the label pair 1362/1361,
                    // so the result comes from ComposeAppendResult or from the three-step test
                    // chain in 1361.
                    result = TestSingleMatch(env, globals).flatmap(new ifinternalfunction(1362, 1361, this, env, globals));
                    break;
                case 1380:
                    result = RunPipeline(env, globals);
                    break;
                case 1377:
                    result = Globals.FALSE;
                    break;
                case 1378:
                    // Returns the value bound to ComClassVar without applying it.
                    result = env.lookupVariable(ComSymbols.ComClassVar);
                    break;
                case 1375:
                    // Output for a class with no extends or implements clause: ComMigrated, then a
                    // PercentClass of the name, Rest and an empty PercentExtends. Next comes the
                    // body part, then the embedded comments. The body part is the empty-body test
                    // on Body, chained into 1372/1371: an empty segment, or a warning plus the
                    // body passed through CommentsOut.
                    result = env.lookupVariable(ComSymbols.PercentTempBlock).apply(env.lookupVariable(ComSymbols.ComMigrated).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentClass).apply(env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentExtends).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.EmptySegmentPredicate).apply(env.lookupVariable(ComSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1372, 1371, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 1376:
                    // Output for a registered class that has no implements clause (the match of
                    // 1374 binds no ThirdString): its empty extends (SecondString), the body as it
                    // is and the embedded comments.
                    result = env.lookupVariable(ComSymbols.PercentTempBlock).apply(EvaluateAtom(env, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentComClass).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentClass).apply(env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentExtends).apply(env.lookupVariable(ComSymbols.SecondString).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Body).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
                    break;
                case 1373:
                    result = Globals.FALSE;
                    break;
                case 1374:
                    // Tests whether SecondString, the extends text, is an empty segment. The
                    // result is a Flowable that the caller chains further.
                    result = env.lookupVariable(ComSymbols.EmptySegmentPredicate).apply(env.lookupVariable(ComSymbols.SecondString).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 1371:
                    // Wraps two items in a PercentTempBlock and then a Segment: a PrintWarning for
                    // LogCommentedCallableWrapperKey with the class name, and a PercentCommentOpen
                    // around the body passed through CommentsOut. The body is kept as comments in
                    // the output and is not emitted as code.
                    result = env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentTempBlock).apply(env.lookupVariable(ComSymbols.PrintWarning).apply(env.lookupVariable(ComSymbols.LogCommentedCallableWrapperKey).cross(Compound.consFunc, env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentCommentOpen).apply(env.lookupVariable(ComSymbols.CommentsOut).apply(env.lookupVariable(ComSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 1372:
                    // The empty Segment used when the empty-body test picks this label; the class
                    // then gets no body text here.
                    result = env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, null, globals);
                    break;
                case 1369:
                    // Builds the same output as 1375, but its body part goes through the label
                    // pair 1364/1363.
                    result = env.lookupVariable(ComSymbols.PercentTempBlock).apply(env.lookupVariable(ComSymbols.ComMigrated).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentClass).apply(env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentExtends).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.EmptySegmentPredicate).apply(env.lookupVariable(ComSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1364, 1363, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 1370:
                    // Output for a registered class with both clauses: the ResolveSegmentBinding
                    // result and an empty PercentComClass form come first. Then a PercentClass
                    // follows, holding the name, Rest, PercentExtends of SecondString,
                    // PercentImplements of ThirdString, the body and the embedded comments.
                    result = env.lookupVariable(ComSymbols.PercentTempBlock).apply(ResolveSegmentBinding(env, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentComClass).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentClass).apply(env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentExtends).apply(env.lookupVariable(ComSymbols.SecondString).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentImplements).apply(env.lookupVariable(ComSymbols.ThirdString).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Body).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
                    break;
                case 1367:
                    result = Globals.FALSE;
                    break;
                case 1368:
                    // Combines two empty-segment tests: the test on SecondString is chained into
                    // the pair 1366/1365. There 1366 tests ThirdString and 1365 yields false.
                    result = env.lookupVariable(ComSymbols.EmptySegmentPredicate).apply(env.lookupVariable(ComSymbols.SecondString).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1366, 1365, this, env, globals));
                    break;
                case 1365:
                    result = Globals.FALSE;
                    break;
                case 1366:
                    result = env.lookupVariable(ComSymbols.EmptySegmentPredicate).apply(env.lookupVariable(ComSymbols.ThirdString).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 1363:
                    // Builds the same warning and commented-body segment as 1371.
                    result = env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentTempBlock).apply(env.lookupVariable(ComSymbols.PrintWarning).apply(env.lookupVariable(ComSymbols.LogCommentedCallableWrapperKey).cross(Compound.consFunc, env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.PercentCommentOpen).apply(env.lookupVariable(ComSymbols.CommentsOut).apply(env.lookupVariable(ComSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 1364:
                    result = env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, null, globals);
                    break;
                case 1361:
                    // Three chained steps. The empty test on ComStructMapOffsetVar goes to the
                    // pair 1356/1355, which yields FALSE or TRUE. That value goes to 1358/1357,
                    // which gives TestAlternativeSingle or FALSE. That result then goes to
                    // 1360/1359, which gives CollectResults or the output built in 1354.
                    result = env.lookupVariable(ComSymbols.EmptySegmentPredicate).apply(env.lookupVariable(ComSymbols.ComStructMapOffsetVar).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1356, 1355, this, env, globals)).flatmap(new ifinternalfunction(1358, 1357, this, env, globals)).flatmap(new ifinternalfunction(1360, 1359, this, env, globals));
                    break;
                case 1362:
                    result = ComposeAppendResult(env, globals);
                    break;
                case 1359:
                    // Starts from a constant TRUE, so the work is done by the label pair 1354/1353
                    // and not by a test.
                    result = Globals.TRUE.flatmap(new ifinternalfunction(1354, 1353, this, env, globals));
                    break;
                case 1360:
                    result = CollectResults(env, globals);
                    break;
                case 1357:
                    result = Globals.FALSE;
                    break;
                case 1358:
                    result = TestAlternativeSingle(env, globals);
                    break;
                case 1355:
                    result = Globals.TRUE;
                    break;
                case 1356:
                    result = Globals.FALSE;
                    break;
                case 1353:
                    result = Globals.FALSE;
                    break;
                case 1354:
                    // Wraps two parts in a PercentTempBlock. The first is the ProvePredicate
                    // result chained into 1352/1351, which gives an empty Segment or the
                    // ComMigrated binding. The second, appended after it, is the one-element list
                    // holding NewDefinition.
                    result = env.lookupVariable(ComSymbols.PercentTempBlock).apply(ProvePredicate(env, globals).flatmap(new ifinternalfunction(1352, 1351, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.NewDefinition).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 1351:
                    result = env.lookupVariable(ComSymbols.ComMigrated);
                    break;
                case 1352:
                    result = env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, null, globals);
                    break;
                case 1349:
                    result = Globals.TRUE;
                    break;
                case 1350:
                    // Makes a Compound that holds only the AddHeaderComments symbol, passes it
                    // with the Definition binding to MUtils.theexecuting, and applies what comes
                    // back to the list (ComMigrated).
                    result = MUtils.theexecuting(new Compound(ComSymbols.AddHeaderComments, Compound.nil), env.lookupVariable(ComSymbols.Definition)).apply(env.lookupVariable(ComSymbols.ComMigrated).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 1347:
                    result = Compound.nil;
                    break;
                case 1348:
                    // Copies the current Params binding into ComParametersVar in env. Any later
                    // case that reads ComParametersVar through the same env sees this value, and
                    // the Flowable returned by setVariable becomes the result.
                    result = env.setVariable(ComSymbols.ComParametersVar, env.lookupVariable(ComSymbols.Params));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns a frame with one binding when exp holds exactly one element, and otherwise the
        /// empty stream. A caller can tell a match from no match by which of these it gets.
        /// </summary>
        public Flowable MakeSingleBinding(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty PairFrame, so the frame returned holds only the TlAtom binding
            // added below.
            Frame frame = PairFrame.nil;
            // Not nil and a nil cdr means the list has exactly one element. For (x), car is x and
            // cdr is nil; for (x y), cdr is (y), so the test fails.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                // For exp = (x) the returned frame binds TlAtom to x.
                frame = frame.addBinding(new Binding(ComSymbols.TlAtom, exp.car));
                return frame;
            }
            // Reached for the empty list and for any list of two or more elements, for example (a
            // b).
            return KStream.theEmptyStream;
        }
    }
}
