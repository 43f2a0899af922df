/*
 * Implements a one-argument closure whose body checks one list variable, then runs a chain of
 * conditional clauses over values such as m13774, m13784, z113789, m13794 and m13596, and returns
 * the expression built by the first clause whose condition holds. Each test yields a stream that
 * flatmap hands to an ifinternalfunction or GenericInternalFunction object carrying this instance
 * and a label. Those labels match the cases of ifmethod and call, so the branching lives in those
 * two switch statements. The Matches* methods are pattern matchers that build binding frames but
 * report only TRUE or FALSE to the chain. Segment patterns scan a list one position at a time and,
 * on a hit, interleave that result with a promise that resumes the scan one element later.
 */
namespace Zenletia.JLCA.Bootstrap {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// Both the captured environment, passed to the base constructor, and closureid are fixed at
    /// construction. Every label number created in this class must have a matching case in ifmethod
    /// or call, since an unmatched label leaves the result null.
    /// </summary>
    public class TranslationRuleClosure : ClosureAtom {
        /// <summary>
        /// Each case is one branch of the conditional chain started in EvaluateBody. These comments
        /// read each ifinternalfunction(a, b) as running case a when the incoming value is not
        /// FALSE and case b when it is. Case 1311 fits that reading: it feeds a constant TRUE into
        /// (1306, 1305), and 1305 only returns FALSE. A test followed by a pair that returns FALSE
        /// and TRUE (such as 1338/1337) inverts that test. A second test whose else case is FALSE
        /// makes a conjunction.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable result = null;
            switch (label) {
            // Reached when the first clause fails. The condition here is z113717(m13774, z113927),
            // or, if that is FALSE, z113717(m13774, m13926), finished through labels 8 and 7 in
            // call. A true result goes to 1336, otherwise to 1335.
            case 1341:
                Flowable firstTest = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.z113927).cross(Compound.consFunc, Compound.nil)), null, globals);
                TranslationRuleClosure instance36 = this;
                int label36 = 8;
                object[] state36 = new object[2];
                state36[(0)] = env;
                state36[(1)] = globals;
                result = firstTest.flatmap(new GenericInternalFunction(instance36, label36, state36)).flatmap(new ifinternalfunction(1336, 1335, this, env, globals));
                break;
            // Result of the first clause: z113819 applied to z113779, m13820 of m13774, a z113821
            // pair of m13822 of z113823 with m13784, and m13700 of m13596. Each argument list is
            // built right to left by consing onto Compound.nil.
            case 1342:
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, env.lookupVariable(Definitions.m13820).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.z113823).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13784).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
                break;
            // The or-test on m13774 in EvaluateBody was FALSE, so the first clause's conjunction
            // is FALSE and clause 1341 runs next.
            case 1339:
                result = Globals.FALSE;
                break;
            // Second half of the first clause: the clause holds only when z113717(m13784, m13718)
            // is FALSE, because 1338 and 1337 invert it.
            case 1340:
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13784).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1338, 1337, this, env, globals));
                break;
            case 1337:
                result = Globals.TRUE;
                break;
            case 1338:
                result = Globals.FALSE;
                break;
            // Third clause. z113717(m13774, z113923) must hold, and then case 1332 requires
            // z113717(z113789, m13718) to be FALSE. 1331 makes the conjunction FALSE when the
            // first test fails. True leads to 1334, false to 1333.
            case 1335:
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.z113923).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1332, 1331, this, env, globals)).flatmap(new ifinternalfunction(1334, 1333, this, env, globals));
                break;
            // Same shape as 1342 without the z113821 pair: z113819 over z113779, m13820 of m13774,
            // and m13700 of m13596.
            case 1336:
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, env.lookupVariable(Definitions.m13820).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
                break;
            // Fourth clause: z113717(m13774, z113891) must hold, and then case 1318 requires
            // z113717(m13794, m13718) to be FALSE. True leads to 1320, false to 1319.
            case 1333:
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.z113891).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1318, 1317, this, env, globals)).flatmap(new ifinternalfunction(1320, 1319, this, env, globals));
                break;
            // The condition holds only when the head of m13596 matches neither the nested form nor
            // the typed form; 1324/1323 and 1322/1321 invert each match. 1325 gives FALSE as soon
            // as the nested form matched, so the typed form is then not tried. Holding leads to
            // 1328, otherwise to 1327.
            case 1334:
                result = MatchesNestedForm(env, globals).flatmap(new ifinternalfunction(1324, 1323, this, env, globals)).flatmap(new ifinternalfunction(1326, 1325, this, env, globals)).flatmap(new ifinternalfunction(1328, 1327, this, env, globals));
                break;
            case 1331:
                result = Globals.FALSE;
                break;
            case 1332:
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.z113789).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1330, 1329, this, env, globals));
                break;
            case 1329:
                result = Globals.TRUE;
                break;
            case 1330:
                result = Globals.FALSE;
                break;
            // Built when the head of m13596 matched the nested or the typed form. It is z113819
            // over z113779, m13820 of m13774, a z113821 pair of m13822 of m13824 with z113857 of
            // z113789, a z113821 pair of m13822 of m13892 with m13822 of z113893, and m13700 of
            // m13596.
            case 1327:
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, env.lookupVariable(Definitions.m13820).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.m13824).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113857).apply(env.lookupVariable(Definitions.z113789).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.m13892).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.z113893).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
                break;
            // Built when neither form matched, as z113757 of two values. The first is m13706 of
            // (m13894, z113761 of (nil, m13762, z113789), z113895), wrapped by m13858 and then
            // m13700. The second is m13700 of m13596. The list given to z113761 starts with an
            // empty-list element, not with m13762.
            case 1328:
                result = env.lookupVariable(Definitions.z113757).apply(env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13858).apply(env.lookupVariable(Definitions.m13706).apply(((Sexp)Atoms.m13894).cross(Compound.consFunc, env.lookupVariable(Definitions.z113761).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)Atoms.m13762).cross(Compound.consFunc, env.lookupVariable(Definitions.z113789).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)Atoms.z113895).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                break;
            case 1325:
                result = Globals.FALSE;
                break;
            case 1326:
                result = MatchesTypedForm(env, globals).flatmap(new ifinternalfunction(1322, 1321, this, env, globals));
                break;
            case 1323:
                result = Globals.TRUE;
                break;
            case 1324:
                result = Globals.FALSE;
                break;
            case 1321:
                result = Globals.TRUE;
                break;
            case 1322:
                result = Globals.FALSE;
                break;
            // Fifth clause: z113717(m13774, m13856) leads to 1314 when true, otherwise to the
            // string check in 1313.
            case 1319:
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.m13856).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1314, 1313, this, env, globals));
                break;
            // z113819 over z113779, m13820 of m13774, a z113821 pair of m13822 of z113825 with
            // m13822 of m13826 of m13794, and m13700 of m13596.
            case 1320:
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, env.lookupVariable(Definitions.m13820).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.z113825).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13822).apply(env.lookupVariable(Definitions.m13826).apply(env.lookupVariable(Definitions.m13794).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
                break;
            case 1317:
                result = Globals.FALSE;
                break;
            case 1318:
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13794).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1316, 1315, this, env, globals));
                break;
            case 1315:
                result = Globals.TRUE;
                break;
            case 1316:
                result = Globals.FALSE;
                break;
            // Sixth clause. It holds when the head of m13774 is a string with the fixed
            // six-character start and final character checked by MatchPrefixChars. A match runs
            // EmitPrefixedName in 1312, otherwise the catch-all clause 1311 runs.
            case 1313:
                result = MatchesPrefixedName(env, globals).flatmap(new ifinternalfunction(1312, 1311, this, env, globals));
                break;
            case 1314:
                // Unlike the other z113819 results, the second element here is the constant atom
                // z113889 rather than m13820 of m13774.
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, ((Sexp)Atoms.z113889).cross(Compound.consFunc, env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.z113823).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Atoms.m13890).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
                break;
            case 1311:
                // The catch-all clause's condition is the constant TRUE, so this path continues in
                // 1306.
                result = ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(1306, 1305, this, env, globals));
                break;
            case 1312:
                result = EmitPrefixedName(env, globals);
                break;
            // Result when the head of m13596 matched the marked form. It uses the m13830 value
            // defined by EmitPrefixedName through z113857, and the constant m13856 where other
            // results use m13774.
            case 1309:
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, env.lookupVariable(Definitions.m13820).apply(((Sexp)Atoms.m13856).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.m13824).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113857).apply(env.lookupVariable(Definitions.m13830).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
                break;
            // Result when the marked form did not match. It is built like 1328, but with z113859
            // and m13860 around z113761 of (nil, m13762, m13830).
            case 1310:
                result = env.lookupVariable(Definitions.z113757).apply(env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13858).apply(env.lookupVariable(Definitions.m13706).apply(((Sexp)Atoms.z113859).cross(Compound.consFunc, env.lookupVariable(Definitions.z113761).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)Atoms.m13762).cross(Compound.consFunc, env.lookupVariable(Definitions.m13830).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)Atoms.m13860).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                break;
            case 1307:
                result = Globals.TRUE;
                break;
            case 1308:
                result = Globals.FALSE;
                break;
            case 1305:
                result = Globals.FALSE;
                break;
            case 1306:
                // z113717(m13774, m13718) selects the short result 1304 when true, otherwise the
                // assembled list of 1303.
                result = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1304, 1303, this, env, globals));
                break;
            case 1303:
                // z113819 over z113779, m13820 of m13774, then three optional pieces spliced in
                // with appendFunc, then m13700 of m13596. Each piece holds a z113821 pair only
                // when its variable (m13784, z113789 or m13794) fails z113717 against m13718
                // (cases 1291–1302). Otherwise the piece is z113681 applied to no arguments.
                // Example: if only z113789 passes that test, the m13784 and m13794 pieces carry
                // their pairs, and the z113789 piece is z113681 of no arguments.
                result = env.lookupVariable(Definitions.z113819).apply(env.lookupVariable(Definitions.z113779).cross(Compound.consFunc, env.lookupVariable(Definitions.m13820).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13784).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1292, 1291, this, env, globals)).flatmap(new ifinternalfunction(1294, 1293, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.z113789).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1296, 1295, this, env, globals)).flatmap(new ifinternalfunction(1298, 1297, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13794).cross(Compound.consFunc, ((Sexp)Atoms.m13718).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1300, 1299, this, env, globals)).flatmap(new ifinternalfunction(1302, 1301, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals);
                break;
            case 1304:
                // z113757 applied to z113827 of m13828 and to m13700 of m13596.
                result = env.lookupVariable(Definitions.z113757).apply(env.lookupVariable(Definitions.z113827).apply(((Sexp)Atoms.m13828).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                break;
            case 1301:
                // Pieces for m13794 spliced by 1303. 1299/1300 invert the m13718 test. 1302 wraps
                // a z113821 pair of m13822 of z113825 with m13826 of m13794 in z113681, and 1301
                // gives z113681 of no arguments.
                result = env.lookupVariable(Definitions.z113681).apply(Compound.nil, null, globals);
                break;
            case 1302:
                result = env.lookupVariable(Definitions.z113681).apply(env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.z113825).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13826).apply(env.lookupVariable(Definitions.m13794).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 1299:
                result = Globals.TRUE;
                break;
            case 1300:
                result = Globals.FALSE;
                break;
            case 1297:
                // Pieces for z113789. 1297 gives z113681 of no arguments. 1298 wraps a z113821
                // pair of m13822 of m13824 with z113761 of (nil, m13762, z113789).
                result = env.lookupVariable(Definitions.z113681).apply(Compound.nil, null, globals);
                break;
            case 1298:
                result = env.lookupVariable(Definitions.z113681).apply(env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.m13824).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.z113761).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)Atoms.m13762).cross(Compound.consFunc, env.lookupVariable(Definitions.z113789).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 1295:
                result = Globals.TRUE;
                break;
            case 1296:
                result = Globals.FALSE;
                break;
            case 1293:
                // Pieces for m13784. 1293 gives z113681 of no arguments. 1294 wraps a z113821 pair
                // of m13822 of z113823 with m13784.
                result = env.lookupVariable(Definitions.z113681).apply(Compound.nil, null, globals);
                break;
            case 1294:
                result = env.lookupVariable(Definitions.z113681).apply(env.lookupVariable(Definitions.z113821).apply(env.lookupVariable(Definitions.m13822).apply(((Sexp)Atoms.z113823).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Definitions.m13784).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 1291:
                result = Globals.TRUE;
                break;
            case 1292:
                result = Globals.FALSE;
                break;
            }
            return result;
        }
        /// <summary>
        /// Accepts exactly one argument. For (x) it returns a frame binding z113723 to x. For () or
        /// (x y) it returns the empty stream, which apply treats as no match. apply casts the
        /// returned value's head to Frame.
        /// </summary>
        public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Definitions.z113723, exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first clause's condition is (z113717(m13774, z113931) or z113717(m13774, m13930))
        /// and not z113717(m13784, m13718). Labels 10 and 9 in call handle the or, and the pairs
        /// 1340/1339 and 1342/1341 in ifmethod handle the rest.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals) {
            // EnsureEntryRegistered is forced to completion first, so any change to z113659 is
            // made before any clause is tested or built.
            EnsureEntryRegistered(env, globals).forceAllSolutions();
            Flowable firstTest = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.z113931).cross(Compound.consFunc, Compound.nil)), null, globals);
            TranslationRuleClosure instance37 = this;
            int label37 = 10;
            object[] state37 = new object[2];
            state37[(0)] = env;
            state37[(1)] = globals;
            return firstTest.flatmap(new GenericInternalFunction(instance37, label37, state37)).flatmap(new ifinternalfunction(1340, 1339, this, env, globals)).flatmap(new ifinternalfunction(1342, 1341, this, env, globals));
        }
        /// <summary>
        /// Short-circuit step of an or. A non-FALSE first test value is returned unchanged. Only
        /// FALSE triggers the second test, z113717(m13774, m13930), which EndFirstAlternative
        /// finishes through label 9. A symbolic value cannot be branched on and raises
        /// UnknownErrorException.
        /// </summary>
        public Flowable ContinueFirstAlternative(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE) {
                Flowable nextTest = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.m13930).cross(Compound.consFunc, Compound.nil)), null, globals);
                TranslationRuleClosure instance38 = this;
                int label38 = 9;
                object[] state38 = new object[2];
                state38[(0)] = env;
                state38[(1)] = globals;
                return nextTest.flatmap(new GenericInternalFunction(instance38, label38, state38));
            } else return arg;
        }
        /// <summary>
        /// Last step of the or: FALSE stays FALSE and any other value passes through, so the or
        /// yields the value of the last test it evaluated.
        /// </summary>
        public Flowable EndFirstAlternative(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE) return Globals.FALSE; else return arg;
        }
        /// <summary>
        /// Same short-circuit as ContinueFirstAlternative for the or in case 1341, with m13926 as
        /// the second test and label 7 to finish it.
        /// </summary>
        public Flowable ContinueSecondAlternative(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE) {
                Flowable nextTest = env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.m13774).cross(Compound.consFunc, ((Sexp)Atoms.m13926).cross(Compound.consFunc, Compound.nil)), null, globals);
                TranslationRuleClosure instance39 = this;
                int label39 = 7;
                object[] state39 = new object[2];
                state39[(0)] = env;
                state39[(1)] = globals;
                return nextTest.flatmap(new GenericInternalFunction(instance39, label39, state39));
            } else return arg;
        }
        public Flowable EndSecondAlternative(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE) return Globals.FALSE; else return arg;
        }
        /// <summary>
        /// Matches the head of the m13596 stream against (m13872 X (z113919 A B) Y) and returns
        /// TRUE on a match. When the match fails, the Otherwise fallback also leads to FALSE, so
        /// callers receive only a boolean and not the bindings.
        /// </summary>
        public Flowable MatchesNestedForm(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Definitions.m13596).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchNestedForm(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.TRUE;
            } else if ((matchresult = NestedFormOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.FALSE;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback pattern that accepts any expression by returning the frame it was given
        /// unchanged.
        /// </summary>
        public Flowable NestedFormOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp fails the check against m13872.
        /// Otherwise the cdr of its result is the argument list passed on.
        /// </summary>
        public Flowable MatchNestedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.m13872)) != null) return MatchNestedFormArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument is bound to z113869, and the second must match MatchInnerPair. For
        /// each frame MatchInnerPair yields, label 6 in call matches the remaining tail with
        /// MatchNestedFormTail. Example: (x (P a b) y), with P passing the z113919 check, gives
        /// z113869=x, z113915=a, m13916=b and m13868=y. Fewer than two arguments fail.
        /// </summary>
        public Flowable MatchNestedFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Definitions.z113869, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                Flowable innerMatch = MatchInnerPair(exp.car, cframe, env, globals);
                TranslationRuleClosure instance40 = this;
                int label40 = 6;
                object[] state40 = new object[3];
                state40[(0)] = exp.cdr;
                state40[(1)] = env;
                state40[(2)] = globals;
                return innerMatch.flatmap(new GenericInternalFunction(instance40, label40, state40));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one element must remain: (y) binds m13868 to y, while () or (y z) fail.
        /// </summary>
        public Flowable MatchNestedFormTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Definitions.m13868, exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        public Flowable MatchInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.z113919)) != null) return MatchInnerPairArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two arguments, bound in order to z113915 and m13916. Any other length gives the
        /// empty stream.
        /// </summary>
        public Flowable MatchInnerPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Definitions.z113915, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Definitions.m13916, exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Boolean wrapper like MatchesNestedForm, for the pattern (m13872 X N (m13908 T P)). P
        /// must also satisfy the predicate run by FilterByPredicate.
        /// </summary>
        public Flowable MatchesTypedForm(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Definitions.m13596).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchTypedForm(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.TRUE;
            } else if ((matchresult = TypedFormOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.FALSE;
            } else return Globals.FALSE;
        }
        public Flowable TypedFormOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchTypedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.m13872)) != null) return MatchTypedFormArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly three arguments: X is bound to z113869, N to m13774, and the last must
        /// match MatchTypeSpec. For example, (x n s extra) fails at the final length check. The
        /// m13774 bound here exists only in this match frame.
        /// </summary>
        public Flowable MatchTypedFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Definitions.z113869, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Definitions.m13774, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) return MatchTypeSpec(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable MatchTypeSpec(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.m13908)) != null) return MatchTypeSpecArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two arguments. The first is bound to z113905; the second is bound to m13898 by
        /// BindPredicateValue, and that frame must pass FilterByPredicate.
        /// </summary>
        public Flowable MatchTypeSpecArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Definitions.z113905, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) return FilterByPredicate(BindPredicateValue(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps or drops the candidate frame according to the predicate's answer. An empty answer
        /// gives empty, and a single answer keeps the frame unless it is FALSE. A multi-valued
        /// answer is flatmapped through label 5, which yields the frame for each non-FALSE answer
        /// and nothing for FALSE. Example: answers (TRUE FALSE TRUE) yield the frame twice.
        /// </summary>
        public Flowable FilterByPredicate(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
                Flowable answer = null;
                answer = EvaluatePredicate(env.adjoin((Frame)matchresult), globals);
                if (answer == KStream.theEmptyStream) answer = KStream.theEmptyStream; else if (answer.isSingletonStream()) if (answer != Globals.FALSE) answer = matchresult; else answer = KStream.theEmptyStream; else {
                    Flowable instance41 = answer;
                    TranslationRuleClosure instance42 = this;
                    int label42 = 5;
                    object[] state42 = new object[1];
                    state42[(0)] = matchresult;
                    answer = instance41.flatmap(new GenericInternalFunction(instance42, label42, state42));
                }
                return answer;
            }
        }
        /// <summary>
        /// Runs z113899 on m13898 and the constant m13900. The environment passed in is extended
        /// with the candidate frame, so m13898 resolves to the value just matched.
        /// </summary>
        public Flowable EvaluatePredicate(Environment env, Globals globals) {
            return env.lookupVariable(Definitions.z113899).apply(env.lookupVariable(Definitions.m13898).cross(Compound.consFunc, ((Sexp)Atoms.m13900).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable BindPredicateValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Definitions.m13898, exp));
            return cframe;
        }
        /// <summary>
        /// Returns TRUE only when the head of m13774 is a StringAtom whose characters pass
        /// MatchPrefixChars and the final-character search.
        /// </summary>
        public Flowable MatchesPrefixedName(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Definitions.m13774).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchPrefixedName(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.TRUE;
            } else if ((matchresult = PrefixedNameOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.FALSE;
            } else return Globals.FALSE;
        }
        public Flowable PrefixedNameOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Non-string values fail at once. Strings are matched as a list of character atoms.
        /// </summary>
        public Flowable MatchPrefixedName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) return MatchPrefixChars(((StringAtom)exp).toCharList(), cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first six characters must equal six fixed atoms, in order. The rest, passed with
        /// iseg at the same position so the segment starts there, must hold at least the final
        /// character that MatchPrefixedEnd requires. So a string of six characters or fewer fails.
        /// </summary>
        public Flowable MatchPrefixChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13850))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.z113849))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13848))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.z113847))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13846))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.z113845))) exp = exp.cdr; else return KStream.theEmptyStream;
            return MatchPrefixedSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m13844 to a SegmentAtom that runs from iseg to the current position and grows as
        /// the loop advances. Example: after the prefix, (a b c E), with E equal to m13834, fails
        /// at a, b and c because more than one element remains. It hits at E, with m13844 spanning
        /// (a b c).
        /// </summary>
        public Flowable MatchPrefixedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame scframe = cframe;
            Flowable matchresult = null;
            SegmentAtom vexp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Definitions.m13844, vexp));
            // The SegmentAtom is already bound in cframe, so setEnd changes the bound value. The
            // loop returns at the first hit, fixing the end there. The label-4 promise resumes at
            // the next position from the saved scframe, with a fresh SegmentAtom.
            for (; exp != Compound.nil; exp = exp.cdr, vexp.setEnd(exp)) if ((matchresult = MatchPrefixedEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                Flowable instance43 = matchresult;
                TranslationRuleClosure instance44 = this;
                int label44 = 4;
                object[] state44 = new object[5];
                state44[(0)] = exp;
                state44[(1)] = iseg;
                state44[(2)] = scframe;
                state44[(3)] = env;
                state44[(4)] = globals;
                return instance43.interleave(new GenericPromise(instance44, label44, state44));
            }
            // Reached when the loop has consumed the list; MatchPrefixedEnd of the empty list
            // yields the empty stream.
            return MatchPrefixedEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only on a one-element list holding m13834, that is, the string's last
        /// character.
        /// </summary>
        public Flowable MatchPrefixedEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13834))) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// m13830 is defined in env and forced before the chain is built, because cases 1309 and
        /// 1310 look it up. The chain selects 1310 when the head of m13596 does not match the
        /// marked form, and 1309 when it does.
        /// </summary>
        public Flowable EmitPrefixedName(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(Definitions.m13830, ExtractNameSuffix(env, globals))).forceAllSolutions();
            return MatchesMarkedForm(env, globals).flatmap(new ifinternalfunction(1308, 1307, this, env, globals)).flatmap(new ifinternalfunction(1310, 1309, this, env, globals));
        }
        /// <summary>
        /// Boolean wrapper for the pattern (m13872 X (z113867 m13864) Y) over the head of m13596.
        /// </summary>
        public Flowable MatchesMarkedForm(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Definitions.m13596).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchMarkedForm(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.TRUE;
            } else if ((matchresult = MarkedFormOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Globals.FALSE;
            } else return Globals.FALSE;
        }
        public Flowable MarkedFormOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchMarkedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.m13872)) != null) return MatchMarkedFormArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument is bound to z113869, and the second must be the form accepted by
        /// MatchMarker. For each resulting frame, label 3 in call matches the tail with
        /// MatchMarkedFormTail, which needs exactly one element and binds it to m13868.
        /// </summary>
        public Flowable MatchMarkedFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Definitions.z113869, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                Flowable markerMatch = MatchMarker(exp.car, cframe, env, globals);
                TranslationRuleClosure instance45 = this;
                int label45 = 3;
                object[] state45 = new object[3];
                state45[(0)] = exp.cdr;
                state45[(1)] = env;
                state45[(2)] = globals;
                return markerMatch.flatmap(new GenericInternalFunction(instance45, label45, state45));
            } else return KStream.theEmptyStream;
        }
        public Flowable MatchMarkedFormTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Definitions.m13868, exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.z113867)) != null) return MatchMarkerArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The marker form must have one argument equal to m13864. It adds no bindings.
        /// </summary>
        public Flowable MatchMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13864))) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Repeats the string match on m13774 and applies z113853 to the characters between the
        /// six-character start and the final character. appendFunc splices those characters in as
        /// separate arguments, so (a b c) gives z113853 applied to a, b and c. A non-matching value
        /// gives the constant atom z113855 from the fallback.
        /// </summary>
        public Flowable ExtractNameSuffix(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Definitions.m13774).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchNameForSuffix(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(Definitions.z113853).apply(env.lookupVariable(Definitions.m13844).cross(Compound.appendFunc, Compound.nil), null, globals);
            } else if ((matchresult = NameSuffixOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Atoms.z113855;
            } else return Globals.FALSE;
        }
        public Flowable NameSuffixOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchNameForSuffix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) return MatchSuffixPrefixChars(((StringAtom)exp).toCharList(), cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the same six atoms in the same order as MatchPrefixChars, so any string accepted
        /// there also passes here.
        /// </summary>
        public Flowable MatchSuffixPrefixChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13850))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.z113849))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13848))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.z113847))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13846))) exp = exp.cdr; else return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(((Sexp)Atoms.z113845))) exp = exp.cdr; else return KStream.theEmptyStream;
            return MatchSuffixSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same segment search as MatchPrefixedSegment, bound to m13844 and resumed through label
        /// 2.
        /// </summary>
        public Flowable MatchSuffixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame scframe = cframe;
            Flowable matchresult = null;
            SegmentAtom vexp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Definitions.m13844, vexp));
            for (; exp != Compound.nil; exp = exp.cdr, vexp.setEnd(exp)) if ((matchresult = MatchSuffixEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                Flowable instance46 = matchresult;
                TranslationRuleClosure instance47 = this;
                int label47 = 2;
                object[] state47 = new object[5];
                state47[(0)] = exp;
                state47[(1)] = iseg;
                state47[(2)] = scframe;
                state47[(3)] = env;
                state47[(4)] = globals;
                return instance46.interleave(new GenericPromise(instance47, label47, state47));
            }
            return MatchSuffixEnd(exp, cframe, env, globals);
        }
        public Flowable MatchSuffixEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13834))) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Ensures the list in z113659 holds an element matching (z113665 m13662). If the head is a
        /// SegmentAtom whose list already has one, z113659 is left as is and nil is returned.
        /// Otherwise, as when the head is not a SegmentAtom, z113659 is set to z113681 of its
        /// current elements followed by z113665 applied to m13662. Example: (p q) with no match
        /// becomes z113681 of (p q e), where e is z113665(m13662).
        /// </summary>
        public Flowable EnsureEntryRegistered(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Definitions.z113659).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchRegisteredSegment(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                return Compound.nil;
            } else if ((matchresult = RegisteredOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)matchresult.getHead());
                // The current z113659 is spliced in with appendFunc, and the single new element is
                // consed after it.
                return env.setVariable(Definitions.z113659, env.lookupVariable(Definitions.z113681).apply(env.lookupVariable(Definitions.z113659).cross(Compound.appendFunc, env.lookupVariable(Definitions.z113665).apply(((Sexp)Atoms.m13662).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
            } else return Globals.FALSE;
        }
        public Flowable RegisteredOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchRegisteredSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) return MatchRegisteredList(((SegmentAtom)exp).segmentValue(), cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable MatchRegisteredList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanRegisteredEntries(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position in the list, with z113677 bound to the elements skipped so far. A
        /// position whose element passes MatchEntryFunctor succeeds, and label 0 binds the rest of
        /// the list. Unlike the string scans, several positions can match, so the label-1 promise
        /// can yield more frames. EnsureEntryRegistered checks only whether any frame exists.
        /// </summary>
        public Flowable ScanRegisteredEntries(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame scframe = cframe;
            Flowable matchresult = null;
            SegmentAtom vexp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Definitions.z113677, vexp));
            for (; exp != Compound.nil; exp = exp.cdr, vexp.setEnd(exp)) if ((matchresult = MatchRegisteredEntry(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                Flowable instance48 = matchresult;
                TranslationRuleClosure instance49 = this;
                int label49 = 1;
                object[] state49 = new object[5];
                state49[(0)] = exp;
                state49[(1)] = iseg;
                state49[(2)] = scframe;
                state49[(3)] = env;
                state49[(4)] = globals;
                return instance48.interleave(new GenericPromise(instance49, label49, state49));
            }
            // After the loop exp is the empty list, which MatchRegisteredEntry rejects, so this
            // returns the empty stream.
            return MatchRegisteredEntry(exp, cframe, env, globals);
        }
        public Flowable MatchRegisteredEntry(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable functorMatch = MatchEntryFunctor(exp.car, cframe, env, globals);
                TranslationRuleClosure instance50 = this;
                int label50 = 0;
                object[] state50 = new object[3];
                state50[(0)] = exp.cdr;
                state50[(1)] = env;
                state50[(2)] = globals;
                return functorMatch.flatmap(new GenericInternalFunction(instance50, label50, state50));
            } else return KStream.theEmptyStream;
        }
        public Flowable MatchRegisteredRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRegisteredRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z113667 to a SegmentAtom covering exp through to the end of the list.
        /// </summary>
        public Flowable BindRegisteredRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Definitions.z113667, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.z113665)) != null) return MatchEntryFunctorArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The element must have the z113665 functor and exactly one argument equal to m13662.
        /// </summary>
        public Flowable MatchEntryFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(((Sexp)Atoms.m13662))) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created above. arg is the value delivered by the stream: a frame for labels 0, 3 and 6,
        /// and a test value for labels 5 and 7–10. state holds what the creator saved, in the order
        /// it was stored. Labels 1, 2 and 4 resume a segment scan one element past the saved
        /// position, using the saved starting frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 0:
                result = MatchRegisteredRest((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]);
                break;
            case 1:
                result = ScanRegisteredEntries(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]);
                break;
            case 2:
                result = MatchSuffixSegment(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]);
                break;
            case 3:
                result = MatchMarkedFormTail((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]);
                break;
            case 4:
                result = MatchPrefixedSegment(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]);
                break;
            case 5:
                // Label 5 returns directly, so a FALSE answer yields the empty stream and a
                // non-FALSE one yields the saved frame.
                if (arg != Globals.FALSE) result = (Flowable)state[(0)]; else return KStream.theEmptyStream;
                break;
            case 6:
                result = MatchNestedFormTail((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]);
                break;
            case 7:
                result = EndSecondAlternative(arg, (Environment)state[(0)], (Globals)state[(1)]);
                break;
            case 8:
                result = ContinueSecondAlternative(arg, (Environment)state[(0)], (Globals)state[(1)]);
                break;
            case 9:
                result = EndFirstAlternative(arg, (Environment)state[(0)], (Globals)state[(1)]);
                break;
            case 10:
                result = ContinueFirstAlternative(arg, (Environment)state[(0)], (Globals)state[(1)]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which body apply runs; the switch in apply has a body only for 0.
        /// </summary>
        int closureid = 0;
        public TranslationRuleClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// On a one-argument call, the bound frame is adjoined to the captured env, so z113723 is
        /// visible to EvaluateBody. When BindArguments rejects the arguments, the result depends on
        /// exp. z113633 gives the empty stream, and a SymbolAtom is returned unchanged. Anything
        /// else raises UnknownErrorException with exp's text, or with "Out of the language" when
        /// exp is null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable answer = null;
            Flowable cframe = null;
            switch (closureid) {
            case (0):
                cframe = BindArguments(args, env, globals);
                if (cframe != KStream.theEmptyStream) answer = EvaluateBody(env.adjoin((Frame)cframe.getHead()), globals);
                if (cframe == KStream.theEmptyStream)
                    if (exp == Definitions.z113633) answer = KStream.theEmptyStream; else if (exp is SymbolAtom) answer = exp; else throw new UnknownErrorException(exp == (null) ? "Out of the language" : ((Sexp)exp).ToString());
                break;
            }
            return answer;
        }
    }
}
