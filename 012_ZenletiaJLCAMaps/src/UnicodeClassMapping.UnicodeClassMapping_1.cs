/*
 * Picks one of several patterns for a single argument and runs the branch of the first pattern
 * that fits. apply gets an environment from MUtils.mmpat. z150807 then reads the head of the value
 * bound to z146341 and tries m50812, then m50814, then z150815. Each matcher returns either the
 * empty stream or a stream of frames with new bindings. Only the head frame is adjoined to the
 * environment, so any later solutions are dropped. The first pattern chains two matchers through
 * flatmap, which comes back in through call with label 0. So the state array built in z150811 must
 * keep the order that call unpacks.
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
	
	
	public class java_text_UnicodeClassMapping_mappedChar : ClosureAtom {
	    
	    public java_text_UnicodeClassMapping_mappedChar(Environment env)
		        : 
		        base(env) {
	    }
	    
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	        Environment env = null;
	        env = MUtils.mmpat(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341)), args, this.env);
	        return this.z150807(env, globals);
	    }

	    public Flowable z150807(Environment env, Globals globals) {
	        Sexp arg = env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341))).getHead();
	        Flowable unionValue = null;
	        Frame cframe = PairFrame.nil;
	        // Each condition assigns the stream it tests, so the branch body can use the stream of
	        // the matcher that won. A match here applies the closure bound to z146353 with no
	        // arguments.
	        if (!((unionValue = this.m50812(arg, cframe, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353))).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
	        } else if (!((unionValue = this.m50814(arg, cframe, env, globals)) == KStream.theEmptyStream)) {
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return env.lookupVariable(((Atom)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371))).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
	        } else if (!((unionValue = this.z150815(arg, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
	            // z150815 returns the frame it is given. So with PairFrame.nil this branch is
	            // taken whenever that frame is not the empty stream, and the result is
	            // Compound.nil. FALSE is returned only if all three tests give the empty stream.
	            env = env.adjoin(((Frame)(unionValue.getHead())));
	            return Compound.nil;
	        } else return Globals.FALSE;
	    }
	    
	    public Flowable z150815(Sexp expr, Frame cframe, Environment env, Globals globals) {
	        return cframe;
	    }
	    
	    public Flowable m50814(Sexp exp, Frame cframe, Environment env, Globals globals) {
	        // A null from wfeFunctorCheckExpression means the functor is not m46370. Otherwise the
	        // result is cast to Compound, and its cdr, the arguments after the functor, goes to
	        // z150813.
	        if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)))) == null)) return this.z150813(((Compound)(exp)).cdr, cframe, env, globals);
	        else return KStream.theEmptyStream;
	    }

	    public Flowable z150813(Compound exp, Frame cframe, Environment env, Globals globals) {
	        // Takes exactly one argument. For (f x) the cdr is (x), which is non-empty with a nil
	        // tail, so x is bound to z146555. An empty or longer list gives the empty stream.
	        if (!Globals.EQ(exp, Compound.nil) && Globals.EQ(exp.cdr, Compound.nil)) {
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, ((Flowable)(exp.car))));
	            return cframe;
	        } else return KStream.theEmptyStream;
	    }

	    public Flowable m50812(Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)))) == null)) return this.z150811(((Compound)(exp)).cdr, cframe, env, globals);
	        else return KStream.theEmptyStream;
	    }

	    public Flowable z150811(Compound exp, Frame cframe, Environment env, Globals globals) {
	        // Matches the first argument with m50810. For each frame that yields, it goes on with
	        // the remaining arguments through flatmap. The remaining list, env and globals travel
	        // in the state array at indices 0, 1 and 2.
	        if (!Globals.EQ(exp, Compound.nil)) return this.m50810(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
	        else return KStream.theEmptyStream;
	    }

	    public Flowable m50808(Compound exp, Frame cframe, Environment env, Globals globals) {
	        // Applies the same one-element rule to what follows the first argument, so the whole
	        // pattern takes exactly two arguments.
	        if (!Globals.EQ(exp, Compound.nil) && Globals.EQ(exp.cdr, Compound.nil)) {
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, ((Flowable)(exp.car))));
	            return cframe;
	        } else return KStream.theEmptyStream;
	    }

	    public Flowable m50810(Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)))) == null)) return this.z150809(((Compound)(exp)).cdr, cframe, env, globals);
	        else return KStream.theEmptyStream;
	    }

	    public Flowable z150809(Compound exp, Frame cframe, Environment env, Globals globals) {
	        // The nested form must have exactly two arguments, bound in order to m46360 and
	        // z146361.
	        if (exp.Length() == 2) {
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, ((Flowable)(exp.car))));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, ((Flowable)(exp.car))));
	            exp = exp.cdr;
	            return cframe;
	        } else return KStream.theEmptyStream;
	    }
	    
	    /// <summary>
	    /// flatmap calls this as its continuation. Label 0 unpacks the state array and gets the
	    /// frame from the first match as arg; any other label yields null.
	    /// </summary>
	    public override Flowable call(int label, Object[] state, Sexp arg) {
	        switch (label) {
	            case 0:
	                return this.m50808(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	            default:
	                return null;
	        }
	    }
	}
}
