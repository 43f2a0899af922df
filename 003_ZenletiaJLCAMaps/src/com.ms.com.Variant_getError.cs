/*
 * Matches the single argument bound under xxxx.m18968 against three patterns in turn and returns a
 * result chosen by the first that fits. Each Match method returns either a binding frame or
 * KStream.theEmptyStream for no match, and Evaluate adjoins the winning frame before it looks up
 * any closure. The first pattern, xxxx.m19016 wrapping a two-argument xxxx.m19006 compound, makes
 * a nested call chain. The second pattern, a bare xxxx.z119033 compound, calls the closure under
 * xxxx.m19034. Anything else falls to the default and gives Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
	
public class  com_ms_com_Variant_getError   :  ClosureAtom {
   
public   com_ms_com_Variant_getError ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env):base(env)  {} 
public   override   Flowable apply (  Compound  args,   Flowable  exp,   Globals globals )  {
   
     // MUtils.mmpat yields the environment in which args is bound under xxxx.m18968; Evaluate
     // reads it back by that name.
     Environment lenv = null;lenv = MUtils.mmpat   ( xxxx.m18968, args, env); 
	return Evaluate (lenv, globals );
}

public   Flowable Evaluate (  Environment  env,   Globals globals )  {
   
	 // The head of the bound value is the expression that is tested against each pattern.
	 Sexp  expr = (env.lookupVariable ( xxxx.m18968 ).getHead ());
	 Flowable  N = null; 
	Frame  s = PairFrame.nil; 
	  // Each empty-stream result sends control to the next branch, so the order of the branches
	  // decides which pattern wins.
	  if (( N = MatchFirstPattern (expr,s,env, globals )) != KStream.theEmptyStream) {   
	   	env = env.adjoin (   (Frame) N.getHead());
		 // First the closure under xxxx.m19232 is called with no arguments. Then the closure under
		 // xxxx.z119071 is called with a one-element list holding the xxxx.m19002 binding. Both
		 // results are joined with Compound.consFunc into a two-element list, and that list is
		 // passed to the closure under xxxx.z119069.
		 return env.lookupVariable ( xxxx.z119069 ).apply    ((env.lookupVariable ( xxxx.m19232 ).apply    ( Compound.nil , null, globals)).cross((InternalFunction)Compound.consFunc, (env.lookupVariable ( xxxx.z119071 ).apply   ((env.lookupVariable ( xxxx.m19002 ).cross((InternalFunction)Compound.consFunc,Compound.nil))   , null, globals)).cross((InternalFunction)Compound.consFunc,Compound.nil))   , null, globals); 
	}  else  if (( N = MatchSecondPattern (expr,s,env, globals )) != KStream.theEmptyStream) {   
	   	env = env.adjoin (   (Frame) N.getHead());
		 // The closure under xxxx.m19034 is called with an empty argument list.
		 return env.lookupVariable ( xxxx.m19034 ).apply    ( Compound.nil , null, globals); 
	}  else  if (( N = MatchDefault (expr,PairFrame.nil,env, globals )) != KStream.theEmptyStream) {   
	   	env = env.adjoin (   (Frame) N.getHead());
		 return Compound.nil ; 
	}  else  return Globals.FALSE ;  
}

/// <summary>
/// No check is made, so it accepts whatever the two earlier patterns rejected.
/// </summary>
public   Flowable MatchDefault (  Sexp expr,   Frame cframe,   Environment env,   Globals globals )  {
   return cframe ;  

} 

public   Flowable MatchSecondPattern (  Sexp exp,   Frame cframe,   Environment env,   Globals globals )  {
   
	  if (( exp = WfeHelper.wfeFunctorCheckExpression  (exp,xxxx.z119033)) !=  null) {   
	   	return MatchSecondArguments(((Compound) exp).cdr,cframe,env, globals );  
	}  else return KStream.theEmptyStream ;  

} 

public   Flowable MatchSecondArguments (  Compound exp,   Frame cframe,   Environment env,   Globals globals )  {
   
	  // Matches only when there are no arguments after the z119033 functor.
	  if (exp == Compound.nil ) {   
	   	return cframe ;  
	}  else return KStream.theEmptyStream ;  

} 

public   Flowable MatchFirstPattern (  Sexp exp,   Frame cframe,   Environment env,   Globals globals )  {
   
	  if (( exp = WfeHelper.wfeFunctorCheckExpression  (exp,xxxx.m19016)) !=  null) {   
	   	return MatchFirstArguments(((Compound) exp).cdr,cframe,env, globals );  
	}  else return KStream.theEmptyStream ;  

} 

public   Flowable MatchFirstArguments (  Compound exp,   Frame cframe,   Environment env,   Globals globals )  {
   
	  // Exactly one argument is needed: the list is non-empty and its tail is nil.
	  if (exp != Compound.nil  && exp.cdr == Compound.nil ) {   
	   	return MatchFirstInner(exp.car,cframe,env, globals );  
	}  else return KStream.theEmptyStream ;  

} 

public   Flowable MatchFirstInner (  Sexp exp,   Frame cframe,   Environment env,   Globals globals )  {
   
	  if (( exp = WfeHelper.wfeFunctorCheckExpression  (exp,xxxx.m19006)) !=  null) {   
	   	return BindFirstInnerArguments(((Compound) exp).cdr,cframe,env, globals );  
	}  else return KStream.theEmptyStream ;  

} 

public   Flowable BindFirstInnerArguments (  Compound exp,   Frame cframe,   Environment env,   Globals globals )  {
   
		 // For (m19006 a b) this binds xxxx.m19002 to a and xxxx.z119003 to b. Any other argument
		 // count fails the match. Casting each car to Flowable throws InvalidCastException for an
		 // argument of another type.
		 if (exp.Length ( ) == 2) {  
	
		 // The frame that addBinding returns is reassigned, so the second binding is added on top
		 // of the first.
		 cframe = cframe.addBinding ( new Binding ( xxxx.m19002, (Flowable)exp.car)); 
		 
		 exp =  (Compound) exp.cdr;
		 
		 cframe = cframe.addBinding ( new Binding ( xxxx.z119003, (Flowable)exp.car)); 
		 
		 exp =  (Compound) exp.cdr;
		 
	 		return cframe ; 
	 	} else return KStream.theEmptyStream ;  
}

}




}
