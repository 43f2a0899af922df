/*
 * Pattern-matches the incoming arguments into an environment, reads the head of the value bound
 * under m12756, and accepts it only when it passes the functor check against z112777 and carries
 * exactly two arguments. Those two arguments are bound in a fresh frame, and that frame is
 * adjoined to the environment before the body runs. The body first runs the z112761 function on
 * the z116717 value for its effects. It then returns z112763 applied to two things: the z112779
 * result for the first argument, and the constant z116777. Heads that fail the functor check fall
 * through to matchAny.
 */
using System;
namespace Zenletia.JLCA.Maps {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
///* Class:     com_ms_win32_MEMORY_BASIC_INFORMATION_RegionSize
///* Method:    apply
public class com_ms_win32_MEMORY_BASIC_INFORMATION_RegionSize:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	 /// <summary>
	 /// The environment goes to the ClosureAtom base; the env that apply matches against is that
	 /// inherited member, since this class declares none.
	 /// </summary>
	 public  com_ms_win32_MEMORY_BASIC_INFORMATION_RegionSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
	}

	
	///* Class:     com_ms_win32_MEMORY_BASIC_INFORMATION_RegionSize
	///* Method:    apply
	public  override 
	 Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Globals   globals) {
	Zenletia.Kablok.Runtime.evaluator.environments.Environment matched=null;
	 // mmpat matches args against the m12756 pattern over the closure's environment; evaluate
	 // later reads the matched value back under the same name.
	 matched = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
	 return evaluate(matched, globals);
	 }


	 /// <summary>
	 /// Tries two cases in order. The functor shape with bound arguments runs the body, and a
	 /// matchAny success gives Compound.nil. Globals.FALSE comes back only when both matchers
	 /// return theEmptyStream.
	 /// </summary>
	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals) {
				//Local variable definitions
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				// bindArguments reassigns only its own parameter, so this local stays
				// PairFrame.nil and matchAny still receives the empty frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
				
				if ((result = matchFunctor(head , cframe , env , globals)) != KStream.theEmptyStream)
			
				{
				
				   // The frame built by bindArguments is adjoined here so the body's lookup of
				   // z112773 resolves to the first argument.
				   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				    return evaluateBody( env, globals ); 
				}
				else
					if ((result = matchAny(head , cframe , env , globals)) != KStream.theEmptyStream)
				{
				
				   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				    // Reached when the functor test failed but matchAny's result differs from
				    // theEmptyStream; the answer is Compound.nil rather than FALSE.
				    return Compound.nil; 
				}

				else return Globals.FALSE;
	}


	
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAny(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp     expr,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{
				// Does not inspect expr: the frame comes back exactly as passed, with no bindings
				// added.
				return cframe;
	}


	 /// <summary>
	 /// The first statement's value is discarded once forceAllSolutions has run it through, so it
	 /// contributes only effects; the second statement builds the returned value.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals) {

					// cross with consFunc onto nil wraps the z116717 value as the argument passed
					// to the z112761 function; null fills the exp slot.
					env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
				
				// Evaluated inside out: z112779 is applied to the z112773 value, that result is
				// placed ahead of the constant z116777, and z112763 is applied to the pair.
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116777).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
	}

	

	 /// <summary>
	 /// wfeFunctorCheckExpression yields null when the head fails the check against z112777;
	 /// otherwise its result is cast to Compound and its cdr, the elements after the first, goes to
	 /// bindArguments.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable    matchFunctor(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp     exp,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{  	if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			
				return bindArguments( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals ); else return KStream.theEmptyStream;
	}


	 /// <summary>
	 /// Requires exactly two elements. For (a b), the frame gains z112773 bound to a, then m12774
	 /// bound to b. A list of one or three elements gives theEmptyStream and no bindings.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable    bindArguments(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound     exp,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{
				if (exp.Length() == 2)
				{
				   // Binding follows position: car is the first element, and exp.cdr advances to
				   // the second before the next binding.
				   cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				   exp = exp.cdr;
				   cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				   exp = exp.cdr;
				   // evaluate reads this result through getHead and casts it to Frame before
				   // adjoining.
				   return cframe;
				}
				else return KStream.theEmptyStream;
	}

}
}
