/*
 * Matches a single argument against one pattern, with a catch-all behind it. apply gets an
 * environment from MUtils.mmpat, and m50820 reads the head of the value bound to z146341 and tries
 * m50822 first. If m50822 yields frames, the first frame is adjoined and the closure bound to
 * z146353 is applied with no arguments. Otherwise z150823 is tried, and Compound.nil is returned
 * if it matches. FALSE is returned only when both give the empty stream.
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
	
	
	public class java_text_UnicodeClassMapping_UnicodeClassMapping : ClosureAtom {
	    
	    public java_text_UnicodeClassMapping_UnicodeClassMapping(Environment env)
		        : 
		        base(env) {
	    }
	    
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	        Environment env = null;
	        env = MUtils.mmpat(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341)), args, this.env);
	        return this.m50820(env, globals);
	    }

	    public Flowable m50820(Environment env, Globals globals) {
	        Sexp arg = env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341))).getHead();
	        Flowable unionValue = null;
	        Frame cframe = PairFrame.nil;
	        if (!((unionValue = this.m50822(arg, cframe, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353))).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
	        } else if (!((unionValue = this.z150823(arg, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return Compound.nil;
	        } else return Globals.FALSE;
	    }
	    
	    /// <summary>
	    /// Ignores the expression and returns the frame it is given, so the result depends only on
	    /// that frame; m50820 passes PairFrame.nil.
	    /// </summary>
	    public Flowable z150823(Sexp expr, Frame cframe, Environment env, Globals globals) {
	        return cframe;
	    }
	    
	    public Flowable m50822(Sexp exp, Frame cframe, Environment env, Globals globals) {
	        // A null from wfeFunctorCheckExpression means the functor is not z146367. Otherwise
	        // the arguments after the functor go to z150821.
	        if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)))) == null)) return this.z150821(((Compound)(exp)).cdr, cframe, env, globals);
	        else return KStream.theEmptyStream;
	    }

	    public Flowable z150821(Compound exp, Frame cframe, Environment env, Globals globals) {
	        // Needs exactly three arguments. For (f a b c), a is bound to z146361, b to m46720 and
	        // c to z146721. Any other count gives the empty stream.
	        if (exp.Length() == 3) {
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, ((Flowable)(exp.car))));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, ((Flowable)(exp.car))));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, ((Flowable)(exp.car))));
	            exp = exp.cdr;
	            return cframe;
	        } else return KStream.theEmptyStream;
	    }
	}
}
