/*
 * Pattern-matching rewrite rule. apply binds the incoming arguments to a Target variable.
 * MatchTarget then checks whether that target is a call expression made of a two-part callee form
 * followed by exactly five parameters. Matching threads a Frame through MatchCall, MatchCallArgs,
 * MatchCallee and BindCallee, and each callee frame is passed on to BindParameters through the
 * call dispatcher with label 0. On a match, Rewrite uses helper closures looked up in the
 * environment to translate the pieces and build the replacement; otherwise a fallback or false is
 * returned.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;

using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.MapSymbols;

namespace Zenletia.JLCA.Maps {
 
 
 public class com_ms_win32_MIDIOUTPROC_callback : ClosureAtom {
 
 public com_ms_win32_MIDIOUTPROC_callback(Environment env) 
 : base(env) {
 }
 
 public override Flowable apply(Compound args,Flowable exp,Globals globals) {
 
 Environment cenv = null;
 // mmpat matches the incoming argument list against the Target pattern in the closure's captured
 // environment, giving the environment that MatchTarget reads Target from.
 cenv = MUtils.mmpat(MapSymbols.Atoms.Target, args, env);
 return MatchTarget(cenv, globals);
 }
 
 public Flowable MatchTarget(Environment env,Globals globals) {
 
 Sexp target = env.lookupVariable(MapSymbols.Atoms.Target).getHead();
 Flowable match = null;
 // Only the first frame of the match stream is adjoined, so any further matching frames are
 // ignored; Rewrite then sees Param1 to Param5, CalleeOwner and CalleeName as variables.
 if ((match = MatchCall(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame) match.getHead());
 return Rewrite(env, globals);
 } else if ((match = MatchAny(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame) match.getHead());
 // The fallback match returns an empty compound instead of a rewrite.
 return Compound.nil;
 } else
 return Globals.FALSE;
 }

 public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals) {
 // Accepts any expression by returning the frame it was given, unchanged.
 return cframe;
 }

 public Flowable Rewrite(Environment env,Globals globals) {
 // Require runs first on RequiredItem, and all of its solutions are forced so its effects happen
 // before any translation; its result is discarded.
 env.lookupVariable(MapSymbols.Atoms.Require).apply(env.lookupVariable(MapSymbols.Atoms.RequiredItem).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

 Flowable callee = env.lookupVariable(MapSymbols.Atoms.Translate).apply(env.lookupVariable(MapSymbols.Atoms.CalleeOwner).cross(Compound.consFunc, Compound.nil), null, globals);
 // Member receives the translated owner and the Marker literal as a two-element argument list.
 Flowable member = env.lookupVariable(MapSymbols.Atoms.Member).apply(callee.cross(Compound.consFunc, ((Sexp) MapSymbols.Literals.Marker).cross(Compound.consFunc, Compound.nil)), null, globals);

 Flowable param1 = env.lookupVariable(MapSymbols.Atoms.Translate).apply(env.lookupVariable(MapSymbols.Atoms.Param1).cross(Compound.consFunc, Compound.nil), null, globals);
 Flowable param2 = env.lookupVariable(MapSymbols.Atoms.Translate).apply(env.lookupVariable(MapSymbols.Atoms.Param2).cross(Compound.consFunc, Compound.nil), null, globals);
 Flowable param3 = env.lookupVariable(MapSymbols.Atoms.Translate).apply(env.lookupVariable(MapSymbols.Atoms.Param3).cross(Compound.consFunc, Compound.nil), null, globals);
 Flowable param4 = env.lookupVariable(MapSymbols.Atoms.Translate).apply(env.lookupVariable(MapSymbols.Atoms.Param4).cross(Compound.consFunc, Compound.nil), null, globals);
 Flowable param5 = env.lookupVariable(MapSymbols.Atoms.Translate).apply(env.lookupVariable(MapSymbols.Atoms.Param5).cross(Compound.consFunc, Compound.nil), null, globals);
 // The five translated parameters are passed in order to ArgumentList as one five-element list.
 Flowable arguments = env.lookupVariable(MapSymbols.Atoms.ArgumentList).apply(param1.cross(Compound.consFunc, param2.cross(Compound.consFunc, param3.cross(Compound.consFunc, param4.cross(Compound.consFunc, param5.cross(Compound.consFunc, Compound.nil))))), null, globals);

 // Build combines the member and the argument list into the result that MatchTarget returns.
 return env.lookupVariable(MapSymbols.Atoms.Build).apply(member.cross(Compound.consFunc, arguments.cross(Compound.consFunc, Compound.nil)), null, globals);
 }

 public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
 
 // wfeFunctorCheckExpression yields null when exp is not headed by CallFunctor; otherwise the cdr
 // of the compound holds the call's arguments.
 exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Atoms.CallFunctor);
 if (exp != null)
 return MatchCallArgs(((Compound) exp).cdr, cframe, env, globals);
 else
 return KStream.theEmptyStream;
 }
 

 public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
 
 if (exp != Compound.nil) {
 // The first argument must be the callee. For each frame MatchCallee yields, flatmap invokes call
 // with label 0, which runs BindParameters on the remaining arguments with that frame.
 return MatchCallee(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr , env , globals }));
 } else {
 return KStream.theEmptyStream;
 }
 }
 

 public Flowable BindParameters(Compound exp,Frame cframe,Environment env,Globals globals) {
 // Exactly five remaining arguments are required. For example, a callee followed by four
 // parameters gives Length 4 here, so the empty stream is returned and the whole call match fails.
 if ((exp.Length() == 5)) {
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.Param1, ((Flowable) exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.Param2, ((Flowable) exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.Param3, ((Flowable) exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.Param4, ((Flowable) exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.Param5, ((Flowable) exp.car)));
 exp = exp.cdr;
 return cframe;
 } else
 return KStream.theEmptyStream;
 }
 

 public Flowable MatchCallee(Sexp exp,Frame cframe,Environment env,Globals globals) {
 
 exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Atoms.CalleeFunctor);
 if (exp != null)
 return BindCallee(((Compound) exp).cdr, cframe, env, globals);
 else
 return KStream.theEmptyStream;
 }
 

 public Flowable BindCallee(Compound exp,Frame cframe,Environment env,Globals globals) {
 // The callee form must have exactly two parts, bound in order to CalleeOwner and CalleeName.
 if ((exp.Length() == 2)) {
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.CalleeOwner, ((Flowable) exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(MapSymbols.Atoms.CalleeName, ((Flowable) exp.car)));
 exp = exp.cdr;
 return cframe;
 } else
 return KStream.theEmptyStream;
 }

 /// <summary>
 /// Dispatcher for continuations created by GenericInternalFunction. state holds the remaining
 /// arguments, the environment and the globals in that order, and arg is the frame from the
 /// previous match step. Unknown labels return null.
 /// </summary>
 public override Flowable call(Int32 label,Object[] state,Sexp arg) {
 
 Flowable rv = null;
 switch (label) {
 case 0:
 rv = BindParameters(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
 break;
 default:
 rv = null;
 break;
 }
 return rv;
 }
 }
}
