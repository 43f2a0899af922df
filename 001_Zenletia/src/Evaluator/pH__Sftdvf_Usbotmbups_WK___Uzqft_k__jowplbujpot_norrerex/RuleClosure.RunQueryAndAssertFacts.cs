/*
 * Drives a pattern-matching and query evaluator built on Flowable streams, in which a result is a
 * Frame of bindings, a stream of several solutions, or KStream.theEmptyStream for failure. The
 * matchers walk a segment element by element, extend the frame with Letter1, FirstLetter and
 * RestLetters bindings, and hand the rest of the work to GenericInternalFunction continuations
 * through flatmap. Each continuation gets a state array holding the remaining input, the
 * environment and the globals. RunQuery and AssertFacts read FirstLetter and RestLetters from the
 * environment, so those bindings must already be in scope when they are called. Conditional steps
 * are deferred through ifinternalfunction objects built with pairs of integer ids.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
    public partial class RuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Builds a list whose head is FirstLetter and whose tail is RestLetters spliced in by
        /// appendFunc, passes it through Segment, then MapSegment with a fresh RuleClosure(13),
        /// then StringName, and defines TempName as the result. forceAllSolutions runs this
        /// eagerly, so TempName exists before the next statement looks it up.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(((Sexp) new RuleClosure(13, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.FirstLetter).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), null, globals))).forceAllSolutions();
            // Replaces TempName with RenameIfNeeded applied to four arguments: the old TempName,
            // ExpressionName, StringAppend of CurrentClassName, DotSeparator and the old TempName,
            // and the value of GetHandle invoked on MethodRef. The inner lookups read the value
            // from the previous statement before setVariable overwrites it.
            env.setVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.RenameIfNeeded).apply(env.lookupVariable(SymbolNames.TempName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.ExpressionName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentClassName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.DotSeparator).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, MUtils.theexecuting(new Compound((Sexp) SymbolNames.GetHandle, (Compound) Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Compound) Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)))), null, globals)).forceAllSolutions();
            // Compares TheMethodName with the renamed TempName through EqualCheck, then feeds the
            // outcome through two chained conditional branches, 2222/2221 and then 2224/2223.
            return env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.TheMethodName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2222, 2221, (Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2224, 2223, (Ifable) this, env, globals));
        }
        /// <summary>
        /// Succeeds only for a one-element list and binds SymbolX to that element in a fresh frame.
        /// For example, (65) gives {SymbolX: 65}, while () or (1 2) gives the empty stream. The
        /// frame itself is returned as the single solution.
        /// </summary>
        public Flowable MakeSingleBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable) exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies IntegerToChar to SymbolX, which MakeSingleBinding and BindArgumentList bind. The
        /// lookup fails if no frame in scope holds SymbolX.
        /// </summary>
        public Flowable WrapSingleArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }
        public Flowable ReduceItems(Environment env, Globals globals)
        {
            // Checks whether SegmentLength of Params equals IntegerOne and branches on the outcome
            // through conditional 2220/2219.
            return env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.IntegerOne).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2220, 2219, (Ifable) this, env, globals));
        }
        public Flowable MatchExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegment2(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a SegmentAtom and matches its unwrapped list. Any other expression fails at
        /// once.
        /// </summary>
        public Flowable MatchSegment2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchPattern2(((Sexp)((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Compares the first five list elements with five constants, in this order, and advances
        /// past each one. A mismatch or a list that ends early returns the empty stream before any
        /// binding is made.
        /// </summary>
        public Flowable MatchPattern2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp) SexpConstants.LowerACode))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp((Sexp) SexpConstants.LowerDCode))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp((Sexp) SexpConstants.LowerDCode))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp((Sexp) SexpConstants.UpperOCode))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp((Sexp) SexpConstants.LowerNCode))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            // At least one element must follow the five constants. That element goes to
            // MatchSubexpression, and the remaining tail is kept for continuation 39.
            if (exp != Compound.nil)
            {
                Flowable matchresult = MatchSubexpression(exp.car, cframe, env, globals);
                // State layout read by the continuation: [0] remaining list, [1] environment, [2]
                // globals.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 39, state));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the whole list in a SegmentAtom with an empty tail and binds it to RestLetters.
        /// This step cannot fail and returns the extended frame as the solution.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.RestLetters, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Binds exp to Letter1 and then filters that frame through CheckMatchResult2. Each
        /// surviving frame is passed to continuation 38, together with exp, the environment and the
        /// globals.
        /// </summary>
        public Flowable MatchSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable temp__3 = null;
            temp__3 = CheckMatchResult2(AddInputBinding(exp, cframe, env, globals), env, globals);
            Flowable matchresult = temp__3;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 38, state));
        }
        /// <summary>
        /// Binds FirstLetter to exp, which is the value RunQuery and AssertFacts later read as the
        /// head of their list.
        /// </summary>
        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.FirstLetter, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Filters a candidate frame by evaluating TestRuleApplicable in the environment extended
        /// with that frame. The cast to Frame assumes that any non-empty input is a single frame.
        /// </summary>
        public Flowable CheckMatchResult2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable temp__0 = null;
                temp__0 = TestRuleApplicable(env.adjoin((Frame) matchresult), globals);
                // An empty test result fails the match. A single result keeps the original frame
                // unless it is FALSE, in which case the match fails. A multi-solution result is
                // resolved per solution by continuation 37, which gets the frame in its state.
                if (temp__0 == KStream.theEmptyStream)
                    temp__0 = KStream.theEmptyStream;
                else if (temp__0.isSingletonStream())
                    if (temp__0 != Globals.FALSE)
                        temp__0 = matchresult;
                    else
                        temp__0 = KStream.theEmptyStream;
                else
                {
                    object[] state = new object[1];
                    state[0] = matchresult;
                    temp__0 = temp__0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 37, state));
                }
                return temp__0;
            }
        }
        public Flowable TestRuleApplicable(Environment env, Globals globals)
        {
            // Tests whether Letter1 is less than or equal to UpperZCode through LessOrEqual, then
            // branches through conditional 2218/2217.
            return env.lookupVariable(SymbolNames.LessOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.UpperZCode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2218, 2217, (Ifable) this, env, globals));
        }
        /// <summary>
        /// Binds the candidate element to Letter1 so that TestRuleApplicable can read it through
        /// the adjoined environment.
        /// </summary>
        public Flowable AddInputBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.Letter1, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Builds the same list, passed through Segment, MapSegment and StringName, as RunQuery
        /// does, but with RuleClosure(12), and defines the result as TempPropName.
        /// forceAllSolutions makes the definition happen before the return expression reads it.
        /// </summary>
        public Flowable AssertFacts(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolNames.TempPropName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(((Sexp) new RuleClosure(12, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.FirstLetter).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), null, globals))).forceAllSolutions();
            // Applies Arrow to MethodRef, then calls ChangeRefName with that result and
            // TempPropName.
            return env.lookupVariable(SymbolNames.ChangeRefName).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.TempPropName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same rule as MakeSingleBinding: only a one-element list binds SymbolX, and anything else
        /// fails with the empty stream.
        /// </summary>
        public Flowable BindArgumentList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable) exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable WrapArgumentsList(Environment env, Globals globals)
        {
            // Converts SymbolX with IntegerToChar, exactly as WrapSingleArgument does.
            return env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }
        public Flowable QueryAll(Environment env, Globals globals)
        {
            // Delegates straight to ExecuteQuery with the same environment and globals.
            return ExecuteQuery(env, globals);
        }
        public Flowable MatchAny(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Delegates straight to MatchSegmentAtom and passes the frame through unchanged.
            return MatchSegmentAtom(exp, cframe, env, globals);
        }
    }
}
