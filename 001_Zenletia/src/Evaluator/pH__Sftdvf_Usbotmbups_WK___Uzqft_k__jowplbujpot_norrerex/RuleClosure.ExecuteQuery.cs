/*
 * Builds a name for a property, hashes it against a property table, then tests a method's handle,
 * with lazy streams of solutions throughout. ExecuteQuery defines TempName, PropLeftSide and
 * HashResult in the environment in that order, because each later step looks up the earlier names.
 * The Reduce and Normalize methods take a reduced condition value. Each throws if the value is
 * still symbolic, returns any non-false value unchanged, and only does further work on
 * Globals.FALSE. The Match and Bind methods form a small pattern matcher. They pick elements off a
 * list, bind them into frames, and yield either a frame or KStream.theEmptyStream for no match.
 */
#pragma warning disable
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex {
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    public partial class RuleClosure : ClosureAtom {
        /// <summary>
        /// TempName comes from applying StringName to the MapSegment result. MapSegment gets a new
        /// RuleClosure(11) and a Segment built from FirstLetter followed by the elements of
        /// RestLetters. Each define is forced with forceAllSolutions before the next statement
        /// runs, so HashResult can read TempName and PropLeftSide.
        /// </summary>
        public Flowable ExecuteQuery(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(((Sexp)(new RuleClosure(11, env, globals))).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.FirstLetter).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.PropLeftSide, env.lookupVariable(SymbolNames.GetLeftSide).apply(MUtils.theexecuting(new Compound(((Sexp)SymbolNames.GetCompleteName), ((Compound)Compound.nil)), env.lookupVariable(SymbolNames.MethodRef)).apply(((Compound)Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
            // Runs the NullCheck on CurrentClassRef through three chained conditional steps. It is
            // forced only for its effects, and its result is dropped.
            env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.CurrentClassRef).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(((InternalFunction)(new ifinternalfunction(2210, 2209, this, env, globals)))).flatmap(((InternalFunction)(new ifinternalfunction(2212, 2211, this, env, globals)))).flatmap(((InternalFunction)(new ifinternalfunction(2214, 2213, this, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.HashResult, env.lookupVariable(SymbolNames.GetHash).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.PropLeftSide).cross(Compound.consFunc, ((Sexp)SexpConstants.DotSeparator).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropertyTable).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
            // Calls GetHandle on MethodRef with no arguments and passes the result to StIsActivex.
            // The method's own result is that stream flat-mapped through continuation 34, which
            // captures env and globals.
            Flowable c = env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound(((Sexp)SymbolNames.GetHandle), ((Compound)Compound.nil)), env.lookupVariable(SymbolNames.MethodRef)).apply(((Compound)Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            RuleClosure d = this;
            int e = 34;
            object[] a = new object[2];
            a[0] = env;
            a[1] = globals;
            return c.flatmap(((InternalFunction)(new GenericInternalFunction(d, e, a))));
        }
        
        /// <summary>
        /// Behaves like an `or`: any non-false value is returned as is. FALSE compares HashResult
        /// with NoProp through EqualCheck, then passes the result through continuation 32, a
        /// conditional step and continuation 33.
        /// </summary>
        public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals) {
            // A condition that still holds unbound symbols cannot be tested against FALSE, so
            // evaluation stops with an exception rather than choosing a branch.
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The reference equality works only because FALSE is the single shared Globals.FALSE
            // instance.
            if ((arg == Globals.FALSE)) {
                Flowable c = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.HashResult).cross(Compound.consFunc, ((Sexp)SymbolNames.NoProp).cross(Compound.consFunc, Compound.nil)), null, globals);
                RuleClosure d = this;
                int e = 32;
                object[] a = new object[2];
                a[0] = env;
                a[1] = globals;
                Flowable f = c.flatmap(((InternalFunction)(new GenericInternalFunction(d, e, a)))).flatmap(((InternalFunction)(new ifinternalfunction(2216, 2215, this, env, globals))));
                RuleClosure g = this;
                int h = 33;
                a = new object[2];
                a[0] = env;
                a[1] = globals;
                return f.flatmap(((InternalFunction)(new GenericInternalFunction(g, h, a))));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Same shape as ReduceFalseBranch, but on FALSE it runs NullCheck on HashResult and
        /// continues with continuation 31.
        /// </summary>
        public Flowable ReduceFalseAssertion(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                Flowable b = env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.HashResult).cross(Compound.consFunc, Compound.nil), null, globals);
                RuleClosure c = this;
                int d = 31;
                object[] a = new object[2];
                a[0] = env;
                a[1] = globals;
                return b.flatmap(((InternalFunction)(new GenericInternalFunction(c, d, a))));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Both branches return a value equal to arg, so any non-symbolic input comes back
        /// unchanged. The only real effect is the symbolic check.
        /// </summary>
        public Flowable NormalizeFalseValue(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Same logic as NormalizeFalseValue: symbolic input throws and anything else is returned
        /// unchanged.
        /// </summary>
        public Flowable KeepFalseOnly(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Matches only a list of exactly one element and binds SymbolX to that element in a fresh
        /// frame. For example, (a) gives a frame with SymbolX = a, while nil or (a b) give the
        /// empty stream, meaning no match.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Looks up SymbolX, so it needs an environment that already holds a frame from
        /// BindSingleElement, and applies IntegerToChar to it.
        /// </summary>
        public Flowable ListBoundValue(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Any expression that is not a SegmentAtom fails at once. A segment is unwrapped to its
        /// list and matched against the keyword prefix.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchKeywordPrefix(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes exp as both the segment and its start, so the whole list is bound as the rest
        /// segment.
        /// </summary>
        public Flowable MatchCompoundFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs a list whose first element equals LowerICode, whose second equals LowerSCode, and
        /// which has at least a third element. Failing any of these gives the empty stream. The
        /// third element is matched through MatchExpression. The rest of the list after it is
        /// captured for continuation 30, together with env and globals.
        /// </summary>
        public Flowable MatchKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && exp.car.equalp(((Sexp)SexpConstants.LowerICode)))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil) 
                        && exp.car.equalp(((Sexp)SexpConstants.LowerSCode)))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                Flowable b = MatchExpression(exp.car, cframe, env, globals);
                RuleClosure c = this;
                int d = 30;
                object[] a = new object[3];
                a[0] = exp.cdr;
                a[1] = env;
                a[2] = globals;
                return b.flatmap(((InternalFunction)(new GenericInternalFunction(c, d, a))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Wraps the list in a SegmentAtom ending in nil and binds it to RestLetters.
            // FirstLetter and RestLetters together are what ExecuteQuery rebuilds into a Segment.
            cframe = cframe.addBinding(new Binding(SymbolNames.RestLetters, ((Flowable)(new SegmentAtom(exp, ((Compound)Compound.nil))))));
            return cframe;
        }
        
        /// <summary>
        /// Binds the candidate to Letter1 and keeps the frame only if the test in CheckMatchResult3
        /// accepts it. The surviving frames then go to continuation 29, which also receives the
        /// original exp.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matchresult = null;
            matchresult = CheckMatchResult3(BindCandidate(exp, cframe, env, globals), env, globals);
            Flowable c = matchresult;
            RuleClosure d = this;
            int e = 29;
            object[] a = new object[3];
            a[0] = exp;
            a[1] = env;
            a[2] = globals;
            return c.flatmap(((InternalFunction)(new GenericInternalFunction(d, e, a))));
        }
        
        /// <summary>
        /// Binds FirstLetter to the matched expression in a new frame extended from cframe.
        /// </summary>
        public Flowable BindExpression3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolNames.FirstLetter, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Runs the candidate test in an environment extended with the match frame. An empty test
        /// result rejects the frame, and a single non-FALSE value keeps it. A single FALSE rejects
        /// it. A result with several solutions is flat-mapped through continuation 28, which
        /// receives the original frame.
        /// </summary>
        public Flowable CheckMatchResult3(Flowable matchresult, Environment env, Globals globals) {
            // An empty match result means no binding was made, so the test is skipped.
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable b = null;
            b = EvaluateCandidate(env.adjoin(((Frame)(matchresult))), globals);
            if ((b == KStream.theEmptyStream)) {
                b = KStream.theEmptyStream;
            }
            else {
                // A single value is compared directly to Globals.FALSE, so here the stream and its
                // one value are the same object.
                if (b.isSingletonStream()) {
                    if ((b != Globals.FALSE)) {
                        b = matchresult;
                    }
                    else {
                        b = KStream.theEmptyStream;
                    }
                }
                else {
                    Flowable c = b;
                    RuleClosure d = this;
                    int e = 28;
                    object[] a = new object[1];
                    a[0] = matchresult;
                    b = c.flatmap(((InternalFunction)(new GenericInternalFunction(d, e, a))));
                }
            }
            return b;
        }
        
        /// <summary>
        /// Compares Letter1 with the constant Value304 using EqualCheck, then passes the result to
        /// continuation 27. Letter1 must already be bound by BindCandidate in an adjoined frame.
        /// </summary>
        public Flowable EvaluateCandidate(Environment env, Globals globals) {
            Flowable b = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.Letter1).cross(Compound.consFunc, ((Sexp)SexpConstants.Value304).cross(Compound.consFunc, Compound.nil)), null, globals);
            RuleClosure c = this;
            int d = 27;
            object[] a = new object[2];
            a[0] = env;
            a[1] = globals;
            return b.flatmap(((InternalFunction)(new GenericInternalFunction(c, d, a))));
        }
        
        /// <summary>
        /// Binds Letter1 to the candidate, and CheckMatchResult3 then tests that binding.
        /// </summary>
        public Flowable BindCandidate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolNames.Letter1, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// A non-false arg short-circuits and is returned unchanged. On FALSE it tests Letter1
        /// against UpperZCode with LessOrEqual, passes that through a conditional step and then
        /// continuation 26.
        /// </summary>
        public Flowable ReduceCandidateFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                Flowable b = env.lookupVariable(SymbolNames.LessOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross(Compound.consFunc, ((Sexp)SexpConstants.UpperZCode).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(((InternalFunction)(new ifinternalfunction(2208, 2207, this, env, globals))));
                RuleClosure c = this;
                int d = 26;
                object[] a = new object[2];
                a[0] = env;
                a[1] = globals;
                return b.flatmap(((InternalFunction)(new GenericInternalFunction(c, d, a))));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Apart from throwing on symbolic input, returns arg itself, because the FALSE branch
        /// returns the same shared FALSE value.
        /// </summary>
        public Flowable NormalizeCandidate(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
    }
}
