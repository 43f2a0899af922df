/*
 * Matches the arguments into an environment and takes the head of the value bound under m12756.
 * The head is accepted only if it passes the functor check against z112777 and has exactly two
 * arguments, which are then bound in a new frame. Adjoining that frame lets the body see the first
 * argument under z112773. The body runs the z112761 function on the z116717 value for effects,
 * then returns z112763 applied to the z112779 result for that argument, followed by the constant
 * z116787. Heads that fail the check are handed to matchAny.
 */
using System;
namespace Zenletia.JLCA.Maps {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
///* Class:     com_ms_win32_MEMORY_BASIC_INFORMATION_State
///* Method:    apply
public class com_ms_win32_MEMORY_BASIC_INFORMATION_State:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	 /// <summary>
	 /// The environment is stored by the ClosureAtom base; apply matches against that inherited
	 /// env, since this class declares none.
	 /// </summary>
	 public  com_ms_win32_MEMORY_BASIC_INFORMATION_State(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
	}

	
	///* Class:     com_ms_win32_MEMORY_BASIC_INFORMATION_State
	///* Method:    apply
	public  override 
	 Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Globals   globals) {
	Zenletia.Kablok.Runtime.evaluator.environments.Environment matched=null;
	 // mmpat binds args against the m12756 pattern over the closure's environment, and evaluate
	 // reads that binding back by the same name.
	 matched = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
	 return evaluate(matched, globals);
	 }


	 /// <summary>
	 /// Two cases are tried in order. A functor match runs the body, and a matchAny success yields
	 /// Compound.nil. Only when both return theEmptyStream is Globals.FALSE returned.
	 /// </summary>
	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals) {
				//Local variable definitions
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				// The reassignments inside bindArguments touch only its parameter, so matchAny
				// still gets this empty PairFrame.nil.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
				
				if ((result = matchFunctor(head , cframe , env , globals)) != KStream.theEmptyStream)
			
				{
				
				   // The frame holding both arguments is adjoined so the body's lookup of z112773
				   // finds the first one.
				   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				    return evaluateBody( env, globals ); 
				}
				else
					if ((result = matchAny(head , cframe , env , globals)) != KStream.theEmptyStream)
				{
				
				   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				    // Reached only after the functor test failed and matchAny's result differed
				    // from theEmptyStream; the answer is Compound.nil, not FALSE.
				    return Compound.nil; 
				}

				else return Globals.FALSE;
	}


	
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAny(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp     expr,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{
				// Ignores expr and returns the given frame unchanged, adding no bindings.
				return cframe;
	}


	 /// <summary>
	 /// The first statement's result is thrown away after forceAllSolutions runs it through, so it
	 /// matters only for its effects; the second statement produces the return value.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals) {

					// The z116717 value, crossed with consFunc onto nil, becomes the argument list
					// for the z112761 function; null fills the exp parameter.
					env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
				
				// Innermost first: z112779 is applied to the z112773 value, its result is put
				// ahead of the constant z116787, and z112763 is applied to that pair.
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116787).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
	}

	

	 /// <summary>
	 /// A null from wfeFunctorCheckExpression means the head failed the check against z112777.
	 /// Otherwise the result's cdr, everything after its first element, is passed to bindArguments.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable    matchFunctor(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp     exp,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{  	if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			
				return bindArguments( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals ); else return KStream.theEmptyStream;
	}


	 /// <summary>
	 /// Accepts only two elements. With (a b), z112773 is bound to a and m12774 to b. Lengths such
	 /// as one or three return theEmptyStream without binding anything.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable    bindArguments(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound     exp,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{
				if (exp.Length() == 2)
				{
				   // Positions decide the names: car is the first element, and moving to exp.cdr
				   // brings the second into place for the next binding.
				   cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				   exp = exp.cdr;
				   cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				   exp = exp.cdr;
				   // evaluate recovers this frame through getHead and a cast to Frame before
				   // adjoining it.
				   return cframe;
				}
				else return KStream.theEmptyStream;
	}

}
}
