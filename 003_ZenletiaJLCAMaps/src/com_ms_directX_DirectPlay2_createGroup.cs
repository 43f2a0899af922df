/*
 * Implements a callable runtime closure that matches its argument against three patterns, tried in
 * order, and builds a result from the first one that fits. apply binds the raw arguments, then
 * m37492 reads the head of that binding and tries each matcher chain. Each chain returns either a
 * binding frame or KStream.theEmptyStream. The first chain checks an outer functor, matches a
 * two-element inner form, then uses a GenericInternalFunction that comes back through call label 0
 * to bind four more values. The second chain binds the same four names from a flat four-argument
 * form. The winning frame is adjoined to the environment before the branch body looks up any
 * variable, and the first branch finishes through ifmethod labels 57 and 58.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps{

/// <summary>
/// Closure whose behaviour is fixed by the pattern constants on the generated holder class. Every
/// lookup below goes through the Environment captured at construction and the frames added to it at
/// call time.
/// </summary>
public class com_ms_directX_DirectPlay2_createGroup : ClosureAtom {
	/// <summary>
	/// Keeps env as the base for all later matching and lookups.
	/// </summary>
	public com_ms_directX_DirectPlay2_createGroup (Kablok.Runtime.evaluator.environments.Environment env):base (env) { 

	}
	
	/// <summary>
	/// Entry point for an invocation: args is bound under m33076 in an environment derived from
	/// this.env, and m37492 does the case analysis. exp is not read here.
	/// </summary>
	public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals) {
		Kablok.Runtime.evaluator.environments.Environment env=null;
		// The environment returned by mmpat replaces the null local, so m37492 always sees the
		// m33076 binding.
		env=Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076,args,this.env);
		return m37492(env,globals);
	}


	/// <summary>
	/// Tries z137497, then z137501, then m37502, and the first result that is not theEmptyStream
	/// wins. If none matches, Globals.FALSE is returned. Order matters because the first two chains
	/// bind the same four variable names.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable m37492(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		// Only the head of the m33076 binding is examined, so any later elements of the bound
		// value are ignored here.
		Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
		Kablok.Runtime.evaluator.streams.Flowable match=null;
		// Each matcher starts from an empty PairFrame and grows it with bindings. Nothing from an
		// earlier failed attempt leaks into the next.
		Kablok.Runtime.evaluator.environments.Frame tFrame0=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Example: a head shaped (K (P x y) a b c d), where K fits z133097 and P fits m33092,
		// binds m33088=x, z133089=y and a, b, c, d to the four names. With only three trailing
		// elements the stream is empty and control falls to the next test.
		if ((match=z137497(head,tFrame0,env,globals))!=KStream.theEmptyStream) {
			// The first frame of the match stream is adjoined, so the lookups below see the
			// pattern variables ahead of the captured environment.
			env=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
			// Calls z133391 with the value bound to m33088 and the result of calling m33392 with
			// no arguments. ifinternalfunction then continues with label 58 or 57 in ifmethod
			// according to that result, using the adjoined env.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33392).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(58,57,this,env,globals)
            ); 
		}else if ((match=z137501(head,tFrame0,env,globals))!=KStream.theEmptyStream) {
			// Same adjoin step as the first branch; here the frame comes from m37500 and holds
			// only the four flat bindings.
			env=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
			// Calls z133105 with a five-element list: Globals.FALSE; m33106 applied to the results
			// of z133107 and m33108; the constant z137499; z133109 applied to four m33110 results;
			// and m33080 of constant m13128. Each m33110 call gets a zero-argument result, m33112
			// applied to theexecuting on z133113 and one of the four bound values (z133093,
			// m33094, z133195, m33196 in that order), and a third value. Three of these third
			// values come from m33080 of a constant and the last from calling z133245.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z137499.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil ),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m2582.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil ),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m2582.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil ),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil ),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals); 
		}else if ((match=m37502(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
			// m37502 hands back the empty frame unchanged, so this branch adjoins it and returns
			// Compound.nil. Only when none of the three tests passes does the final else return
			// Globals.FALSE.
			env=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
			return Compound.nil; 
		}else 			return Globals.FALSE;
	}
	/// <summary>
	/// Fallback matcher that ignores expr, env and globals and returns cframe as is. Its success
	/// depends only on that frame differing from theEmptyStream.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable m37502(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Second-branch matcher: passes the argument list to m37500 when the expression's functor fits
	/// m33104, otherwise returns the empty stream.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable z137501(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression yields null on mismatch. On success its result is cast to
		// Compound, so the cdr taken below is the argument list without the functor.
		if ((exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104))!=null) {
			return m37500(((Compound)exp).cdr,cframe,env,globals); 
		}else 			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds exactly four positional arguments, in order, to z133093, m33094, z133195 and m33196.
	/// Any other length gives the empty stream.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable m37500(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		// The length test runs before any car is taken, so the four car/cdr steps below never walk
		// past the end of the list.
		if (exp.Length()==4) {
			// Each addBinding result is reassigned to cframe, so the frame returned at the end
			// holds all four bindings.
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,exp.car));
			exp=exp.cdr; 
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196,exp.car));
			exp=exp.cdr; 
			// A single Frame is returned as the match result. The caller treats it as the stream
			// head and casts it back to Frame.
			return cframe; 
		}else 			return KStream.theEmptyStream;
	}
	/// <summary>
	/// First-branch matcher: the functor must fit z133097, and the remaining list is matched by
	/// m37496.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable z137497(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		// The expression is rebound to the checked form so the cdr below reads its argument list.
		if ((exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097))!=null) {
			return m37496(((Compound)exp).cdr,cframe,env,globals); 
		}else 			return KStream.theEmptyStream;
	}

	public Kablok.Runtime.evaluator.streams.Flowable m37496(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		// An empty argument list cannot hold the nested form, so it fails at once with
		// theEmptyStream.
		if (exp!=Compound.nil) {
			// Matches the first argument as a nested form. For every frame that produces,
			// GenericInternalFunction calls back into call label 0 with the remaining arguments,
			// env and globals, so the trailing four are bound on top of that frame.
			return z137495(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals})); 
		}else 			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation for the first branch, reached from call label 0. cframe already holds the two
	/// inner-form bindings, and exactly four more arguments are bound under the same names m37500
	/// uses, so both branches expose identical variables.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable z137493(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		// Example: remaining list (a b c d) has length 4 and binds; (a b c) gives the empty
		// stream, so flatmap yields nothing and the first branch fails.
		if (exp.Length()==4) {
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196,exp.car));
			exp=exp.cdr;
			return cframe; 
		}else 			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the nested first argument: its functor must fit m33092, and its arguments go to
	/// m37494.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable z137495(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092))!=null) {
			return m37494(((Compound)exp).cdr,cframe,env,globals); 
		}else 			return KStream.theEmptyStream;
	}

	/// <summary>
	/// The nested form must have exactly two arguments. They are bound to m33088 and z133089 in
	/// that order, extending the frame passed in.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable m37494(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length()==2) {
			// m33088 is the value later passed to z133391 in the first branch and, under label 57,
			// to m33100.
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,exp.car));
			exp=exp.cdr; 
			return cframe; 
		}else 			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Dispatcher for internal continuations: state carries {remaining arguments, env, globals} as
	/// packed in m37496, and arg is the frame produced so far. Any label other than 0 returns null.
	/// </summary>
	public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Kablok.Runtime.evaluator.streams.Flowable res=null;
		switch(label) {
case 0:
 // The casts must match the order of the object array built in m37496; reordering either side
 // breaks the first branch.
 res= z137493((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Kablok.Runtime.evaluator.environments.Frame) arg,(Kablok.Runtime.evaluator.environments.Environment) state[1],(Kablok.Runtime.evaluator.Globals) state[2]); 
break;
}
		return res;
	}

	/// <summary>
	/// Bodies for the two outcomes of the first branch's ifinternalfunction. Both build the same
	/// z133389 call, and any label other than 57 or 58 returns null.
	/// </summary>
	public override Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
		Kablok.Runtime.evaluator.streams.Flowable res=null;
		switch(label) {
case 57:
 // Calls z133389 with m33080 of constant m37498 and an m33098 result. Inside, z133099 gets m33100
 // of the m33088 value plus z137499, and z133101 gets m33100 of z133093 and m33094, an m34230
 // result and m33100 of m33196. The m34230 part wraps z133389 over m33080 of z122407 and m33390
 // applied to m33100 of z133195 and z133101 of constant m5032.
 res=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37498.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z137499.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals); 
break;
case 58:
 // Same shape as label 57 with two differences: z133099 receives m33080 of constant z126659
 // instead of m33100 of the m33088 value, and the z133195 value goes through m33100 alone, without
 // the m33390 wrapper and the m5032 term.
 res=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37498.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126659.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z137499.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals); 
break;
}
		// res stays null when the label is not one of the handled cases.
		return res;
	}
}

};
