/*
 * Matches an expression against a chain of eleven alternatives and yields a stream of binding
 * frames, one for each alternative that succeeds. smatch starts from an empty PairFrame, and
 * MatchAll tries the first alternative: it binds the expression under Keywords.m24276 and keeps
 * that frame only if the procedure bound to Keywords.z124277 gives a result other than
 * Globals.FALSE. The later alternatives are reached through GenericPromise objects whose labels
 * call dispatches; labels 12 down to 4 each run one alternative and interleave it with the promise
 * for the next, and label 3 ends the chain. Alternatives two and three repeat the predicate test
 * with other procedures, and the rest accept expressions headed by a given functor keyword.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex {

/// <summary>
/// The env, globals and type fields set in the constructor are not declared in this class; they
/// come from Property.
/// </summary>
public class PatternMatchForm : Property {

/// <summary>
/// Entry for the first alternative; the rest are deferred behind the label 12 promise, so matching
/// the later ones is driven by the stream consumer through call.
/// </summary>
public Flowable MatchAll(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame __frame = cframe;
Flowable __r = null;
// The expression is bound in a new frame first, so the predicate can read it back by name from the
// adjoined environment.
__r = FilterByFirstPredicate(BindExpressionForFirstPredicate(exp, cframe, env, globals), env, globals);
// The promise holds __frame, the frame as passed in, so every later alternative starts from that
// frame and adds its own binding.
return __r.interleave(new GenericPromise(this, 12, new object[]{exp, __frame, env, globals}));
}

/// <summary>
/// Last alternative in the chain, reached only from label 3, which schedules nothing after it.
/// </summary>
public Flowable TryAlternative11(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor11(exp, cframe, env, globals);
}


public Flowable TryAlternative10(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor10(exp, cframe, env, globals);
}


public Flowable TryAlternative9(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor9(exp, cframe, env, globals);
}


public Flowable TryAlternative8(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor8(exp, cframe, env, globals);
}


public Flowable TryAlternative7(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor7(exp, cframe, env, globals);
}


public Flowable TryAlternative6(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor6(exp, cframe, env, globals);
}


public Flowable TryAlternative5(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor5(exp, cframe, env, globals);
}


public Flowable TryAlternative4(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctor4(exp, cframe, env, globals);
}


/// <summary>
/// Same bind-then-filter shape as the first alternative, but tested with the procedure bound to
/// Keywords.z124287.
/// </summary>
public Flowable TryAlternative3(Sexp exp, Frame cframe, Environment env, Globals globals) {
return FilterByThirdPredicate(BindExpressionForThirdPredicate(exp, cframe, env, globals), env, globals);
}


/// <summary>
/// Tested with the procedure bound to Keywords.m24282.
/// </summary>
public Flowable TryAlternative2(Sexp exp, Frame cframe, Environment env, Globals globals) {
return FilterBySecondPredicate(BindExpressionForSecondPredicate(exp, cframe, env, globals), env, globals);
}


/// <summary>
/// Succeeds only for an expression headed by Keywords.z124323 whose argument list is empty.
/// </summary>
public Flowable MatchFunctor11(Sexp exp, Frame cframe, Environment env, Globals globals) {
// exp is replaced by whatever wfeFunctorCheckExpression returns, and its cdr is the argument list;
// a null return means the functor did not match and yields the empty stream.
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z124323))) != null) return MatchEmptyArguments11(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchEmptyArguments11(Compound exp, Frame cframe, Environment env, Globals globals) {
// Adds no binding, so a match returns the incoming frame unchanged; one or more arguments give the
// empty stream.
if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
}


/// <summary>
/// Alternatives four to ten share this shape and differ only in the functor keyword checked, here
/// Keywords.m24320.
/// </summary>
public Flowable MatchFunctor10(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24320))) != null) return MatchArguments10(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments10(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment10(exp, exp, cframe, env, globals);
}


/// <summary>
/// Binds the whole argument list, as a SegmentAtom running from exp to Compound.nil, under
/// Keywords.z124293; a functor with three arguments yields one frame holding all three.
/// </summary>
public Flowable BindSegment10(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}


public Flowable MatchFunctor9(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24316))) != null) return MatchArguments9(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments9(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment9(exp, exp, cframe, env, globals);
}


public Flowable BindSegment9(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}


public Flowable MatchFunctor8(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24312))) != null) return MatchArguments8(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments8(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment8(exp, exp, cframe, env, globals);
}


public Flowable BindSegment8(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}


/// <summary>
/// Same as MatchFunctor10 with Keywords.m24308.
/// </summary>
public Flowable MatchFunctor7(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24308))) != null) return MatchArguments7(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments7(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment7(exp, exp, cframe, env, globals);
}


public Flowable BindSegment7(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}


public Flowable MatchFunctor6(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24304))) != null) return MatchArguments6(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments6(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment6(exp, exp, cframe, env, globals);
}


public Flowable BindSegment6(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}


public Flowable MatchFunctor5(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24300))) != null) return MatchArguments5(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments5(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment5(exp, exp, cframe, env, globals);
}


public Flowable BindSegment5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}


public Flowable MatchFunctor4(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Alternative four, the first of the functor checks, tested against Keywords.m24296.
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m24296))) != null) return MatchArguments4(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}


public Flowable MatchArguments4(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment4(exp, exp, cframe, env, globals);
}


public Flowable BindSegment4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(Keywords.z124293, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// Turns a candidate frame into zero or one frames, or one per result when the predicate returns
/// several values.
/// </summary>
public Flowable FilterByThirdPredicate(Flowable matchresult, Environment env, Globals globals) {
if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
Flowable __test = null;
// Casting matchresult to Frame relies on the Bind method having returned a frame; adjoining it
// makes the m24276 binding visible to the lookups.
__test = EvaluateThirdPredicate(env.adjoin((Frame)(matchresult)), globals);
// An empty predicate result rejects the frame; a single result is compared directly with
// Globals.FALSE; several results are flatmapped through label 2, which gives the frame once for
// every non-FALSE value, so two truthy results yield the frame twice.
if(__test == KStream.theEmptyStream) __test = KStream.theEmptyStream;
else if(__test.isSingletonStream()) if(__test != Globals.FALSE) __test = matchresult; else __test = KStream.theEmptyStream;
else __test = __test.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
return __test; }
}


public Flowable EvaluateThirdPredicate(Environment env, Globals globals) {
// Looks up the predicate and the bound expression, builds the argument list with cross over
// Compound.consFunc and Compound.nil, and applies the predicate with globals.
return env.lookupVariable(Keywords.z124287).apply(env.lookupVariable(Keywords.m24276).cross(Compound.consFunc, Compound.nil), null, globals);
}


public Flowable BindExpressionForThirdPredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Keywords.m24276 is the name all three predicates read through their Evaluate method.
cframe = cframe.addBinding(new Binding(Keywords.m24276, exp));
return cframe;
}

/// <summary>
/// Label 1 serves as this filter's continuation when the predicate yields several values.
/// </summary>
public Flowable FilterBySecondPredicate(Flowable matchresult, Environment env, Globals globals) {
if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
Flowable __test = null;
__test = EvaluateSecondPredicate(env.adjoin((Frame)(matchresult)), globals);
if(__test == KStream.theEmptyStream) __test = KStream.theEmptyStream;
else if(__test.isSingletonStream()) if(__test != Globals.FALSE) __test = matchresult; else __test = KStream.theEmptyStream;
else __test = __test.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
return __test; }
}


public Flowable EvaluateSecondPredicate(Environment env, Globals globals) {
// Differs from the other two predicate calls only in the procedure looked up.
return env.lookupVariable(Keywords.m24282).apply(env.lookupVariable(Keywords.m24276).cross(Compound.consFunc, Compound.nil), null, globals);
}


public Flowable BindExpressionForSecondPredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(Keywords.m24276, exp));
return cframe;
}

/// <summary>
/// Label 0 serves as this filter's continuation.
/// </summary>
public Flowable FilterByFirstPredicate(Flowable matchresult, Environment env, Globals globals) {
if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
Flowable __test = null;
__test = EvaluateFirstPredicate(env.adjoin((Frame)(matchresult)), globals);
if(__test == KStream.theEmptyStream) __test = KStream.theEmptyStream;
else if(__test.isSingletonStream()) if(__test != Globals.FALSE) __test = matchresult; else __test = KStream.theEmptyStream;
else __test = __test.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
return __test; }
}


public Flowable EvaluateFirstPredicate(Environment env, Globals globals) {
// Procedure under Keywords.z124277 decides the first alternative.
return env.lookupVariable(Keywords.z124277).apply(env.lookupVariable(Keywords.m24276).cross(Compound.consFunc, Compound.nil), null, globals);
}


public Flowable BindExpressionForFirstPredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(Keywords.m24276, exp));
return cframe;
}


/// <summary>
/// Single dispatch point for both kinds of deferred work: the filter continuations receive a
/// predicate value in arg, and the promise labels ignore arg and read expression, frame,
/// environment and globals from state in that order.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable __result = null;
switch(label) { 
// Labels 0 to 2 are identical; state[0] is the candidate frame, kept for any value other than
// Globals.FALSE.
case 0:
if(arg != Globals.FALSE) __result = (Flowable)state[0]; else return KStream.theEmptyStream;
break;
case 1:
if(arg != Globals.FALSE) __result = (Flowable)state[0]; else return KStream.theEmptyStream;
break;
case 2:
if(arg != Globals.FALSE) __result = (Flowable)state[0]; else return KStream.theEmptyStream;
break;
// End of the chain: TryAlternative11's stream is returned without anything interleaved.
case 3:
__result = TryAlternative11((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
// Each label from 4 to 12 runs one alternative and interleaves it with a promise for the label
// below, so label 12 covers alternatives two to eleven in order.
case 4:
__result = TryAlternative10((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 5:
__result = TryAlternative9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 6:
__result = TryAlternative8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 7:
__result = TryAlternative7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 8:
__result = TryAlternative6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 9:
__result = TryAlternative5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 10:
__result = TryAlternative4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 11:
__result = TryAlternative3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
// Reached from the promise MatchAll creates.
case 12:
__result = TryAlternative2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
}
// Any label outside 0 to 12 leaves __result null.
return __result;
}


/// <summary>
/// Defines itself in the given environment under Keywords.m24340, the same keyword it uses as its
/// type, so the form can be found by that name once constructed.
/// </summary>
public PatternMatchForm(Environment e, Globals g) {
this.env = e;
this.globals = g;
this.type = Keywords.m24340;
this.env.defineVariable(Keywords.m24340, this);
}


/// <summary>
/// Uses the env and globals passed in, not the fields set by the constructor, and starts from
/// PairFrame.nil so the only bindings are those the alternatives add.
/// </summary>
public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
Flowable r = null;
Frame cframe = PairFrame.nil;
r = MatchAll(exp, cframe, env, globals);
return r;
}
}


}
