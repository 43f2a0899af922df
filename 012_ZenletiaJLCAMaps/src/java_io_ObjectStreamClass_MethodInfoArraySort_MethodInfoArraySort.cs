/*
 * A callable closure that reads the first element of its argument list and asks WfeHelper whether
 * it is a functor term for Symbols.z120477. If it is, and the term carries exactly two arguments,
 * they are bound under Symbols.z120471 and Symbols.z120529 in a fresh frame. The environment is
 * then extended with that frame's head, and the closure stored under Symbols.m24404 is applied to
 * an empty argument list. apply prepares the environment, evaluate selects the outcome, and
 * matchFunctor delegates argument binding to bindArguments. Otherwise matchAny decides between
 * Compound.nil and Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps{

	//java_io_ObjectStreamClass$MethodInfoArraySort$MethodInfoArraySort
	public class java_io_ObjectStreamClass_MethodInfoArraySort_MethodInfoArraySort:ClosureAtom {
		public java_io_ObjectStreamClass_MethodInfoArraySort_MethodInfoArraySort ( Environment env ) : 
				base(env) {}
		public override Flowable apply ( Compound args  , Flowable exp  , Globals globals ) {
	        Environment matched = null;
	        
	        // The env here is the member inherited from ClosureAtom. mmpat binds the call's
	        // arguments under Symbols.m20458 in the environment it returns.
	        matched = MUtils.mmpat( Symbols.m20458,args,env );
	        return this.evaluate( matched,globals );
	  }

	    /// <summary>
	    /// The env parameter hides the inherited member, so lookups and adjoin act on the
	    /// environment built in apply.
	    /// </summary>
	    public Flowable evaluate( Environment env, Globals globals ) {
	        Sexp argument = env.lookupVariable( Symbols.m20458 ).getHead();
	        Flowable result = null;
	        Frame frame = PairFrame.nil;
	        
	        if (( result = matchFunctor( argument,frame,env,globals )) != KStream.theEmptyStream) {
	            env = env.adjoin( result.getHead() );
	
	            return env.lookupVariable( Symbols.m24404 ).apply( Compound.nil,null,globals );
	        } else if ((result = matchAny( argument,PairFrame.nil,env,globals )) != KStream.theEmptyStream) {
	            env = env.adjoin( result.getHead() );
	            return Compound.nil;
	        } else return Globals.FALSE;
	    }
	    
	    public Flowable matchAny( Sexp expr, Frame cframe, Environment env, Globals globals ) {

	        return cframe;
	    }
	        
	    /// <summary>
	    /// Only a non-null result from the functor check reaches bindArguments. Every other case
	    /// returns KStream.theEmptyStream.
	    /// </summary>
	    public Flowable matchFunctor( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	        if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, Symbols.z120477 )) != null) {

	            // The tail after the head is what bindArguments counts and binds.
	            return this.bindArguments( ((Compound)exp ).cdr, cframe, env, globals );
	        }
	
	        return KStream.theEmptyStream;
	    }

	    public Flowable bindArguments( Compound exp, Frame cframe, Environment env, Globals globals ) {
	        

	        // Example: for a tail (p q), p is bound under z120471 and q under z120529, and the
	        // frame is returned. For (p) or (p q r), the empty stream signals no match.
	        if (exp.Length() == 2) {
	            cframe = cframe.addBinding( new Binding( Symbols.z120471,exp.car ) );
	            exp = exp.cdr;
	
	            cframe = cframe.addBinding( new Binding( Symbols.z120529,exp.car ) );
	            exp = exp.cdr;
	
	            return cframe;
	        }
	        return KStream.theEmptyStream;
	    }
	}	
}
