/*
 * Matches a parsed expression against three shapes in turn and returns the result of the first
 * shape that fits. apply binds its arguments to the `expression` variable, and Evaluate reads that
 * back and tries MatchCall, then MatchOldParams, then MatchDefault. Each matcher returns either a
 * frame of bindings or the KStream empty-stream sentinel. A `$call` match needs a `$dot` form with
 * two parts, bound to `a` and `b`, followed by exactly one argument, bound to `p`; that last step
 * runs through flatmap and the label-0 case of call. Symbols holds the atoms the matchers compare
 * against and bind.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
public  class java_sql_ResultSetMetaData_isWritable : ClosureAtom
{
public java_sql_ResultSetMetaData_isWritable(Environment env) : base(env)
{
}
/// <summary>
/// Entry point when the closure is applied: the argument list is matched against a pattern built
/// from the `expression` symbol in the closure's own environment, and the resulting environment is
/// handed to Evaluate.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchEnv = null;
// The result of mmpat is cast straight to Environment, so it must yield an environment on success;
// `env` here is the closure environment passed to the constructor, not a parameter.
matchEnv = (Environment)MUtils.mmpat(SqlMapSymbols.Symbols.Expression, (Compound) args, (Environment) env);
return Evaluate(matchEnv, globals);
}
/// <summary>
/// Tries the three shapes in a fixed order and returns the first one that fits: a `$call` match
/// returns the `not-map` value, an `&gt;&gt;old-params` match returns the result of applying
/// `&gt;&gt;not-map`, and the default returns nil. FALSE is returned only when every matcher yields
/// the empty-stream sentinel.
/// </summary>
public Flowable Evaluate(Environment env, Globals globals) {
// The variable's value is a sequence, so getHead takes its first element as the expression to
// inspect.
Sexp expr = (Sexp)env.lookupVariable(SqlMapSymbols.Symbols.Expression).getHead();
Flowable flo = null;
// Every matcher starts from the empty PairFrame and extends it with addBinding, using the frame
// that call returns, so bindings from a failed branch never reach the next one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Success is tested by reference against the empty-stream sentinel; any other returned object
// counts as a match. For example, `($call ($dot r m) 5)` matches here, with a=r, b=m and p=5.
if (!((flo = MatchCall(expr, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
 // Only the first frame (getHead) is joined to the environment, so the bindings `a`, `b` and `p`
 // become visible to the lookup that follows.
 env = (Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flo.getHead());
// The value bound to `not-map` is returned as it is, without being applied, unlike the
// `>>old-params` branch below.
return (Flowable)env.lookupVariable(SqlMapSymbols.Symbols.NotMap);
} else if (!((flo = MatchOldParams(expr, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
 env = (Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flo.getHead());
// Here the `>>not-map` value is applied with an empty argument list and a null expression, after
// `p` has been bound to the single `>>old-params` argument.
return (Flowable)env.lookupVariable(SqlMapSymbols.Symbols.NotMapHook).apply((Compound)Compound.nil, null, globals);
} else if (!((flo = (Flowable)MatchDefault(expr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
 env = (Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flo.getHead());
// In the default case the expression is left unmapped and nil is returned.
return (Flowable)Compound.nil;
} else return (Flowable)Globals.FALSE;
}
/// <summary>
/// Fallback matcher: accepts any expression and adds no bindings, returning the given frame as its
/// result.
/// </summary>
public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
return (Flowable) cframe;
}
/// <summary>
/// Accepts only an expression headed by `&gt;&gt;old-params`; wfeFunctorCheckExpression returns
/// null for any other head, and the cdr of its result is the argument list.
/// </summary>
public Flowable MatchOldParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SqlMapSymbols.Symbols.OldParamsHook)) != null) return (Flowable)this.BindOldParamsArgs(((Compound)exp).cdr, cframe, env, globals); else return (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly one argument: `(&gt;&gt;old-params x)` binds p=x, while an empty list or
/// `(&gt;&gt;old-params x y)` gives the empty stream.
/// </summary>
public Flowable BindOldParamsArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
cframe = (Frame)cframe.addBinding(new Binding( SqlMapSymbols.Symbols.VarP, (Flowable)exp.car));
return (Flowable) cframe;
} return (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts only a `$call` form; its argument list, with the `$dot` form first and the call
/// arguments after it, goes to BindCallArgs.
/// </summary>
public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SqlMapSymbols.Symbols.CallPattern)) != null) return (Flowable)this.BindCallArgs(((Compound)exp).cdr, cframe, env, globals); else return (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the first argument as a `$dot` form, then continues with the remaining arguments through
/// a deferred step instead of binding them directly.
/// </summary>
public Flowable BindCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil)) {
// MatchDot yields the frame holding `a` and `b`, or the empty stream when the first argument is
// not a two-part `$dot` form.
Flowable flo = MatchDot(exp.car, cframe, env, globals);
java_sql_ResultSetMetaData_isWritable self = this;
// Label 0 selects the BindSingleParam case in call; it must agree with the check there.
int label = 0;
// The state order (rest of the arguments, environment, globals) is the order call reads back as
// state[0], state[1] and state[2].
object[] state = new object[3]{exp.cdr, env, globals};
// flatmap passes each frame produced by the dot match to call as its argument, so `p` is bound on
// top of `a` and `b`.
return (Flowable)flo.flatmap(new GenericInternalFunction(self, label, state));
} return (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Same rule as BindOldParamsArgs: exactly one remaining argument is bound to `p`. For `($call
/// ($dot r m) 5 6)` the rest is `(5 6)`, whose cdr is not nil, so the empty stream is returned for
/// that frame.
/// </summary>
public Flowable BindSingleParam(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
cframe = (Frame)cframe.addBinding(new Binding( SqlMapSymbols.Symbols.VarP, (Flowable)exp.car));
return (Flowable) cframe;
} return (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts only a `$dot` form and passes its parts to BindDotArgs; any other head gives the empty
/// stream.
/// </summary>
public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SqlMapSymbols.Symbols.DotPattern)) != null) return (Flowable)this.BindDotArgs(((Compound)exp).cdr, cframe, env, globals); else return (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the first part to `a` and the second to `b`. For `($dot r m)` the parts are `(r m)`,
/// giving a=r and b=m.
/// </summary>
public Flowable BindDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly two parts are required; one part or three parts give the empty stream and no bindings.
if (exp.Length() == 2) {
cframe = (Frame)cframe.addBinding(new Binding( SqlMapSymbols.Symbols.VarA, (Flowable)exp.car));
exp = exp.cdr;
cframe = (Frame)cframe.addBinding(new Binding( SqlMapSymbols.Symbols.VarB, (Flowable)exp.car));
exp = exp.cdr;
return (Flowable) cframe;
} return (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Continuation entry used by GenericInternalFunction: `label` picks the step to resume, `state`
/// carries the values captured when the continuation was made, and `arg` is the frame being
/// extended.
/// </summary>
public override Flowable call ( int label, object[] state, Sexp arg)
{
Flowable result = null;
int caseLabel = label;
// Label 0 is the only case; any other label returns null.
if (caseLabel == 0) {
// `arg` is cast to Frame, since flatmap supplies the frames produced by the dot match.
result = BindSingleParam((Compound)state[ 0], (Frame)arg, (Environment)state[ 1], (Globals)state[ 2]);
}
return (Flowable)result;
}
};
} namespace Zenletia.JLCA.Maps.SqlMapSymbols
{
/// <summary>
/// Static symbol atoms, each fetched from the parser's SymbolTable by name when the class is
/// initialised; the matchers and bindings in this file use the fields from this class.
/// </summary>
public  class Symbols
{
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayAccessTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array-access");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMethDiffBehave1073 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsAddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDiffReturnVal1043 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDbNullValue1062 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-db-null-value-1062");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeValueTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%type-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDatabaseMetadataQueryResults1130 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-database-metadata-equivalent-handles-query-results-1130");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppOleDbSchema = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-oledbschema");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempConnection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_connection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConnectStrChange1063 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-connect-str-change-1063");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%&");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConnectStrChange2_1064 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-connect-str-change2-1064");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConnLoginParam1066 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-conn-login-param-1066");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOfP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_parameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSupportClassname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
/// <summary>
/// Its value is applied with no arguments when an `&gt;&gt;old-params` form matches.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMapHook = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
/// <summary>
/// Its value is returned unapplied when a `$call` form matches.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamsHook = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverloadsTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModsHook = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclHook = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
/// <summary>
/// Head symbol recognised by MatchOldParams.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldParamsHook = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSourceExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
/// <summary>
/// Binding names `a` and `b` receive the two parts of a matched `$dot` form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareTempVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogOptimizedFuture1068 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
/// <summary>
/// Head symbol recognised by MatchCall.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentExceptionsThrown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-different-exceptions-thrown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverrideTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
/// <summary>
/// Variable that apply binds to the incoming arguments and Evaluate reads back.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
/// <summary>
/// Head symbol recognised by MatchDot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqualTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
/// <summary>
/// Binding name for the single argument, whether it comes from a `$call` or an `&gt;&gt;old-params`
/// form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppTransactionManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-transactionmanager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");

}}
