/*
 * Evaluates one numbered piece of a rule closure's body per call and returns the resulting
 * Flowable, as part of translating method declarations. The pieces emit warnings into a statements
 * collector, rewrite modifier lists, and assemble call, cast and return structures from marker
 * functions looked up by name. All state is shared through the Environment passed in: labels read
 * variables such as Params, ReturnType, Modifiers and NewMapMods, and some labels overwrite
 * Modifiers, NewMapMods, Result, MapResult and flags, so a later label sees what an earlier one
 * stored. Conditions are chained by flatmapping a test result through ifinternalfunction objects
 * that hold two labels of this same switch plus this closure, env and globals. Larger steps are
 * handed to helpers of this partial class such as Run, ApplyRule or RunRuleSet.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
public partial class RuleClosure3 : ClosureAtom {
    /// <summary>
    /// The label picks one case, and the order of the cases has no effect on which one runs. The
    /// helper calls and the apply calls receive this env and globals, and the nested RuleClosure3
    /// and internal-function objects built here are given the same two values. Repeated casts such
    /// as (Environment)(Environment)env do nothing at run time.
    /// </summary>
    public override Flowable ifmethod (
        int label,
        Environment env,
        Globals globals) {
        // There is no default case, so an unlisted label leaves this null and the caller gets null
        // back rather than an exception.
        Flowable returnValue = null;
        switch (label) {
            // Labels 1279 and 1280 form a pair like many below: the odd label returns a constant
            // (here nil) and the even one does the work, here delegating to Run.
            case 1279: returnValue = (Flowable)Compound.nil; break;
            case 1280: returnValue = (Flowable)Run((Environment)env,(Globals)globals); break;
            case 1277: returnValue = (Flowable)Globals.TRUE; break;
            // Profiler is looked up on each call rather than cached, so rebinding Profiler in env
            // changes which object receives FinishBlock. Passing Compound.nil applies FinishBlock
            // with no arguments.
            case 1278: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.FinishBlock, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Profiler)).apply(Compound.nil, null, (Globals)(Globals)globals)); break;
            case 1275: returnValue = (Flowable)Globals.FALSE; break;
            // 1276 and 1272 only read IsProfilingEnvironments; they sit beside the finish (1278)
            // and start (1274) labels, and no case in this switch writes the flag.
            case 1276: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsProfilingEnvironments); break;
            case 1273: returnValue = (Flowable)Globals.TRUE; break;
            // The start call differs from the finish call only in its argument. Consing
            // SharedAtoms.LocalRenamingLabel onto nil gives a one-element list, so StartBlock
            // receives that label as its single argument.
            case 1274: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.StartBlock, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Profiler)).apply(((Flowable)((Sexp)SharedAtoms.LocalRenamingLabel).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, (Globals)(Globals)globals)); break;
            case 1271: returnValue = (Flowable)Globals.FALSE; break;
            case 1272: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsProfilingEnvironments); break;
            // 1269 delegates to EvaluateClauses. Its partner 1270 reads Result, the variable that
            // 1146 rewrites, so the value it returns depends on whether 1146 has already run in
            // this env.
            case 1269: returnValue = (Flowable)EvaluateClauses((Environment)env,(Globals)globals); break;
            case 1270: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Result); break;
            case 1267: returnValue = (Flowable)Compound.nil; break;
            // Builds one MethodMarker application whose list argument is assembled in this order:
            // the corrected NewMapName at the head, the elements of MatchHeadRule's result spliced
            // in by append, an ArgsMarker element, a SeqMarker element, the elements of
            // TryApplyRule's result, and last an EmbeddedCommentsMarker around an empty Segment.
            // The ArgsMarker element maps a fresh RuleClosure3(8) over RenameInCaseParams(Params,
            // NewMapParams). The SeqMarker element flatmaps IsEmptySegment(NewMapResultantType)
            // through GenericInternalFunction 41 and then through labels 1264/1263.
            case 1268: returnValue = (Flowable)((Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.MethodMarker)).apply(((Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GeneralNameCorrection)).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, MatchHeadRule((Environment)env,(Globals)globals).cross((InternalFunction)Compound.appendFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ArgsMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.MapSegment).apply(new RuleClosure3(8,env,globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.RenameInCaseParams).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapParams).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.appendFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.SeqMarker).apply(((Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsEmptySegment)).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapResultantType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,41,new object[] { env, globals })).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1264,1263,this,env,globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, TryApplyRule((Environment)env,(Globals)globals).cross((InternalFunction)Compound.appendFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EmbeddedCommentsMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment)
.apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)))))),
null, (Globals)(Globals)globals); break;
            // A constant pair with no side effects: 1265 gives TRUE and 1266 gives FALSE.
            case 1265: returnValue = (Flowable)Globals.TRUE; break;
            case 1266: returnValue = (Flowable)Globals.FALSE; break;
            // 1263 wraps the call that 1264 builds: ReturnMarker of GeneratedCastCs, whose
            // argument list is NewMapResultantType's elements followed by Arrow(ReturnType) and
            // the CallMarker structure. The call is written out separately in 1263 and 1264, so a
            // change to one, for example to the MatchParams arguments, has to be repeated in the
            // other to keep both branches alike.
            case 1263: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ReturnMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GeneratedCastCs).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapResultantType).cross((InternalFunction)Compound.appendFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Arrow)
.apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ReturnType).cross((InternalFunction)Compound.consFunc, Compound.nil), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CallMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IdMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GeneralNameCorrection).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapName).cross((InternalFunction)Compound.consFunc, Compound.nil), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ParamMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.MatchParams).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, ((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapParams).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.appendFunc, Compound.nil),
null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            // 1264 builds a CallMarker with two arguments: IdMarker of the corrected NewMapName,
            // and ParamMarker of MatchParams(Params, NewMapParams) with that result appended to
            // nil.
            case 1264: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CallMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IdMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GeneralNameCorrection).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ParamMarker).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.MatchParams).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, ((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapParams).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.appendFunc, Compound.nil),
null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null,
(Globals)(Globals)globals); break;
            // 1261 and 1262 each pass a single name to GeneralNameCorrection, the original
            // NameSymbol and the mapped NewMapName respectively. Neither stores anything.
            case 1261: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GeneralNameCorrection).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1262: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GeneralNameCorrection).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1259: returnValue = (Flowable)Globals.TRUE; break;
            case 1260: returnValue = (Flowable)Globals.FALSE; break;
            case 1257: returnValue = (Flowable)Globals.TRUE; break;
            // 1258 delegates to ApplyRule, and 1257 is its constant TRUE partner.
            case 1258: returnValue = (Flowable)ApplyRule((Environment)env,(Globals)globals); break;
            case 1255: returnValue = (Flowable)Globals.TRUE; break;
            case 1256: returnValue = (Flowable)Globals.FALSE; break;
            case 1253: returnValue = (Flowable)Globals.TRUE; break;
            // 1254 delegates to RunAllSolutions.
            case 1254: returnValue = (Flowable)RunAllSolutions((Environment)env,(Globals)globals); break;
            case 1251: returnValue = (Flowable)Globals.TRUE; break;
            case 1252: returnValue = (Flowable)Globals.FALSE; break;
            // 1249 applies Segment to no arguments. 1250 prints LogChangedModifierNonVirtual
            // through PrintWarning directly, unlike 1234 and 1228, which hand their warning to
            // StatementsControl's AddPreStats.
            case 1249: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(Compound.nil, null,
(Globals)(Globals)globals); break;
            case 1250: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PrintWarning).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.LogChangedModifierNonVirtual).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1247: returnValue = (Flowable)Globals.TRUE; break;
            case 1248: returnValue = (Flowable)Globals.FALSE; break;
            // 1245 and 1246 have the same bodies as 1249 and 1250 but are separate labels, so
            // editing one pair leaves the other unchanged.
            case 1245: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(Compound.nil, null,
(Globals)(Globals)globals); break;
            case 1246: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PrintWarning).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.LogChangedModifierNonVirtual).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1243: returnValue = (Flowable)Globals.TRUE; break;
            case 1244: returnValue = (Flowable)Globals.FALSE; break;
            case 1241: returnValue = (Flowable)Globals.TRUE; break;
            // 1242 calls ConsSegment with two arguments, a fresh NewModifierMarker() and the
            // current NewMapMods, and stores the result back into NewMapMods. The label returns
            // whatever setVariable returns. Running it a second time feeds the already updated
            // value in again.
            case 1242: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.NewMapMods,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ConsSegment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewModifierMarker).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapMods).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)); break;
            case 1239: returnValue = (Flowable)Globals.TRUE; break;
            case 1240: returnValue = (Flowable)Globals.FALSE; break;
            // 1237 delegates to EvaluateFilterQuery.
            case 1237: returnValue = (Flowable)EvaluateFilterQuery((Environment)env,(Globals)globals); break;
            // 1238 passes three arguments to PaintMethodTrans in the order Params, NameSymbol,
            // Modifiers, and that order has to match the parameters PaintMethodTrans expects.
            case 1238: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PaintMethodTrans).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc,
((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Modifiers).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, (Globals)(Globals)globals); break;
            // 1235 compares CompleteMapName with SharedAtoms.JavaThreadRunName using
            // EqualPredicate, passes the outcome through GenericInternalFunction 26, then through
            // labels 1232/1231, then through 1234/1233. Both labels of the first pair are
            // constants, 1232 giving FALSE and 1231 TRUE, so that stage only reduces the outcome
            // to one of these two booleans. The last pair then chooses between the warning of 1234
            // and the TRUE of 1233.
            case 1235: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate)
.apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CompleteMapName).cross((InternalFunction)Compound.consFunc,
((Sexp)SharedAtoms.JavaThreadRunName).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26,new object[] { env, globals })).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1232,1231,this,env,globals)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1234,1233,this,env,globals)); break;
            // 1236 replaces Modifiers with a Segment built from the current Modifiers followed by
            // OverridesKeyword(); append puts the keyword last, whereas 1188 conses
            // DefaultAccessKeyword() in front. For example, with two modifiers Segment receives
            // three arguments, and the keyword is the third.
            case 1236: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.Modifiers,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Modifiers).cross((InternalFunction)Compound.appendFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.OverridesKeyword).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)); break;
            case 1233: returnValue = (Flowable)Globals.TRUE; break;
            // 1234 builds the warning as PrintWarning(LogMethodDeclNotSupported, CompleteMapName)
            // and passes that single value to the AddPreStats member of StatementsControl, which
            // is looked up fresh from env on each call.
            case 1234: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.StatementsControl)).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PrintWarning).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.LogMethodDeclNotSupported).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CompleteMapName).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)); break;
            case 1231: returnValue = (Flowable)Globals.TRUE; break;
            case 1232: returnValue = (Flowable)Globals.FALSE; break;
            // 1229 reads Temp. 1230 starts a chain that first compares ReturnType with
            // VoidKeyword() and then passes the outcome through labels 1226/1225 and 1228/1227.
            case 1229: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Temp); break;
            // In this chain, 1226 compares NameSymbol with SharedAtoms.FinalizeName and leads to
            // 1224/1223. 1224 reads IsServlet and leads to 1222/1221, and 1222 tests Params with
            // IsEmptySegment. The alternative labels 1225, 1223 and 1221 each return FALSE. The
            // final pair chooses between the warning at 1228 and nil at 1227.
            case 1230: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ReturnType).cross((InternalFunction)Compound.consFunc,
((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.VoidKeyword).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1226,1225,this,env,globals))
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1228,1227,this,env,globals)); break;
            case 1227: returnValue = (Flowable)Compound.nil; break;
            // 1228 sends LogMemberExecutedEveryAspLoading with IdsDestructorUpperToken through
            // AddPreStats. 1220 makes the same call with IdsConstructorUpperToken instead.
            case 1228: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.StatementsControl)).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PrintWarning).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.LogMemberExecutedEveryAspLoading).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IdsDestructorUpperToken).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)); break;
            case 1225: returnValue = (Flowable)Globals.FALSE; break;
            case 1226: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Sexp)SharedAtoms.FinalizeName).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1224,1223,this,env,globals)); break;
            case 1223: returnValue = (Flowable)Globals.FALSE; break;
            // The value of IsServlet is flatmapped directly, without being applied, so it has to
            // be something flatmap can be called on.
            case 1224: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsServlet)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1222,1221,this,env,globals)); break;
            case 1221: returnValue = (Flowable)Globals.FALSE; break;
            case 1222: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsEmptySegment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1219: returnValue = (Flowable)Compound.nil; break;
            case 1220: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.StatementsControl)).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PrintWarning).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.LogMemberExecutedEveryAspLoading).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IdsConstructorUpperToken).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)); break;
            case 1217: returnValue = (Flowable)Globals.FALSE; break;
            // 1218 builds a shorter chain than 1230. It has no return-type or name test, only
            // IsServlet (1216/1215) followed by IsEmptySegment(Params), and 1215 returns FALSE.
            case 1218: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsServlet)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1216,1215,this,env,globals)); break;
            case 1215: returnValue = (Flowable)Globals.FALSE; break;
            case 1216: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsEmptySegment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1213: returnValue = (Flowable)Globals.TRUE; break;
            // 1214 and 1212 delegate to DefineFilterRule and DefineProjectionRule, and 1213 and
            // 1211 are their TRUE partners.
            case 1214: returnValue = (Flowable)DefineFilterRule((Environment)env,(Globals)globals); break;
            case 1211: returnValue = (Flowable)Globals.TRUE; break;
            case 1212: returnValue = (Flowable)DefineProjectionRule((Environment)env,(Globals)globals); break;
            case 1209: returnValue = (Flowable)Globals.TRUE; break;
            case 1210: returnValue = (Flowable)Globals.FALSE; break;
            case 1207: returnValue = (Flowable)Globals.TRUE; break;
            // 1208 stores in TheMapFunc a new RuleClosure3(5) built over the current env and
            // globals. It stores the closure object itself, not the result of running it, so a
            // later read of TheMapFunc in this env gets that closure.
            case 1208: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.TheMapFunc,new RuleClosure3(5,env,globals)); break;
            case 1205: returnValue = (Flowable)Globals.TRUE; break;
            // 1206 calls GetHash with CompleteMapName first and AwtSpecialMapsTable second, passes
            // the result through WriteDebug, and stores WriteDebug's return value in MapResult.
            case 1206: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.MapResult,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.WriteDebug).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetHash).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CompleteMapName).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.AwtSpecialMapsTable).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)); break;
            case 1203: returnValue = (Flowable)Compound.nil; break;
            // 1204 delegates to RunRuleSet, and 1203 returns nil.
            case 1204: returnValue = (Flowable)RunRuleSet((Environment)env,(Globals)globals); break;
            // 1201 compares two GetTypeHandleComplete results with EqualPredicate. One is for the
            // NameSymbol member of what CurrentClassRef's GetParentCall returns when applied with
            // no arguments, and the other is for SharedAtoms.HttpDummyBaseName. The outcome goes
            // to 1200 (RunSimpleQuery) or to 1199 (GetOverridedModifier applied to no arguments).
            case 1201: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate)
.apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetTypeHandleComplete)
.apply(MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.NameSymbol, (Compound)Compound.nil),MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.GetParentCall, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CurrentClassRef)).apply(Compound.nil, null, (Globals)(Globals)globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetTypeHandleComplete).apply(((Sexp)SharedAtoms.HttpDummyBaseName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1200,1199,this,env,globals)); break;
            // 1202 delegates to RunNegation.
            case 1202: returnValue = (Flowable)RunNegation((Environment)env,(Globals)globals); break;
            case 1199: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetOverridedModifier).apply(Compound.nil, null, (Globals)(Globals)globals); break;
            case 1200: returnValue = (Flowable)RunSimpleQuery((Environment)env,(Globals)globals); break;
            // 1197 returns Modifiers unchanged, and 1198 delegates to RunQueryWithAppend.
            case 1197: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Modifiers); break;
            case 1198: returnValue = (Flowable)RunQueryWithAppend((Environment)env,(Globals)globals); break;
            case 1195: returnValue = (Flowable)Globals.FALSE; break;
            // 1196 calls SegmentIncludes with StaticKeyword() first and Modifiers second, then
            // maps the outcome to the constants of 1194 (FALSE) and 1193 (TRUE).
            case 1196: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.SegmentIncludes)
.apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.StaticKeyword).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Modifiers).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1194,1193,this,env,globals)); break;
            case 1193: returnValue = (Flowable)Globals.TRUE; break;
            case 1194: returnValue = (Flowable)Globals.FALSE; break;
            case 1191: returnValue = (Flowable)Globals.TRUE; break;
            // 1192 sets IsNativeMethod to TRUE in env, and no case in this switch sets it back.
            case 1192: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.IsNativeMethod,Globals.TRUE); break;
            // 1189 delegates to PrepareSegments.
            case 1189: returnValue = (Flowable)PrepareSegments((Environment)env,(Globals)globals); break;
            // 1190 runs EvaluateAssertion and reduces the outcome to 1186 (FALSE) or 1185 (TRUE).
            // It then goes to 1188, which rewrites Modifiers, or to 1187, which returns nil.
            case 1190: returnValue = (Flowable)EvaluateAssertion((Environment)env,(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1186,1185,this,env,globals))
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1188,1187,this,env,globals)); break;
            case 1187: returnValue = (Flowable)Compound.nil; break;
            // 1188 puts DefaultAccessKeyword() in front by consing it onto the elements of
            // Modifiers. With two modifiers, Segment receives three arguments and the keyword is
            // the first.
            case 1188: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.Modifiers,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.DefaultAccessKeyword).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Modifiers).cross((InternalFunction)Compound.appendFunc, Compound.nil)), null, (Globals)(Globals)globals)); break;
            case 1185: returnValue = (Flowable)Globals.TRUE; break;
            case 1186: returnValue = (Flowable)Globals.FALSE; break;
            case 1183: returnValue = (Flowable)Globals.TRUE; break;
            // 1184 gives AddPreStats one warning, a PrintWarning of four arguments:
            // LogAccessModifiersChanged, IdsMethodLowerToken, a RenameIfNeeded result and
            // ModifierIdToEwiToken(NewAccessModifier). RenameIfNeeded itself gets four arguments:
            // NameSymbol; ConstructorName (1180) or MethodName (1179), chosen from EqualPredicate
            // of ReturnType with ConstructorKeyword(); StringAppend of CurrentClassName,
            // SharedAtoms.Dot and NameSymbol; and SharedAtoms.Zero.
            case 1184: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.StatementsControl)).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.PrintWarning).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.LogAccessModifiersChanged).cross((InternalFunction)Compound.consFunc,
((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IdsMethodLowerToken).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.RenameIfNeeded).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ReturnType).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ConstructorKeyword).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null,
(Globals)(Globals)globals).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1180,1179,this,env,globals)).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.StringAppend).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CurrentClassName).cross((InternalFunction)Compound.consFunc,((Sexp)SharedAtoms.Dot).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Sexp)SharedAtoms.Zero).cross((InternalFunction)Compound.consFunc, Compound.nil)))), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ModifierIdToEwiToken).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewAccessModifier).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)))), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)); break;
            case 1181: returnValue = (Flowable)Globals.TRUE; break;
            case 1182: returnValue = (Flowable)Globals.FALSE; break;
            // 1179 and 1180 only read MethodName and ConstructorName. They are reached from inside
            // the RenameIfNeeded arguments of 1184.
            case 1179: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.MethodName); break;
            case 1180: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ConstructorName); break;
            case 1177: returnValue = (Flowable)Globals.TRUE; break;
            // 1178 calls MapSegment with a fresh RuleClosure3(4) as the first argument and
            // WrapperTypes as the second.
            case 1178: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.MapSegment).apply(new RuleClosure3(4,env,globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.WrapperTypes).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals); break;
            case 1175: returnValue = (Flowable)Globals.TRUE; break;
            case 1176: returnValue = (Flowable)Globals.FALSE; break;
            // 1173 and 1174 pass the same two arguments, NameSymbol and CompleteParamNames, to
            // GetMethodHandle and GetConstructorHandle respectively.
            case 1173: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetMethodHandle).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CompleteParamNames).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals); break;
            case 1174: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetConstructorHandle).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CompleteParamNames).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals); break;
            case 1171: returnValue = (Flowable)Globals.TRUE; break;
            // 1172 sets InsideInitForm to TRUE; like IsNativeMethod, no case here resets it.
            case 1172: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.InsideInitForm,Globals.TRUE); break;
            case 1169: returnValue = (Flowable)Globals.TRUE; break;
            // 1170 starts the longest chain. Comparing NameSymbol with
            // SharedAtoms.GetParameterName leads to 1162/1161, and that result then goes to
            // 1164/1163. 1162 runs EvaluateMatchBoolean into 1160/1159. 1160 compares the
            // CompleteName of ReturnType with SharedAtoms.JavaStringTypeName into 1158/1157. 1158
            // tests IsEmptySegment(Params), reduces the outcome to the constants 1154/1153, and
            // then goes to 1156 (EvaluateSingleExpression) or 1155. The alternatives 1161, 1159,
            // 1157 and 1155 each return FALSE.
            case 1170: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Sexp)SharedAtoms.GetParameterName).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1162,1161,this,env,globals)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1164,1163,this,env,globals)); break;
            case 1167: returnValue = (Flowable)Globals.FALSE; break;
            // 1168 returns what theexecuting gives for IsAppletClass on CurrentClass without
            // applying it. By contrast, 1164 applies its SetAppletHasGetParameterMethod result to
            // a one-element list holding TRUE.
            case 1168: returnValue = (Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.IsAppletClass, (Compound)Compound.nil),((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CurrentClass)); break;
            case 1165: returnValue = (Flowable)Globals.TRUE; break;
            case 1166: returnValue = (Flowable)Globals.FALSE; break;
            // The test in 1163 is the constant TRUE rather than a computed value, and it is
            // flatmapped through 1152 (nil) and 1151 (FALSE).
            case 1163: returnValue = (Flowable)((Sexp)Globals.TRUE).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1152,1151,this,env,globals)); break;
            case 1164: returnValue = (Flowable)((Flowable)MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.SetAppletHasGetParameterMethod, (Compound)Compound.nil), (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CurrentClass)).apply(((Sexp)Globals.TRUE).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)); break;
            case 1161: returnValue = (Flowable)Globals.FALSE; break;
            case 1162: returnValue = (Flowable)EvaluateMatchBoolean((Environment)env,(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1160,1159,this,env,globals)); break;
            case 1159: returnValue = (Flowable)Globals.FALSE; break;
            case 1160: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate).apply(MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.CompleteName, (Compound)Compound.nil),((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ReturnType)).cross((InternalFunction)Compound.consFunc,((Sexp)SharedAtoms.JavaStringTypeName).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1158,1157,this,env,globals)); break;
            case 1157: returnValue = (Flowable)Globals.FALSE; break;
            case 1158: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsEmptySegment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1154,1153,this,env,globals))
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1156,1155,this,env,globals)); break;
            case 1155: returnValue = (Flowable)Globals.FALSE; break;
            case 1156: returnValue = (Flowable)EvaluateSingleExpression((Environment)env,(Globals)globals); break;
            case 1153: returnValue = (Flowable)Globals.TRUE; break;
            case 1154: returnValue = (Flowable)Globals.FALSE; break;
            case 1151: returnValue = (Flowable)Globals.FALSE; break;
            case 1152: returnValue = (Flowable)Compound.nil; break;
            // 1149 builds a one-element Segment holding Arrow(ReturnType), and 1150 builds an
            // empty one.
            case 1149: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Arrow).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.ReturnType).cross((InternalFunction)Compound.consFunc, Compound.nil), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals); break;
            case 1150: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(Compound.nil, null, (Globals)(Globals)globals); break;
            // 1147 and 1148 delegate to EvaluateElseBranch and EvaluateThenBranch.
            case 1147: returnValue = (Flowable)EvaluateElseBranch((Environment)env,(Globals)globals); break;
            case 1148: returnValue = (Flowable)EvaluateThenBranch((Environment)env,(Globals)globals); break;
            case 1145: returnValue = (Flowable)Globals.TRUE; break;
            // 1146 rewrites Result as a Segment of Result's elements followed by VirtualMarker(),
            // the same append-at-end shape that 1236 uses for Modifiers. Running it again starts
            // from the already extended Result.
            case 1146: returnValue = (Flowable)((Environment)(Environment)env).setVariable((string)TranslationSymbols.Result,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Result).cross((InternalFunction)Compound.appendFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.VirtualMarker).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)); break;
            case 1143: returnValue = (Flowable)Globals.FALSE; break;
            // 1144 compares InterfaceName with SharedAtoms.EmptyString and reduces the outcome to
            // 1138 (FALSE) or 1137 (TRUE). It then goes to 1140 or to 1139, which returns FALSE.
            case 1144: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.EqualPredicate).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.InterfaceName).cross((InternalFunction)Compound.consFunc,((Sexp)SharedAtoms.EmptyString).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1138,1137,this,env,globals))
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1140,1139,this,env,globals)); break;
            case 1141: returnValue = (Flowable)Globals.TRUE; break;
            case 1142: returnValue = (Flowable)Globals.FALSE; break;
            case 1139: returnValue = (Flowable)Globals.FALSE; break;
            // 1140 applies IsFinal to the handle that CurrentClassRef's GetHandle returns when
            // called with no arguments. It reduces that outcome to the constants 1134/1133, then
            // goes to 1136 or to 1135, which returns FALSE.
            case 1140: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsFinal).apply(MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.GetHandle, (Compound)Compound.nil),((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CurrentClassRef)).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1134,1133,this,env,globals))
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1136,1135,this,env,globals)); break;
            case 1137: returnValue = (Flowable)Globals.TRUE; break;
            case 1138: returnValue = (Flowable)Globals.FALSE; break;
            case 1135: returnValue = (Flowable)Globals.FALSE; break;
            // 1136 calls IsMethodOverrided with three arguments: GetParent of the current class
            // handle, NameSymbol, and Params. Its result maps to 1132 (FALSE) or 1131 (TRUE). The
            // handle is fetched again here rather than reused from 1140.
            case 1136: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.IsMethodOverrided).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.GetParent).apply(MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.GetHandle, (Compound)Compound.nil),((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.CurrentClassRef)).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, Compound.nil))), null,
(Globals)(Globals)globals)
.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1132,1131,this,env,globals)); break;
            case 1133: returnValue = (Flowable)Globals.TRUE; break;
            case 1134: returnValue = (Flowable)Globals.FALSE; break;
            case 1131: returnValue = (Flowable)Globals.TRUE; break;
            case 1132: returnValue = (Flowable)Globals.FALSE; break;
            // 1129 returns NewMapMods unchanged.
            case 1129: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapMods); break;
            // 1130 calls SegmentMinus with NewMapMods and a one-element Segment holding
            // OverrideMarker(), then wraps that result, appended to nil, in a new Segment. Unlike
            // 1242, it does not store anything back into NewMapMods.
            case 1130: returnValue = (Flowable)((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.SegmentMinus).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.NewMapMods).cross((InternalFunction)Compound.consFunc,((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.Segment).apply(((Environment)(Environment)env).lookupVariable((string)TranslationSymbols.OverrideMarker).apply(Compound.nil, null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, (Globals)(Globals)globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null,
(Globals)(Globals)globals).cross((InternalFunction)Compound.appendFunc, Compound.nil), null, (Globals)(Globals)globals); break;
        };
        return returnValue;
    }
}
}
