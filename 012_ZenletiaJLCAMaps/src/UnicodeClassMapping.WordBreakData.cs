/*
 * Applies the closure bound to z146353 when its first alternative matches the argument. z150835
 * reads that argument as the head of the value bound to z146341, in the environment from
 * MUtils.mmpat. Neither matcher, m50836 nor z150837, looks at the expression; each returns the
 * frame it gets, here PairFrame.nil.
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
	
	
	public class java_text_WordBreakData : ClosureAtom {
	    
	    public java_text_WordBreakData(Environment env)
		        : 
		        base(env) {
	    }
	    
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	        Environment env = null;
	        env = MUtils.mmpat(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341)), args, this.env);
	        return this.z150835(env, globals);
	    }

	    public Flowable z150835(Environment env, Globals globals) {
	        Sexp arg = env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341))).getHead();
	        Flowable unionValue = null;
	        Frame cframe = PairFrame.nil;
	        // Branches are tried in order. The first applies z146353 with no arguments, the second
	        // returns Compound.nil, and FALSE comes back only if both return the empty stream.
	        // Only the head frame of a match is adjoined to the environment.
	        if (!((unionValue = this.m50836(arg, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353))).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
	        } else if (!((unionValue = this.z150837(arg, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return Compound.nil;
	        } else return Globals.FALSE;
	    }

	    public Flowable z150837(Sexp expr, Frame cframe, Environment env, Globals globals) {
	        return cframe;
	    }

	    public Flowable m50836(Sexp expr, Frame cframe, Environment env, Globals globals) {
	        return cframe;
	    }
	}
}
