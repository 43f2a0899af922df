/*
 * A callable closure that binds its argument list to one pattern variable and then picks one of
 * three clauses by matching the head of that value against nested functor patterns. Each matcher
 * method checks a functor symbol and an arity, adds Binding entries to a Frame, and returns that
 * frame, or KStream.theEmptyStream on failure. The first frame of a successful match is adjoined
 * to the environment. The clause body then looks up bound variables and other environment
 * functions and applies them to argument lists built by consing onto Compound.nil. Matching for
 * the first clause resumes through call with label 0, and its result continues through ifmethod
 * with label 41 or 42.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;



    /// <summary>
    /// Extends ClosureAtom, overriding apply and the call and ifmethod callbacks that the stream
    /// helpers invoke on this instance.
    /// </summary>
    public class com_ms_directX_Direct3dRMTexture_getImagePalette : ClosureAtom {
    	/// <summary>
    	/// The env passed here becomes this.env, which apply uses as the scope for matching the
    	/// arguments.
    	/// </summary>
    	public com_ms_directX_Direct3dRMTexture_getImagePalette (Environment env) : base (env) {
    	}

    	/// <summary>
    	/// exp is not used; the result comes entirely from z133481.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals) {	
    		Environment env =  null;
    		// mmpat matches the whole argument list against variable m33076 within the closure's
    		// own environment.
    		env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, this.env);
    		return z133481(env, globals);
    	}
    	public Flowable z133481(Environment env, Globals globals){
    		// getHead takes the first element of the bound value. Only that element is tried
    		// against the clauses below, in order, and the first clause that matches returns.
    		Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
    		Flowable match = (null);	
    		// Each clause starts matching from the empty frame.
    		Frame cframe = PairFrame.nil;
    		// Clause one matches a head shaped (z133097 (m33092 A B) C), binding m33088 to A,
    		// z133089 to B and z133227 to C. Only the first frame of the match stream is adjoined,
    		// so any further matches are dropped.
    		if((match = m33486(head, cframe, env, globals)) != KStream.theEmptyStream) {
    			env = env.adjoin(((Frame)match.getHead()));
    			// Calls z133391 on the list (A, m33392 applied to no arguments). Each resulting
    			// value goes through an ifinternalfunction carrying labels 42 and 41, whose bodies
    			// are in ifmethod and run in this adjoined env.
    			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33392).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).flatmap(new ifinternalfunction(42, 41, this, env, globals));
    		}
    		// Clause two matches a head shaped (m33104 C) with exactly one argument, binding
    		// z133227 to C.
    		if((match = z133489(head, cframe, env, globals)) != KStream.theEmptyStream) {
    			env = env.adjoin(((Frame)match.getHead()));
    			// z133105 gets five arguments: FALSE, m33106 of (z133107(), m33108()), the
    			// constant z133487, z133109 of a single m33110 result, and m33080 of m7352. C
    			// reaches it only through MUtils.theexecuting, called with the one-element list
    			// (z133113) and C, whose result is the sole argument to m33112.
    			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z133487).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals));
    		}
    		// Clause three uses m33490, which accepts any head and returns the frame it is given,
    		// so no bindings are added.
    		if((match = m33490(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
    			env = env.adjoin(((Frame)match.getHead()));
    			// The result is the empty list.
    			return (Compound.nil);
    		}
    		// FALSE is returned when every matcher above returns KStream.theEmptyStream.
    		return Globals.FALSE;
    	}
    	/// <summary>
    	/// Ignores expr, env and globals.
    	/// </summary>
    	public Flowable m33490(Sexp expr, Frame cframe, Environment env, Globals globals) {
    		return cframe;
    	}
    	/// <summary>
    	/// WfeHelper returns null unless exp is a compound headed by functor m33104; in that case
    	/// its arguments go to m33488.
    	/// </summary>
    	public Flowable z133489(Sexp exp, Frame cframe, Environment env, Globals globals){
    		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null){ return m33488(((Compound)exp).cdr, cframe, env, globals);}
    		 else { return KStream.theEmptyStream; }
    	}
    	/// <summary>
    	/// Requires exactly one argument. For (x) it binds z133227 to x; for () or (x y) it fails
    	/// with the empty stream.
    	/// </summary>
    	public Flowable m33488(Compound exp, Frame cframe, Environment env, Globals globals){
    		if (exp != Compound.nil && exp.cdr == Compound.nil) {
    			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, (Flowable)exp.car));
    			return cframe;
    		}
    		return KStream.theEmptyStream;
    	}
    	/// <summary>
    	/// Matcher for clause one: it checks functor z133097, then hands the argument list to
    	/// z133485.
    	/// </summary>
    	public Flowable m33486(Sexp exp, Frame cframe, Environment env, Globals globals){
    		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null){ return z133485(((Compound)exp).cdr, cframe, env, globals);}
    		 else { return KStream.theEmptyStream; }
    	}
    	/// <summary>
    	/// Matches the first argument with m33484, which can yield frames. Through flatmap, each
    	/// frame is passed with the remaining arguments to call label 0, which runs m33482. An
    	/// empty argument list fails at once.
    	/// </summary>
    	public Flowable z133485(Compound exp, Frame cframe, Environment env, Globals globals){
    		if (exp != Compound.nil) {
    			Flowable frames = m33484(exp.car, cframe, env, globals);	
    			// state holds exp.cdr, env and globals in the positions that call reads and casts
    			// them, so both sides must keep the same order.
    			return frames.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
    		}
    		return KStream.theEmptyStream;
    	}
    	/// <summary>
    	/// Last step of clause one: exactly one argument may remain, and it is bound to z133227 in
    	/// the frame that already carries A and B. Example: a rest of (C) adds z133227=C; a rest of
    	/// (C D) fails.
    	/// </summary>
    	public Flowable m33482(Compound exp, Frame cframe, Environment env, Globals globals){
    		if (exp != Compound.nil && exp.cdr == Compound.nil) {
    			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, (Flowable)exp.car));
    			return cframe;
    		}
    		return KStream.theEmptyStream;
    	}
    	/// <summary>
    	/// Matches the nested first argument: functor m33092 with its arguments checked by z133483.
    	/// </summary>
    	public Flowable m33484(Sexp exp, Frame cframe, Environment env, Globals globals){
    		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null){ return z133483(((Compound)exp).cdr, cframe, env, globals);}
    		 else { return KStream.theEmptyStream; }
    	}
    	public Flowable z133483(Compound exp, Frame cframe, Environment env, Globals globals){
    		// The length must be exactly 2. For (p q) it binds m33088=p and then z133089=q onto
    		// the incoming frame; one or three arguments give the empty stream.
    		if (exp.Length() == 2) {
    			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable)exp.car));
    			exp = exp.cdr;
    			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable)exp.car));
    			exp = exp.cdr;
    			return cframe;
    		}
    		return KStream.theEmptyStream;
    	}
    	
    	/// <summary>
    	/// Callback for GenericInternalFunction. arg is one frame from the stream produced in
    	/// z133485. Label 0 is the only case handled; any other label returns null.
    	/// </summary>
    	public override Flowable call(int label, object[] state, Sexp arg){
    		Flowable _RET = null;
    		int r = label;
    		switch(r){
    			case 0 : _RET = m33482((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]); break;
    		}
    		return _RET;
    	}
    	/// <summary>
    	/// Branch bodies for the ifinternalfunction built in z133481, evaluated in the env adjoined
    	/// with clause one's bindings. Other labels return null.
    	/// </summary>
    	public override Flowable ifmethod(int label, Environment env, Globals globals){
    		Flowable _RET = null;
    		switch(label){
    			// Label 41 applies m33098 to two values: z133099 of (m33100(A), z133487), and
    			// m33388 of z133389 of (m33080(z122407), m33390(m33100(C), z133101(m5032))).
    			case 41 : _RET =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z133487).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); break;
    			// Label 42 has the same outer shape, but z133099 gets m33080(z126659) in place of
    			// m33100(A). Its second value is z133101 wrapping m33388 of z133389 of
    			// (m33080(z122407), m33100(C)). A is not used here.
    			case 42 : _RET =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126659).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z133487).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); break;
    		}
    		return _RET;
    	}
    }
    
}
