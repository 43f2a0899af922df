/*
 * Implements a callable closure that tests the head of its argument list against a two-argument
 * form headed by the z112777 functor. On a match it runs a side-effecting call and returns z112763
 * applied to a transformed first argument and a fixed value. EvaluateClauses tries MatchPattern
 * first and then the MatchAny fallback. The frame from the match is adjoined so that BuildResult
 * can look up z112773.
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
	public class com_ms_win32_MCI_SET_PARMS_dwCallback : ClosureAtom 
	{
		public com_ms_win32_MCI_SET_PARMS_dwCallback(Environment env) : base (env){}
		
public override 
Flowable apply(Compound args,Flowable exp, Globals globals)
{
       	 Environment env4311 = null;
       

		// mmpat binds the args to the m12756 pattern variable, and EvaluateClauses takes only the
		// head of that binding.
		env4311 = MUtils.mmpat(xxxx.m12756, args, env);
		 
       return EvaluateClauses(env4311,globals);
}

                  public Flowable EvaluateClauses(Environment env,Globals globals){{
                
                     
             	  Sexp tmp44007 = env.lookupVariable(xxxx.m12756).getHead();
             

             
                             
             	  Flowable pResult4399 = null;
                  
             	  Frame cframe4398 = PairFrame.nil;
                                                                     // The clauses are tried in order, and the empty
                                                                     // stream means no match.
                                                                     if( (pResult4399 = MatchPattern(tmp44007,cframe4398,env,globals)) != KStream.theEmptyStream)
                 {
                     env = env.adjoin((Frame)pResult4399.getHead());
                     

                      return BuildResult(env,globals);
                 }else if( (pResult4399 = MatchAny(tmp44007,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                 {
                     env = env.adjoin((Frame)pResult4399.getHead());
                     

                      // Input that fails the pattern gives Compound.nil, not FALSE.
                      return Compound.nil;
                 }else          
                    return Globals.FALSE;
                }}
          

                    /// <summary>
                    /// Succeeds with the given frame unless that frame equals the empty stream.
                    /// </summary>
                    public Flowable MatchAny(Sexp expr,Frame cframe, Environment env, Globals globals)
           { 
                   return cframe;
                 }
                      public Flowable BuildResult(Environment env,Globals globals){{



                  // forceAllSolutions runs this call to completion before the result is built; its
                  // value is discarded.
                  env.lookupVariable(xxxx.z112761).
                        apply(env.lookupVariable(xxxx.z115901).cross(Compound.consFunc,(Compound.nil)),null,globals).forceAllSolutions();
                

                  // The bound first argument z112773 goes through z112779, and that result plus
                  // xxxxx.z114781 become the two arguments of z112763.
                  return env.lookupVariable(xxxx.z112763).
                        apply(env.lookupVariable(xxxx.z112779).
                        apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc,(Compound.nil)),null,globals).cross(Compound.consFunc,xxxxx.z114781.cross(Compound.consFunc,(Compound.nil))),null,globals);
                     }}
          

              public Flowable MatchPattern(Sexp exp,Frame cframe, Environment env, Globals globals)
           { 
                   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return BindArguments(((Compound)exp).cdr,cframe,env,globals);
             else
                return KStream.theEmptyStream;
                 }

                  public Flowable BindArguments(Compound exp,Frame cframe, Environment env, Globals globals)
                 { 
                     
                 // For (f a b) the cdr is (a b), so a is bound to z112773 and b to m12774; any
                 // other length gives the empty stream.
                 if(exp.Length() == 2){
                     
                   cframe = cframe.addBinding(new Binding(xxxx.z112773,exp.car));
                   


                   exp = exp.cdr;

                   cframe = cframe.addBinding(new Binding(xxxx.m12774,exp.car));
                   exp = exp.cdr;
                    return cframe;
                 }else return KStream.theEmptyStream;}
            }
}
