/*
 * A callable closure that looks at the first element of its argument list and checks it as a
 * functor term against Symbols.z120477. When the check passes and the term's tail holds exactly
 * two items, they are bound under Symbols.z120471 and Symbols.z120529. The closure found under
 * Symbols.m24404 is then applied with no arguments. apply builds the environment, evaluate picks
 * the branch, and matchFunctor passes the tail to bindArguments. Any other input falls back to
 * matchAny, which gives Compound.nil or Globals.FALSE.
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

	//java_io_ObjectStreamClass$FieldArraySort$FieldArraySort
	public class java_io_ObjectStreamClass_FieldArraySort_FieldArraySort:ClosureAtom {
		public java_io_ObjectStreamClass_FieldArraySort_FieldArraySort ( Environment env ) : 
				base(env) {}
		public override Flowable apply ( Compound args  , Flowable exp  , Globals globals ) {
	        Environment matched = null;
	        
	        // The env used here is the one inherited from ClosureAtom through the constructor, not
	        // a local. evaluate reads Symbols.m20458 from the environment that mmpat returns.
	        matched = MUtils.mmpat( Symbols.m20458,args,env );
	        return this.evaluate( matched,globals );
	  }
	    /// <summary>
	    /// The env parameter hides the inherited member, so each lookup below reads the environment
	    /// built by apply, and each adjoin extends that one.
	    /// </summary>
	    public Flowable evaluate( Environment env, Globals globals ) {
	        Sexp argument = env.lookupVariable( Symbols.m20458 ).getHead();
	        Flowable result = null;
	        Frame frame = PairFrame.nil;
	        
	        if (( result = matchFunctor( argument,frame,env,globals ) ) != KStream.theEmptyStream) {
	            // This happens before the lookup, so Symbols.m24404 is resolved in an environment
	            // that already holds the frame's bindings.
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
	        
	    public Flowable matchFunctor( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	        if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, Symbols.z120477 )) != null) {
	
	            return this.bindArguments( ((Compound)exp ).cdr, cframe, env, globals );
	        }
	
	        return KStream.theEmptyStream;
	    }

	    public Flowable bindArguments( Compound exp, Frame cframe, Environment env, Globals globals ) {
	        

	        // Example: a tail (a b) has length 2, so a is bound under z120471 and b under z120529.
	        // A tail (a) or (a b c) returns the empty stream.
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
