/*
 * Pattern-matches the arguments into an environment and inspects the head of the value bound under
 * m12756. It accepts the head only when it passes the functor check against z112777 and holds
 * exactly two arguments, binding them in a fresh frame. The frame is adjoined before the body
 * runs. The body runs the z112761 function on the z116717 value for effects, then returns z112763
 * applied to the z112779 result for the first argument together with the constant z116797. A head
 * that fails the check goes on to matchAny.
 */
using System;
namespace Zenletia.JLCA.Maps {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
///* Class:     com_ms_win32_MEMORY_BASIC_INFORMATION_Type
///* Method:    apply
public class com_ms_win32_MEMORY_BASIC_INFORMATION_Type:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	 /// <summary>
	 /// The ClosureAtom base keeps the environment; the env read in apply is that inherited member,
	 /// since this class declares none.
	 /// </summary>
	 public  com_ms_win32_MEMORY_BASIC_INFORMATION_Type(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
	}

	
	///* Class:     com_ms_win32_MEMORY_BASIC_INFORMATION_Type
	///* Method:    apply
	public  override 
	 Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Globals   globals) {
	Zenletia.Kablok.Runtime.evaluator.environments.Environment matched=null;
	 // args are matched against the m12756 pattern over the closure's environment, and evaluate
	 // looks the matched value up again under that name.
	 matched = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
	 return evaluate(matched, globals);
	 }


	 /// <summary>
	 /// Checks two cases in order. The functor shape runs the body, and a matchAny success returns
	 /// Compound.nil. Globals.FALSE results only if both matchers give theEmptyStream.
	 /// </summary>
	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals) {
				//Local variable definitions
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				// Because bindArguments reassigns only its own parameter, this stays PairFrame.nil
				// and matchAny is passed the empty frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
				
				if ((result = matchFunctor(head , cframe , env , globals)) != KStream.theEmptyStream)
			
				{
				
				   // Adjoining the argument frame makes the body's lookup of z112773 return the
				   // first argument.
				   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				    return evaluateBody( env, globals ); 
				}
				else
					if ((result = matchAny(head , cframe , env , globals)) != KStream.theEmptyStream)
				{
				
				   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				    // Reached when the functor test failed yet matchAny's result was not
				    // theEmptyStream; the caller gets Compound.nil instead of FALSE.
				    return Compound.nil; 
				}

				else return Globals.FALSE;
	}


	
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAny(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp     expr,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{
				// No test on expr: the frame is returned as given, with nothing bound.
				return cframe;
	}


	 /// <summary>
	 /// The first statement's value is dropped after forceAllSolutions runs it fully, so only its
	 /// effects count; the returned value comes from the second statement.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals) {

					// cross with consFunc onto nil turns the z116717 value into the argument list
					// for the z112761 function; null is passed for exp.
					env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
				
				// Read inside out: z112779 is applied to the z112773 value, that result is placed
				// before the constant z116797, and z112763 is applied to the pair.
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc ,(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116797).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
	}

	

	 /// <summary>
	 /// wfeFunctorCheckExpression gives null for a head that fails the z112777 check. Otherwise the
	 /// result is cast to Compound and its cdr, the elements after the first, is passed to
	 /// bindArguments.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable    matchFunctor(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp     exp,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{  	if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			
				return bindArguments( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals ); else return KStream.theEmptyStream;
	}


	 /// <summary>
	 /// Two elements exactly. For (a b), the frame binds z112773 to a, then m12774 to b. One or
	 /// three elements give theEmptyStream with no frame built.
	 /// </summary>
	 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable    bindArguments(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound     exp,   
	Zenletia.Kablok.Runtime.evaluator.environments.Frame     cframe,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals   globals)  
	{
				if (exp.Length() == 2)
				{
				   // car supplies the first element; stepping to exp.cdr exposes the second for
				   // the following binding.
				   cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				   exp = exp.cdr;
				   cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				   exp = exp.cdr;
				   // evaluate takes this result's head and casts it to Frame before adjoining it.
				   return cframe;
				}
				else return KStream.theEmptyStream;
	}

}
}
