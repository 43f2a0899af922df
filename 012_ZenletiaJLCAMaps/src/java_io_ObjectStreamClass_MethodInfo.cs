/*
 * A callable closure that binds its argument list under Symbols.m20458, takes the first element
 * and runs it through matchPattern and then matchAny. Both start from PairFrame.nil and return the
 * frame they receive, without examining the element. A result other than the empty stream from
 * matchPattern makes evaluate apply the closure under Symbols.m24404 to no arguments. A result
 * from matchAny yields Compound.nil, and Globals.FALSE is returned when neither gives a frame.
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

//java_io_ObjectStreamClass$MethodInfo
	public class java_io_ObjectStreamClass_MethodInfo:ClosureAtom {
		public java_io_ObjectStreamClass_MethodInfo ( Environment env ) : 
				base(env) {}
		public override Flowable apply ( Compound args  , Flowable exp  , Globals globals ) {
	        Environment matched = null;
	        
	        matched = MUtils.mmpat( Symbols.m20458,args,env );
	        return this.evaluate( matched,globals );
	  }


	    /// <summary>
	    /// The env parameter hides the inherited member and holds the bindings made by MUtils.mmpat
	    /// in apply.
	    /// </summary>
	    public Flowable evaluate( Environment env, Globals globals ) {
	        Sexp argument = env.lookupVariable( Symbols.m20458 ).getHead();
	        Flowable result = null;
	        Frame frame = PairFrame.nil;
	            
	        if (( result = matchPattern( argument,PairFrame.nil,env,globals )) != KStream.theEmptyStream) {
	            env = env.adjoin( result.getHead() );
	
	            // The lookup runs in the environment just extended with the frame's head. Its
	            // closure gets Compound.nil and a null expression.
	            return env.lookupVariable( Symbols.m24404 ).apply( Compound.nil,null,globals );
	        } else if ((result = matchAny( argument,PairFrame.nil,env,globals )) != KStream.theEmptyStream) {
	            env = env.adjoin( result.getHead() );
	            return Compound.nil;
	        } else return Globals.FALSE;
	    }

	    public Flowable matchAny( Sexp expr, Frame cframe, Environment env, Globals globals ) {

	        return cframe;
	    }
	    
	    public Flowable matchPattern( Sexp expr, Frame cframe, Environment env, Globals globals ) {

	        return cframe;
	    }
	}		
}
