/*
 * Handles one call form and evaluates a fixed body for it; it ends by passing the constant
 * xxxxx.m6784 to z15231. apply binds args under m5224 via MUtils.mmpat, and Evaluate matches only
 * the head of that value. MatchPattern filters the head through WfeHelper with m5258, and
 * BindArguments binds its two operands. The frame is adjoined to the environment, and EvaluateBody
 * makes two forced calls through z15229 before computing the returned value.
 */
namespace Zenletia.JLCA.Maps 

{
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Zenletia.JLCA.Maps;
public class com_ms_win32_JOB_INFO_2_Time : ClosureAtom 

{
  /// <summary>
  /// The environment goes to the ClosureAtom base unchanged.
  /// </summary>
  public com_ms_win32_JOB_INFO_2_Time(Environment env): base(env)
  {
  }
  /// <summary>
  /// MUtils.mmpat binds args under m5224, and Evaluate continues from the returned environment.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
      Environment matchEnv=null;
     matchEnv = MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    {
      return Evaluate(matchEnv, globals);
    }
  }
   
  public Flowable Evaluate(Environment env, Globals globals)
  {
    // Evaluate and apply must agree on this symbol; otherwise the lookup misses the bound args.
    Symbol argsVar=pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224;
   
     // The head is the only part of the bound value that is matched.
     Sexp exprFirst=(Sexp)env.lookupVariable(argsVar).getHead();
     Flowable result=null;
     Frame myframe = PairFrame.nil;
    // A result that is the same object as KStream.theEmptyStream means the match failed.
    if((object)(result=MatchPattern(exprFirst,myframe,env,globals))!=(object)KStream.theEmptyStream)
    {
      // This adjoin must come first, since EvaluateBody looks up the z15255 operand.
      env=env.adjoin((Frame)result.getHead());
       return EvaluateBody(env, globals);
    }
    // PairFrame.nil is handed to MatchDefault and comes straight back. Unless it is the empty
    // stream object, the call yields Compound.nil and skips the body.
    if((object)(result=MatchDefault(exprFirst,PairFrame.nil ,env,globals))!=(object)KStream.theEmptyStream)
    {
      env=env.adjoin((Frame)result.getHead());
      return (Flowable)Compound.nil;
    }
    return Globals.FALSE;
  }
  
   
  public Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals) {
     return cframe;
  } 
   
  
   
   
  public Flowable EvaluateBody(Environment env, Globals globals)
  {
      
    // Applies z15229 to a one-element list of m6582's value. forceAllSolutions makes it run fully,
    // and the result is not kept.
    env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
  
     
    // The same z15229 call follows, with z16437's value.
    env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
  
      
    // Returns z15231 applied to two elements: m5260 applied to the z15255 operand, then
    // xxxxx.m6784. Each list is built by crossing with Compound.consFunc onto Compound.nil.
    return (Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6784).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
   
  }
    
   
  public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
    // A non-null check result is cast to Compound, and its cdr is taken as the operand list.
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
	return BindArguments(((Compound)exp).cdr,cframe,env,globals);
    else
      return KStream.theEmptyStream;
  }
   
  
   
   
  public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
                // Binding needs exactly two operands. For example, (p q) binds z15255 to p and
                // z15241 to q, while (p) or (p q r) returns the empty stream.
                if(exp.Length()==2)
                {
                        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
                        exp=exp.cdr;
                        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
                        exp=exp.cdr;
                        return cframe;
                }
                return KStream.theEmptyStream;
   } 
   
  
}}// end of namespace Zenletia.JLCA.Maps
