/*
 * Rewrites one matched expression. apply binds the incoming arguments against a stored pattern,
 * and evaluate takes the head of the bound value and tries three shapes in order, returning the
 * first that fits. The first shape is a call with functor xxxx.z133097 whose first argument is a
 * two-argument call with functor xxxx.m33092, followed by exactly two more arguments; the second
 * is a two-argument call with functor xxxx.m33104; anything else yields Compound.nil. The nested
 * first shape is matched through a stream: matchFlipCall produces frames, and flatmap sends each
 * one back through call with label 0 so bindPrimitiveArgs can add the remaining bindings.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Declares no fields of its own; the environment it closes over goes to the ClosureAtom
/// constructor and is what apply matches in.
/// </summary>
public class com_ms_directX_DirectDrawSurface_flip :ClosureAtom {

   
	public com_ms_directX_DirectDrawSurface_flip(Environment env) : base(env) {

	}

	/// <summary>
	/// The exp parameter plays no part here; only args, the closure's env and globals are used.
	/// </summary>
	public override Flowable apply( Compound args, Flowable exp, Globals globals ) 
	{

		Environment xenv = null;

		// evaluate reads xxxx.m33076 back out of the environment built here, so both places must
		// use the same key.
		xenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076,args,env);
		return evaluate(xenv,globals);
	}

	public Flowable evaluate(Environment env, Globals globals ) {

		// Only the head of the bound value is inspected, and each match below starts from the
		// empty frame PairFrame.nil.
		Sexp value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
		Flowable x = null;
		Frame cframe;

        cframe = PairFrame.nil;

		// Cases are tried in order, so a value of the z133097 shape never reaches the m33104 test,
		// and only the first frame of a successful stream is used.
		if ((x = matchPrimitiveCall(value, cframe, env,globals)) != KStream.theEmptyStream) {
			// Adjoining the match frame makes m33088, z133093 and m33094 visible to the lookups in
			// the return expression.
			env = env.adjoin((Frame)x.getHead());
    		// Reading inside out, m33098 receives a two-element list. The first element is z133099
    		// applied to (m33100 of the m33088 binding, constant xxxxx.m36944). The second is
    		// z133101 applied to (z133147 of (m33080 of constant xxxxx.z127211, m33100 of
    		// z133093), m33100 of m33094). Each cross with Compound.consFunc prepends onto the
    		// list that follows it, ending in Compound.nil.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36944).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		else if ((x = matchSurfaceCall(value, cframe, env,globals)) != KStream.theEmptyStream) {
			// Here only z133093 and m33094 come from the frame.
			env = env.adjoin((Frame)x.getHead());
    		// z133105 receives five arguments: Globals.TRUE, m33106 of (z133107(), m33108()),
    		// constant xxxxx.m36944, z133109 of two m33110 calls, and m33080 of constant
    		// xxxxx.m7352. The two m33110 calls mirror each other. Each takes z133111() and m33112
    		// of MUtils.theexecuting over a one-element Compound of z133113 and one bound argument
    		// (z133093, then m33094). The third item is m33080 of z127211 in the first call and
    		// z133245() in the second. Calls given Compound.nil take no arguments.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36944).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
		}
		else if ((x = matchAnything(value, PairFrame.nil, env,globals)) != KStream.theEmptyStream) {
			// Any value not matched above ends here and evaluates to Compound.nil.
			env = env.adjoin((Frame)x.getHead());
    		return Compound.nil;
		}
		else return Globals.FALSE;
	}

	/// <summary>
	/// Accepts every expression by handing back the given frame with no new bindings, which makes
	/// it the fallback case.
	/// </summary>
	public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals ) {
       return cframe;
	}

	public Flowable matchSurfaceCall(Sexp exp, Frame cframe, Environment env, Globals globals ) {

		// A null result from wfeFunctorCheckExpression is treated as no match and becomes the
		// empty stream; otherwise the arguments after the functor are bound.
		exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104);
		if (exp != null) return bindSurfaceArgs(((Compound)exp).cdr, cframe, env,globals); else return KStream.theEmptyStream;
	}

	public Flowable bindSurfaceArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {

		// Exactly two arguments are required; one or three give the empty stream, so evaluate
		// moves on to the next case. Example: arguments (s t) bind z133093 to s, then m33094 to t.
		if (exp.Length()== 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	public Flowable matchPrimitiveCall(Sexp exp, Frame cframe, Environment env, Globals globals ) {

		// Only the first argument must itself be a flip call; its matches form a stream that may
		// hold several frames.
		exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097);
		if (exp != null) return matchPrimitiveArgs(((Compound)exp).cdr, cframe, env,globals); else return KStream.theEmptyStream;
	}

	public Flowable matchPrimitiveArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {

		// An empty argument list cannot hold the inner call, so it fails at once.
		if (exp != Compound.nil) {
			Flowable x = matchFlipCall(exp.car, cframe, env,globals);
			// flatmap passes each frame from the inner match to call with label 0, carrying the
			// remaining arguments, env and globals in the state array; their order must match the
			// casts in call.
			return x.flatmap(new GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals }));
		}
		else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds the two arguments after the inner call onto the frame that already holds m33088 and
	/// z133089, under the same names bindSurfaceArgs uses. For example, (z133097 (m33092 a b) c d)
	/// gives m33088=a, z133089=b, z133093=c and m33094=d.
	/// </summary>
	public Flowable bindPrimitiveArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {

		if (exp.Length()== 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	public Flowable matchFlipCall(Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092);
		if (exp != null) return bindFlipArgs(((Compound)exp).cdr, cframe, env,globals); else return KStream.theEmptyStream;
	}

	public Flowable bindFlipArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {

		// Binds the inner call's two arguments to m33088 and z133089; any other arity fails the
		// whole primitive match.
		if (exp.Length()== 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Continuation entry point for GenericInternalFunction; label 0 is the only case, and any
	/// other label returns null.
	/// </summary>
	public override Flowable call( int label, object[] state, Sexp arg ){
		Flowable result = null;
		switch( label ){ /* created switch for the label params */
case 0:
	// arg is a frame produced by matchFlipCall, and state holds the remaining outer arguments, env
	// and globals in that order.
	result = bindPrimitiveArgs((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
	}
		return result;
	}
}

}
