using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.Closures4
{

public partial class RuleClosureAtom : ClosureAtom {
/// <summary>
/// Dispatches on closureid: 0 and 2 accept only an empty argument list, 1, 3 and 4 bind one argument
/// through a helper. When binding fails (exps is the empty stream), a CallXOperator expression
/// yields the empty stream, any other symbol returns itself unchanged, and anything else throws,
/// with a fixed message when exp is null.
/// </summary>
private int closureid = 0; public RuleClosureAtom(int cid, Environment env, Globals globals): base(env) => closureid = cid;public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
    Flowable res = null;
    Flowable exps = null;
    // Matches only a two-element list, binding the first element to AType and the second to
    // Expression; any other length gives the empty stream, which signals no match.
    switch (closureid){case 3: exps = BindSingleArgument(args, env, globals); if (exps != KStream.theEmptyStream) res  = ExecuteRuleBody(env.adjoin((Frame)exps.getHead()), globals); break;case 2: if (args == Compound.nil) { exps = PairFrame.nil; res  = CollectRuleAnswers(env.adjoin((Frame)exps.getHead()), globals); } else exps = KStream.theEmptyStream; break;case 1: exps = MatchSingleElement(args, SymbolNames.Csharp, env, globals); if (exps != KStream.theEmptyStream) res  = EvaluateAllSolutions(env.adjoin((Frame)exps.getHead()), globals); break;case 4: exps = MatchSingleElement(args, SymbolNames.Vb7, env, globals); if (exps != KStream.theEmptyStream) res  = TranslateExpressionOnly(env.adjoin((Frame)exps.getHead()), globals); break;case 0: if (args == Compound.nil) { exps = PairFrame.nil; res  = Evaluate(env.adjoin((Frame)exps.getHead()), globals); } else exps = KStream.theEmptyStream; break;default: break;}if (exps == KStream.theEmptyStream){ if (exp == SymbolNames.CallXOperator) res  = KStream.theEmptyStream; else if (exp is SymbolAtom) res  = exp; else throw new UnknownErrorException(exp != null ?  exp.ToString() : "Out of the language");} return res; }}public class ModuleTypeDefinition : TypeConstructor{

/// <summary>
/// Declares VjExpression as a type in env before binding functor, so the constructor's own
/// definition of VjExpression has a declared type to attach to.
/// </summary>
public static Flowable DefineTypeVariable(SymbolAtom functor, Environment env, Globals globals) { env.declareType(SymbolNames.VjExpression); return env.defineVariable(functor, new ModuleTypeDefinition(env, globals)); } 
/// <summary>
/// Order matters: helper closures and Type must exist before the context classification reads
/// TypeName and AType, and Trans is defined last, closure id 1 for C# and 4 for vb7. Each call is forced so its side
/// effects happen here rather than lazily.
/// </summary>
public override void execbody(Environment env, Globals globals){ InstallHelperClosures(env, globals).forceAllSolutions(); env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.AType)).forceAllSolutions(); MUtils.theexecuting(new Compound(SymbolNames.SetContextClassification, Compound.nil), env.lookupVariable(SymbolNames.AType)).apply(env.lookupVariable(SymbolNames.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); env.lookupVariable(SymbolNames.WriteDebug).apply((Markers.z117577).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); env.lookupVariable(SymbolNames.WriteDebug).apply(env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Self).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); env.defineVariable(SymbolNames.Trans, new RuleClosureAtom(1, env,globals)); env.defineVariable(SymbolNames.Trans, new RuleClosureAtom(4, env,globals)); }public Flowable InstallHelperClosures(Environment env, Globals globals){ ((Sexp)env.defineVariable(SymbolNames.Type, Compound.nil)).forceAllSolutions(); return env.defineVariable(SymbolNames.GetExpType, new RuleClosureAtom(0, env,globals)); }public override Flowable match(Compound exp, Environment env, Globals globals){ Frame frame = PairFrame.nil; if (exp.Length() == 2) { frame  = frame.addBinding(new Binding(SymbolNames.AType, exp.car)); exp  = exp.cdr; frame  = frame.addBinding(new Binding(SymbolNames.Expression, exp.car)); exp  = exp.cdr;  return frame;}return KStream.theEmptyStream; }public ModuleTypeDefinition(Environment e, Globals g) : base(SymbolNames.DollarGeneratedCast){ env = e; globals = g; type = SymbolNames.VjExpression; e.defineVariable(SymbolNames.VjExpression, this); } }
}
