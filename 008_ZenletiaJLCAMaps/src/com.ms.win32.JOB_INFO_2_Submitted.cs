/*
 * Matches a single argument form and evaluates a fixed body for it; the constant it passes at the
 * end is xxxxx.z16563. apply stores the raw args under m5224 with MUtils.mmpat. Evaluate reads the
 * head of that value back, and MatchPattern accepts it if WfeHelper's check against m5258 returns
 * non-null. BindArguments binds exactly two operands into a frame that is adjoined to the
 * environment. EvaluateBody makes two side-effect calls through z15229, then returns the result of
 * z15231.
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
public class com_ms_win32_JOB_INFO_2_Submitted : ClosureAtom 

{
  /// <summary>
  /// The environment is only passed to the ClosureAtom base.
  /// </summary>
  public com_ms_win32_JOB_INFO_2_Submitted(Environment env): base(env)
  {
  }
  /// <summary>
  /// The environment built by MUtils.mmpat from args is what Evaluate reads; args reach the matcher
  /// through it.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
      Environment matchEnv=null;
     matchEnv = MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    {
      return Evaluate(matchEnv, globals);
    }
  }
   
  public  Flowable Evaluate(Environment env, Globals globals)
  {
    // This has to match the symbol used in apply, or the lookup below reads a different binding.
    Symbol argsVar=pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224;
   
     // Only getHead() of the bound value is matched; anything after it is ignored.
     Sexp exprFirst=(Sexp)env.lookupVariable(argsVar).getHead();
     Flowable result=null;
     Frame myframe = PairFrame.nil;
    // Failure is detected by reference identity with KStream.theEmptyStream, the value both
    // matching methods return when they reject input.
    if((object)(result=MatchPattern(exprFirst,myframe,env,globals))!=(object)KStream.theEmptyStream)
    {
      // The bindings for z15255 and z15241 become visible to EvaluateBody only after this adjoin.
      env=env.adjoin((Frame)result.getHead());
       return EvaluateBody(env, globals);
    }
    // MatchDefault echoes back the PairFrame.nil it receives. Unless that object is the empty
    // stream itself, this branch returns Compound.nil and skips the body.
    if((object)(result=MatchDefault(exprFirst,PairFrame.nil ,env,globals))!=(object)KStream.theEmptyStream)
    {
      env=env.adjoin((Frame)result.getHead());
      return (Flowable)Compound.nil;
    }
    return Globals.FALSE;
  }
  
   
  public  Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals) {
     return cframe;
  } 
   
  
   
   
  public  Flowable EvaluateBody(Environment env, Globals globals)
  {
      
    // Calls the function bound to z15229 with a one-element list holding m6582's value.
    // forceAllSolutions runs it to completion, and the result is discarded.
    env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
  
     
    // Repeats the z15229 call with z16437's value, after the m6582 call has finished.
    env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
  
      
    // The result is z15231 applied to two elements: m5260 applied to the z15255 operand, then the
    // constant xxxxx.z16563. The lists are built by crossing with Compound.consFunc onto
    // Compound.nil.
    return (Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16563).cross( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
   
  }
    
   
  public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
    // If the check against m5258 returns non-null, it is treated as a Compound, and its cdr holds
    // the operands.
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
	return BindArguments(((Compound)exp).cdr,cframe,env,globals);
    else
      return KStream.theEmptyStream;
  }
   
  
   
   
  public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
                // Only a two-element operand list binds. For example, (x y) gives z15255→x and
                // z15241→y, while any other length yields the empty stream, so Evaluate tries the
                // default branch.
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
