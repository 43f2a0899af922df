/*
 * Implements a callable closure that tests the head of its argument list against a one-argument
 * form headed by the z112789 functor. On a match it runs a side-effecting call and returns the
 * result of a chain of nested calls. apply binds the arguments, and EvaluateClauses tries
 * MatchPattern and then the MatchAny fallback, in that order. The frame from the winning match is
 * adjoined to the environment before BuildResult reads from it.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_SET_PARMS_MCI_SET_PARMS : ClosureAtom 
	{
		public com_ms_win32_MCI_SET_PARMS_MCI_SET_PARMS(Environment env) : base (env){}
		
public override 
Flowable apply(Compound args,Flowable exp, Globals globals)
{
       	 Environment env4316 = null;
       

		// mmpat binds the incoming args to the m12756 pattern variable in an environment built
		// from the closure's env, and EvaluateClauses reads them back from there.
		env4316 = MUtils.mmpat(xxxx.m12756, args, env);
		 
       return EvaluateClauses(env4316,globals);
}

                  public Flowable EvaluateClauses(Environment env,Globals globals){{
                
                     
             	  Sexp tmp45306 = env.lookupVariable(xxxx.m12756).getHead();
             

             
                             
             	  Flowable pResult4298 = null;
                  
             	  Frame cframe4297 = PairFrame.nil;
                                                                     // The first clause that does not return the empty
                                                                     // stream decides the result.
                                                                     if( (pResult4298 = MatchPattern(tmp45306,cframe4297,env,globals)) != KStream.theEmptyStream)
                 {
                     env = env.adjoin((Frame)pResult4298.getHead());
                     

                      return BuildResult(env,globals);
                 }else if( (pResult4298 = MatchAny(tmp45306,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                 {
                     env = env.adjoin((Frame)pResult4298.getHead());
                     

                      // Input that does not fit the pattern gives Compound.nil, not FALSE.
                      return Compound.nil;
                 }else          
                    return Globals.FALSE;
                }}
          

                    /// <summary>
                    /// Returns the given frame unchanged, so the fallback fails only if
                    /// PairFrame.nil compares equal to the empty stream.
                    /// </summary>
                    public Flowable MatchAny(Sexp expr,Frame cframe, Environment env, Globals globals)
           { 
                   return cframe;
                 }
                      public Flowable BuildResult(Environment env,Globals globals){{



                  // forceAllSolutions drains this call's stream, so the call runs fully before the
                  // return value is built; its own result is dropped.
                  env.lookupVariable(xxxx.z112761).
                        apply(env.lookupVariable(xxxx.z115901).cross(Compound.consFunc,(Compound.nil)),null,globals).forceAllSolutions();
                

                  // Evaluated innermost first: z112765() feeds m12764; that result and
                  // xxxxx.m15902 go to z112763; that result and z112793() go to m12792; z112791
                  // gets the final value.
                  return env.lookupVariable(xxxx.z112791).
                        apply(env.lookupVariable(xxxx.m12792).
                        apply(env.lookupVariable(xxxx.z112763).
                        apply(env.lookupVariable(xxxx.m12764).
                        apply(env.lookupVariable(xxxx.z112765).
                        apply(((Compound)(Compound.nil)),null,globals).cross(Compound.consFunc,(Compound.nil)),null,globals).cross(Compound.consFunc,xxxxx.m15902.cross(Compound.consFunc,(Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z112793).apply(((Compound)(Compound.nil)),null,globals).cross(Compound.consFunc,(Compound.nil))),null,globals).cross(Compound.consFunc,(Compound.nil)),null,globals);
                     }}
          

                    public Flowable MatchPattern(Sexp exp,Frame cframe, Environment env, Globals globals)
           { 
                   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112789)) != null)
                return BindArguments(((Compound)exp).cdr,cframe,env,globals);
             else
                return KStream.theEmptyStream;
                 }

                  public Flowable BindArguments(Compound exp,Frame cframe, Environment env, Globals globals)
                 { 
                     
                 // Exactly one argument is accepted: for (f a) the cdr is (a), so a is bound to
                 // m12774, while () and (a b) give the empty stream.
                 if(exp != Compound.nil && exp.cdr == Compound.nil)
                 {
                     
                   cframe = cframe.addBinding(new Binding(xxxx.m12774,exp.car));
                   return cframe;
                 }else return KStream.theEmptyStream;}
            }
}
