/*
 * Turns a call on this closure atom into a fixed evaluation, but only when the call's first
 * argument has one expected shape. apply binds the incoming args under m5224 through MUtils.mmpat.
 * Evaluate then takes the head of that value, and MatchPattern checks it with WfeHelper.
 * BindArguments puts its two operands into a frame, which is adjoined to the environment.
 * EvaluateBody runs two calls for their effects, then returns a third call whose last argument is
 * the constant xxxxx.z13215.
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
public class com_ms_win32_JOB_INFO_2_Status : ClosureAtom 

{
  /// <summary>
  /// The environment handed in here goes straight to the ClosureAtom base; nothing else is stored.
  /// </summary>
  public com_ms_win32_JOB_INFO_2_Status(Environment env): base(env)
  {
  }
  /// <summary>
  /// The args are bound under m5224 in the environment returned by MUtils.mmpat, and Evaluate makes
  /// every further decision from that environment.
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
    // This must be the same symbol apply bound; if the two differ, the lookup reads some other
    // value.
    Symbol argsVar=pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224;
   
     // Only the head of the bound value is matched; later elements are not examined.
     Sexp exprFirst=(Sexp)env.lookupVariable(argsVar).getHead();
     Flowable result=null;
     Frame myframe = PairFrame.nil;
    // Match results are compared by reference with KStream.theEmptyStream, which MatchPattern and
    // BindArguments return on failure.
    if((object)(result=MatchPattern(exprFirst,myframe,env,globals))!=(object)KStream.theEmptyStream)
    {
      // The operand frame is adjoined before EvaluateBody runs, because the body looks up z15255
      // in env.
      env=env.adjoin((Frame)result.getHead());
       return EvaluateBody(env, globals);
    }
    // MatchDefault returns the frame it is given, PairFrame.nil. This branch therefore yields
    // Compound.nil, without running the body, unless that frame is the very object
    // KStream.theEmptyStream.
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
      
    // The function bound to z15229 is applied to a one-element list holding the value of m6582.
    // forceAllSolutions drives that result, and the value is dropped.
    env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
  
     
    // This is the same call again, with the value of z16437; it runs after the m6582 step.
    env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
  
      
    // Returns z15231 applied to a two-element list: first, m5260 applied to the operand bound to
    // z15255; second, the constant xxxxx.z13215. Each list is built by crossing with
    // Compound.consFunc onto Compound.nil.
    return (Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13215).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
   
  }
    
   
  public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
    // The head is checked against m5258. A non-null result is cast to Compound, and its cdr, the
    // operands, goes on to binding.
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
	return BindArguments(((Compound)exp).cdr,cframe,env,globals);
    else
      return KStream.theEmptyStream;
  }
   
  
   
   
  public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
                // Exactly two operands are accepted. For example, (a b) binds z15255 to a and
                // z15241 to b, while (a) or (a b c) returns the empty stream.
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
