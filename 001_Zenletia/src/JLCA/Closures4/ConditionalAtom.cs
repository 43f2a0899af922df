/*
 * Runs one of four two-argument operators, picked by the id given at construction. Each operator
 * binds its two arguments as String1 and String2 in a new frame and applies the
 * NumericStringCiRelation found in the environment to the list (String1 String2 'op). Ids 0 and 3
 * pass Less, id 1 passes Greater and id 2 passes Equal. Id 3 also sends each result element
 * through call, which reruns the relation with Equal when the element is FALSE. Every state array
 * passed to GenericInternalFunction holds env first and then globals, the order call reads them
 * back.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures4 {
public class ConditionalAtom : ClosureAtom {
/// <summary>
/// Dispatches on the label set by this class's GenericInternalFunction callbacks: label 1 comes
/// from EvaluateTestBranch and label 0 from ReduceFalseCondition. Any other label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable result = null;
switch (label) {
case 0 : result = this.ReduceConstantCondition(arg , (Environment)state[0] , (Globals)state[1]); break;
 case 1 : result = this.ReduceFalseCondition(arg , (Environment)state[0] , (Globals)state[1]); break;
}
return result;
}
/// <summary>
/// Selects the operator that apply runs; it is set only by the constructor.
/// </summary>
private int closureid =0;
public ConditionalAtom(int cid,Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Binding returns the empty stream when the argument count is wrong, and then the branch is
/// skipped. An id outside 0–3 leaves env_frame and result null, so apply returns null.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable env_frame = null;
switch(closureid) {
// The head of the bound frame is adjoined to the env held by the closure base, and the branch then
// evaluates against that extended environment.
case 3 : env_frame = this.BindTestOperands(args,env, globals); if (env_frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = this.EvaluateTestBranch(env.adjoin((Frame)(object)env_frame.getHead()) , globals); break;
case 2 : env_frame = this.BindAndOperands(args,env, globals); if (env_frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = this.EvaluateAndBranch(env.adjoin((Frame)(object)env_frame.getHead()) , globals); break;
case 1 : env_frame = this.BindOrOperands(args,env, globals); if (env_frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = this.EvaluateOrBranch(env.adjoin((Frame)(object)env_frame.getHead()) , globals); break;
case 0 : env_frame = this.BindNotOperands(args,env, globals); if (env_frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = this.EvaluateNotBranch(env.adjoin((Frame)(object)env_frame.getHead()) , globals); break;
}
// Wrong argument count: a CallXOperator expression yields the empty stream and any other symbol is
// returned as is. Anything else throws, with the message naming the expression, or "Out of the
// language" when it is null.
if (env_frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp==SymbolNames.CallXOperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if (exp is SymbolAtom) result = exp;
else throw new UnknownErrorException((exp==null)?"Out of the language":exp.ToString() );  // unkown exp type
}
return result;
}
/// <summary>
/// Builds a frame only for exactly two arguments. For example, (a b) binds String1 to a and String2
/// to b, while (a) or (a b c) yield the empty stream. The arguments are bound without being
/// evaluated here.
/// </summary>
public Flowable BindTestOperands(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp.Length() == 2) {
frame = frame.addBinding(new Binding(SymbolNames.String1,(Flowable)exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(SymbolNames.String2,(Flowable)exp.car));
exp = exp.cdr;
return frame;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Flowable EvaluateTestBranch(Environment env, Globals globals) {
// Builds the list by consing from the right onto nil, giving (String1 String2 'Less), and applies
// the relation with a null expression.
Flowable stream = env.lookupVariable(SymbolNames.NumericStringCiRelation).apply(env.lookupVariable(SymbolNames.String1).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.String2).cross((InternalFunction)Compound.consFunc,((Sexp)new QuotedAtom(SymbolNames.Less)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null, globals);
object[] state = new object[2];
state[0] = env;
state[1] = globals;
// Each element of the Less result goes to ReduceFalseCondition through label 1.
return stream.flatmap(new GenericInternalFunction(this, 1, state));
}
/// <summary>
/// A non-FALSE constant element is kept unchanged. A FALSE element is replaced by the stream from
/// rerunning the relation with Equal, and each element of that stream is checked by
/// ReduceConstantCondition. For example, if Less gives FALSE and Equal gives x, the test yields x.
/// </summary>
public Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
// A symbolic element cannot be decided, so evaluation stops with an exception.
if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
else if (arg == Globals.FALSE) {
Flowable stream = env.lookupVariable(SymbolNames.NumericStringCiRelation).apply(env.lookupVariable(SymbolNames.String1).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.String2).cross((InternalFunction)Compound.consFunc,((Sexp)new QuotedAtom(SymbolNames.Equal)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null, globals);
object[] state = new object[2];
state[0] = env;
state[1] = globals;
return stream.flatmap(new GenericInternalFunction(this, 0, state));
} else return arg;
}
/// <summary>
/// Final check on the Equal results: symbolic values throw, and every other value, FALSE included,
/// is returned unchanged.
/// </summary>
public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) {
if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
else if (arg == Globals.FALSE) {
return Globals.FALSE;
} else return arg;
}
/// <summary>
/// Same two-argument binding as BindTestOperands; apply uses it for id 2.
/// </summary>
public Flowable BindAndOperands(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp.Length() == 2) {
frame = frame.addBinding(new Binding(SymbolNames.String1,(Flowable)exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(SymbolNames.String2,(Flowable)exp.car));
exp = exp.cdr;
return frame;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Id 2 makes one relation call with Equal and returns its stream without post-processing.
/// </summary>
public Flowable EvaluateAndBranch(Environment env, Globals globals) {
return env.lookupVariable(SymbolNames.NumericStringCiRelation).apply(env.lookupVariable(SymbolNames.String1).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.String2).cross((InternalFunction)Compound.consFunc,((Sexp)new QuotedAtom(SymbolNames.Equal)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null, globals);
}
/// <summary>
/// Same two-argument binding; apply uses it for id 1.
/// </summary>
public Flowable BindOrOperands(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp.Length() == 2) {
frame = frame.addBinding(new Binding(SymbolNames.String1,(Flowable)exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(SymbolNames.String2,(Flowable)exp.car));
exp = exp.cdr;
return frame;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Id 1 makes one relation call with Greater and returns its stream directly.
/// </summary>
public Flowable EvaluateOrBranch(Environment env, Globals globals) {
return env.lookupVariable(SymbolNames.NumericStringCiRelation).apply(env.lookupVariable(SymbolNames.String1).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.String2).cross((InternalFunction)Compound.consFunc,((Sexp)new QuotedAtom(SymbolNames.Greater)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null, globals);
}
/// <summary>
/// Same two-argument binding; apply uses it for id 0.
/// </summary>
public Flowable BindNotOperands(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp.Length() == 2) {
frame = frame.addBinding(new Binding(SymbolNames.String1,(Flowable)exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(SymbolNames.String2,(Flowable)exp.car));
exp = exp.cdr;
return frame;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Id 0 makes the same Less call as the first step of the test branch, without the FALSE handling.
/// </summary>
public Flowable EvaluateNotBranch(Environment env, Globals globals) {
return env.lookupVariable(SymbolNames.NumericStringCiRelation).apply(env.lookupVariable(SymbolNames.String1).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.String2).cross((InternalFunction)Compound.consFunc,((Sexp)new QuotedAtom(SymbolNames.Less)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null, globals);
}
}
}
