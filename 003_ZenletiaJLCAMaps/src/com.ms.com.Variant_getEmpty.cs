/*
 * Matches the single argument bound under xxxx.m18968 against three patterns in turn, and the
 * first pattern that fits picks the result. Each Match method returns either a frame of bindings
 * or KStream.theEmptyStream when there is no match. Evaluate adjoins the winning frame to the
 * environment before it reads any result variable. The first pattern is a one-argument compound
 * with functor xxxx.m19016 that wraps a two-argument compound with functor xxxx.m19006. The second
 * pattern is a bare xxxx.z119033 compound with no arguments.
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
	
public class  com_ms_com_Variant_getEmpty   :  ClosureAtom {
   
public   com_ms_com_Variant_getEmpty ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env):base(env)  {} 
public   override   Flowable apply (  Compound  args,   Flowable  exp,   Globals globals )  {
   
     // MUtils.mmpat yields the environment in which args is bound under xxxx.m18968; Evaluate
     // reads the value back through that same name.
     Environment lenv = null;lenv = MUtils.mmpat   ( xxxx.m18968, args, env); 
	return Evaluate (lenv, globals );
}

public   Flowable Evaluate (  Environment  env,   Globals globals )  {
   
	 // getHead takes the first element of the bound value, and that element is the expression to
	 // match.
	 Sexp  expr = (env.lookupVariable ( xxxx.m18968 ).getHead ());
	 Flowable  N = null; 
	Frame  s = PairFrame.nil; 
	  // Branches run in order, and an empty-stream result sends control on to the next one.
	  if (( N = MatchFirstPattern (expr,s,env, globals )) != KStream.theEmptyStream) {   
	   	env = env.adjoin (   (Frame) N.getHead());
		 // The result is whatever xxxx.m18972 holds in the environment extended with the bindings
		 // for xxxx.m19002 and xxxx.z119003.
		 return env.lookupVariable ( xxxx.m18972 ); 
	}  else  if (( N = MatchSecondPattern (expr,s,env, globals )) != KStream.theEmptyStream) {   
	   	env = env.adjoin (   (Frame) N.getHead());
		 // The closure found under xxxx.m19034 is called with an empty argument list.
		 return env.lookupVariable ( xxxx.m19034 ).apply    ( Compound.nil , null, globals); 
	}  else  if (( N = MatchDefault (expr,PairFrame.nil,env, globals )) != KStream.theEmptyStream) {   
	   	env = env.adjoin (   (Frame) N.getHead());
		 return Compound.nil ; 
	}  else  return Globals.FALSE ;  
}

/// <summary>
/// No check is made, so any expression that neither earlier pattern accepted reaches this branch,
/// and Evaluate then returns Compound.nil.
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
   
	  // The argument list must be empty: (z119033) matches, and any argument at all makes the
	  // match fail.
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
   
	  // The list must hold exactly one argument: it is not nil and its tail is nil.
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
   
		 // Requires exactly two arguments. For (m19006 a b), xxxx.m19002 is bound to a and
		 // xxxx.z119003 to b. Each car is cast to Flowable, so an argument of another type throws
		 // InvalidCastException.
		 if (exp.Length ( ) == 2) {  
	
		 // addBinding returns the extended frame, which is kept in cframe so that the second
		 // binding builds on it.
		 cframe = cframe.addBinding ( new Binding ( xxxx.m19002, (Flowable)exp.car)); 
		 
		 exp =  (Compound) exp.cdr;
		 
		 cframe = cframe.addBinding ( new Binding ( xxxx.z119003, (Flowable)exp.car)); 
		 
		 exp =  (Compound) exp.cdr;
		 
	 		return cframe ; 
	 	} else return KStream.theEmptyStream ;  
}

}




}
