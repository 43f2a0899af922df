/*
 * Runs one of four closure bodies, chosen by a closure id. Each body binds its call arguments by
 * position into a fresh frame, then evaluates a fixed series of expressions in a helper
 * environment looked up from the closure's environment. In apply, the arguments go to a Bind
 * method, which yields a frame or the empty stream. On a match, the paired Expand method runs in
 * the closure environment adjoined with that frame. Each Expand method wraps its work in profiler
 * start and finish steps, built as ifinternalfunction objects whose branch bodies are numbered
 * cases in ifmethod.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using System;
using System.Runtime.CompilerServices;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Object = System.Object;
using String = System.String;
using SystemString =System.String;
using SpecialFormSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols;
 namespace Zenletia.Evaluator.LocalRenaming {
	using EnvironmentLabels = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.EnvironmentLabels;
/// <summary>
/// ifmethod is the shared branch table for every ifinternalfunction this class creates. Each of
/// those objects is built with two labels, and ifmethod maps a label back to its branch body.
/// Labels come in pairs: the higher label holds the work (a flag lookup or a profiler call) and the
/// lower one a boolean constant. A label not listed here leaves __rv null.
/// </summary>
public class PairRelationClosure:ClosureAtom{public override Flowable ifmethod(Int32 label,Environment env,Globals globals) {Flowable __rv=null;switch(label) {case 4253:__rv=(Globals.TRUE);break;
// Finish branches (4254, 4246, 4238, 4230) pass a one-element list holding FinishBlockSymbol, with
// the ProfilerEnv value, to MUtils.theexecuting, and apply the result to an empty list.
case 4254:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil,null,globals));break;
case 4251:__rv=(Globals.FALSE);break;
// Flag branches read IsProfilingEnvironmentsEnv, so the profiler chain consults this value as well
// as the IsProfilingEnv value that the Expand methods flatmap over.
case 4252:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4249:__rv=(Globals.TRUE);break;
// Start branches pass the environment label as a one-element list: 4250 and 4226 use
// SearchEnvironmentLabel, 4242 uses QualifyEnvironmentLabel and 4234 uses
// RenamingEnvironmentLabel. Each label matches the helper environment its Expand method works in.
case 4250:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Compound.consFunc,Compound.nil),null,globals));break;
case 4247:__rv=(Globals.FALSE);break;
case 4248:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4245:__rv=(Globals.TRUE);break;
case 4246:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil,null,globals));break;
case 4243:__rv=(Globals.FALSE);break;
case 4244:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4241:__rv=(Globals.TRUE);break;
case 4242:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.QualifyEnvironmentLabel).cross(Compound.consFunc,Compound.nil),null,globals));break;
case 4239:__rv=(Globals.FALSE);break;
case 4240:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4237:__rv=(Globals.TRUE);break;
case 4238:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil,null,globals));break;
case 4235:__rv=(Globals.FALSE);break;
case 4236:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4233:__rv=(Globals.TRUE);break;
case 4234:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.RenamingEnvironmentLabel).cross(Compound.consFunc,Compound.nil),null,globals));break;
case 4231:__rv=(Globals.FALSE);break;
case 4232:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4229:__rv=(Globals.TRUE);break;
case 4230:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil,null,globals));break;
case 4227:__rv=(Globals.FALSE);break;
case 4228:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
case 4225:__rv=(Globals.TRUE);break;
case 4226:__rv=(MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol,Compound.nil),env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Compound.consFunc,Compound.nil),null,globals));break;
case 4223:__rv=(Globals.FALSE);break;
case 4224:__rv=(env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv));break;
}return __rv;}public Flowable BindPairOne(Compound exp,Environment env,Globals globals){Frame frame0=PairFrame.nil;
// Binds only when exactly two arguments arrive; for (x body), NameSymbol gets x and CodeSymbol
// gets body. Any other count returns KStream.theEmptyStream, which apply treats as no match rather
// than as an error.
if(exp.Length() == 2){frame0=frame0.addBinding(new Binding(SpecialFormSymbols.NameSymbol,exp.car));exp=exp.cdr;frame0=frame0.addBinding(new Binding(SpecialFormSymbols.CodeSymbol,exp.car));exp=exp.cdr;
// Profiler prologue: IsProfilingEnv is flatmapped through the 4248/4247 pair, then the 4250/4249
// pair, and forceAllSolutions drives the stream so these branches run before any evaluation below.
return (frame0);}return KStream.theEmptyStream;}public Flowable ExpandPairOne(Environment env,Globals globals){env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4248,4247,this,env,globals)).flatmap(new ifinternalfunction(4250,4249,this,env,globals)).forceAllSolutions();
// SetInfoSymbol is applied to the one-element list (name), and the result is evaluated through the
// environment's EvalSymbol function in SearchVarRefEnv. The argument lists are built with consFunc
// and end in nil. This runs before the code is evaluated in the same environment.
env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(SpecialFormSymbols.SetInfoSymbol.apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.SearchVarRefEnv).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
// Evaluates the bound code in SearchVarRefEnv for its effects only; the value is forced and then
// dropped.
env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.CodeSymbol).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.SearchVarRefEnv).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol,env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply((new QuotedAtom(SpecialFormSymbols.SearchedVarRefFoundSymbol)).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.SearchVarRefEnv).cross(Compound.consFunc,Compound.nil)),null,globals))).forceAllSolutions();
// The result comes from evaluating the quoted SearchedVarRefFoundSymbol in SearchVarRefEnv. It is
// stored under ResultSymbol so that this epilogue can finish the profiler block, via the 4252/4251
// and 4254/4253 pairs, before the value is returned.
env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4252,4251,this,env,globals)).flatmap(new ifinternalfunction(4254,4253,this,env,globals)).forceAllSolutions();
return env.lookupVariable(SpecialFormSymbols.ResultSymbol);}public Flowable BindPairTwo(Compound exp,Environment env,Globals globals){Frame frame0=PairFrame.nil;
if(exp.Length() == 2){frame0=frame0.addBinding(new Binding(SpecialFormSymbols.NameSymbol,exp.car));exp=exp.cdr;frame0=frame0.addBinding(new Binding(SpecialFormSymbols.CodeSymbol,exp.car));exp=exp.cdr;
// ExpandPairTwo uses the same bracket as ExpandPairOne, but its 4240/4239 and 4242/4241 pairs
// start a block labelled QualifyEnvironmentLabel.
return (frame0);}return KStream.theEmptyStream;}public Flowable ExpandPairTwo(Environment env,Globals globals){env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4240,4239,this,env,globals)).flatmap(new ifinternalfunction(4242,4241,this,env,globals)).forceAllSolutions();
// Here SetInfoSymbol gets (name target-language), taking the TargetLanguageEnv value as the second
// element, and the result is evaluated in QualifyVarRefEnv. The code is then evaluated in
// QualifyVarRefEnv, and that value is evaluated a second time in env.optimize(); the second value
// becomes the result.
env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(SpecialFormSymbols.SetInfoSymbol.apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.TargetLanguageEnv).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.QualifyVarRefEnv).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol,env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.CodeSymbol).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.QualifyVarRefEnv).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)env.optimize()).cross(Compound.consFunc,Compound.nil)),null,globals))).forceAllSolutions();
// Finishes the profiler block after the result is stored, via the 4244/4243 and 4246/4245 pairs.
env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4244,4243,this,env,globals)).flatmap(new ifinternalfunction(4246,4245,this,env,globals)).forceAllSolutions();
return env.lookupVariable(SpecialFormSymbols.ResultSymbol);}public Flowable BindTripleArgs(Compound exp,Environment env,Globals globals){Frame frame0=PairFrame.nil;
// Requires exactly three arguments and binds OldNameSymbol, NewNameSymbol and CodeSymbol in order,
// so (a b body) binds a, b and body. Two or four arguments yield the empty stream.
if(exp.Length() == 3){frame0=frame0.addBinding(new Binding(SpecialFormSymbols.OldNameSymbol,exp.car));exp=exp.cdr;frame0=frame0.addBinding(new Binding(SpecialFormSymbols.NewNameSymbol,exp.car));exp=exp.cdr;
// ExpandTripleOne opens the profiler block with RenamingEnvironmentLabel, via the 4232/4231 and
// 4234/4233 pairs.
frame0=frame0.addBinding(new Binding(SpecialFormSymbols.CodeSymbol,exp.car));exp=exp.cdr;return (frame0);}return KStream.theEmptyStream;}public Flowable ExpandTripleOne(Environment env,Globals globals){env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4232,4231,this,env,globals)).flatmap(new ifinternalfunction(4234,4233,this,env,globals)).forceAllSolutions();
// SetInfoSymbol gets (old-name new-name), and the result is evaluated in RenameVarEnv. The code's
// own value in that environment is then stored as the result, with no found-symbol lookup.
env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(SpecialFormSymbols.SetInfoSymbol.apply(env.lookupVariable(SpecialFormSymbols.OldNameSymbol).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.NewNameSymbol).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.RenameVarEnv).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol,env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.CodeSymbol).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.RenameVarEnv).cross(Compound.consFunc,Compound.nil)),null,globals))).forceAllSolutions();
// Closes the profiler block via the 4236/4235 and 4238/4237 pairs.
env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4236,4235,this,env,globals)).flatmap(new ifinternalfunction(4238,4237,this,env,globals)).forceAllSolutions();
return env.lookupVariable(SpecialFormSymbols.ResultSymbol);}public Flowable BindPairThree(Compound exp,Environment env,Globals globals){Frame frame0=PairFrame.nil;
// BindPairThree, used by closure id 0, repeats the two-argument Name/Code binding.
if(exp.Length() == 2){frame0=frame0.addBinding(new Binding(SpecialFormSymbols.NameSymbol,exp.car));exp=exp.cdr;frame0=frame0.addBinding(new Binding(SpecialFormSymbols.CodeSymbol,exp.car));exp=exp.cdr;
// ExpandSingleForm follows ExpandPairOne step for step, but works in SearchDeclEnv and reads
// SearchedDeclFoundSymbol. Its opening pairs are 4224/4223 and 4226/4225, and its start label is
// also SearchEnvironmentLabel.
return (frame0);}return KStream.theEmptyStream;}public Flowable ExpandSingleForm(Environment env,Globals globals){env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4224,4223,this,env,globals)).flatmap(new ifinternalfunction(4226,4225,this,env,globals)).forceAllSolutions();
// Sets up the search with (name) in SearchDeclEnv. The code is then evaluated there for its
// effects, and evaluating the quoted found-symbol afterwards supplies the result.
env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(SpecialFormSymbols.SetInfoSymbol.apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.SearchDeclEnv).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.CodeSymbol).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.SearchDeclEnv).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol,env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply((new QuotedAtom(SpecialFormSymbols.SearchedDeclFoundSymbol)).cross(Compound.consFunc,env.lookupVariable(SpecialFormSymbols.SearchDeclEnv).cross(Compound.consFunc,Compound.nil)),null,globals))).forceAllSolutions();
// Closing profiler step, via the 4228/4227 and 4230/4229 pairs.
env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4228,4227,this,env,globals)).flatmap(new ifinternalfunction(4230,4229,this,env,globals)).forceAllSolutions();
// The constructor records which of the four bodies this instance runs; the environment goes to
// ClosureAtom and is read back as env in apply. On a match, apply casts the bound stream's head to
// a Frame and adjoins it to env before running the Expand method.
return env.lookupVariable(SpecialFormSymbols.ResultSymbol);}public PairRelationClosure(Int32 cid,Environment env,Globals globals):base(env){closureid=cid;}private Int32 closureid=0;public override Flowable apply(Compound args,Flowable exp,Globals globals){Flowable rv=null;Flowable inx=null;
// Closure id 3 pairs BindPairOne with ExpandPairOne, id 2 BindPairTwo with ExpandPairTwo, id 1
// BindTripleArgs with ExpandTripleOne, and id 0 BindPairThree with ExpandSingleForm.
switch(closureid) {case 3:inx=BindPairOne(args,env,globals);if(inx!=KStream.theEmptyStream){rv=ExpandPairOne(env.adjoin((Frame)inx.getHead()),globals);}break;
case 2:inx=BindPairTwo(args,env,globals);if(inx!=KStream.theEmptyStream){rv=ExpandPairTwo(env.adjoin((Frame)inx.getHead()),globals);}break;
case 1:inx=BindTripleArgs(args,env,globals);if(inx!=KStream.theEmptyStream){rv=ExpandTripleOne(env.adjoin((Frame)inx.getHead()),globals);}break;
// When binding fails on argument count, exp decides the outcome. A reference equal to
// CallXOperatorSymbol yields the empty stream, and any other SymbolAtom is returned unchanged.
// Anything else throws UnknownErrorException carrying exp's text, or "Out of the language" when
// exp is null.
case 0:inx=BindPairThree(args,env,globals);if(inx!=KStream.theEmptyStream){rv=ExpandSingleForm(env.adjoin((Frame)inx.getHead()),globals);}break;}if(inx == KStream.theEmptyStream){if(exp == SpecialFormSymbols.CallXOperatorSymbol){rv=(KStream.theEmptyStream);
}else if(exp is SymbolAtom){rv=(exp);}else{throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());}}return rv;}}}
