/*
 * Chooses between two branches for the argument bound to z146341, which m50828 reads from the
 * environment that MUtils.mmpat returns. Neither matcher, z150829 nor m50830, looks at the
 * expression. Each returns the frame it is given, and m50828 passes PairFrame.nil to both.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	
	public class java_text_Utility : ClosureAtom {
	    
	    public java_text_Utility(Environment env)
		        : 
		        base(env) {
	    }
	    
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	        Environment env = null;
	        env = MUtils.mmpat(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341)), args, this.env);
	        return this.m50828(env, globals);
	    }

	    public Flowable m50828(Environment env, Globals globals) {
	        Sexp arg = env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341))).getHead();
	        Flowable unionValue = null;
	        Frame cframe = PairFrame.nil;
	        // The first test succeeds unless PairFrame.nil is the empty stream, and then the same
	        // test is made through m50830. A first success applies the closure bound to z146353
	        // with no arguments. A second success returns Compound.nil, and if both fail the
	        // result is FALSE.
	        if (!((unionValue = this.z150829(arg, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353))).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
	        } else if (!((unionValue = this.m50830(arg, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return Compound.nil;
	        } else return Globals.FALSE;
	    }

	    public Flowable m50830(Sexp expr, Frame cframe, Environment env, Globals globals) {
	        return cframe;
	    }
	    
	    public Flowable z150829(Sexp expr, Frame cframe, Environment env, Globals globals) {
	        return cframe;
	    }
	}
}
