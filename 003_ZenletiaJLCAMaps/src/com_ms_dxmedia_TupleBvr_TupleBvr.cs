/*
 * Pattern-matching closure that first binds its call arguments to the variable m77840 and then
 * tests the head of that binding against four clauses in a fixed order. Each clause builds a Frame
 * of bindings, and some clauses also evaluate a test in the environment extended by that frame.
 * The first clause that yields a non-empty result has its frame adjoined to the environment, and
 * its body is then evaluated there. The two-argument clauses share one test-filtering scheme, and
 * call() finishes that scheme when a test returns more than one value.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



namespace Zenletia.JLCA.Maps{
public class com_ms_dxmedia_TupleBvr_TupleBvr: ClosureAtom {
	public com_ms_dxmedia_TupleBvr_TupleBvr(Environment env) : base(env) {
	}
	/// <summary>
	/// Returns whatever the selected clause body produces; bindings made here live only in the new
	/// environment passed down, not in the closure's own env.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment newenv = null;
		newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env);
		return m78992( newenv,  globals);
	}
	public Flowable m78992(Environment env, Globals globals) {
		// Only the first element of the m77840 binding is matched; any further elements are
		// ignored.
		Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		// Clause order matters because clauses 1 and 2 accept the same shape (functor z177913 with
		// exactly two arguments) and differ only in their test, so an expression passing both
		// tests takes clause 1. If matchresult is a multi-valued stream, getHead keeps only its
		// first frame.
		if( (matchresult = z178999(exp, cframe, env, globals)) != KStream.theEmptyStream ){
			env = env.adjoin(matchresult.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177861);
		}else if( (matchresult = z179005(exp, cframe, env, globals)) != KStream.theEmptyStream ){
			env = env.adjoin(matchresult.getHead());
			return m79006( env,  globals);
		}else if( (matchresult = z179009(exp, cframe, env, globals)) != KStream.theEmptyStream ){
			env = env.adjoin(matchresult.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78546).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
		}else if( (matchresult = m79010(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream ){
			env = env.adjoin(matchresult.getHead());
			return Compound.nil;
		}
		// Reached only if even the catch-all frame compares equal to the empty stream.
		return Globals.FALSE;
	}
	public Flowable m79010(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
	}
	/// <summary>
	/// wfeFunctorCheckExpression gives null when the functor is not z177913, which rejects the
	/// clause before any argument is inspected.
	/// </summary>
	public Flowable z179009(Sexp exp, Frame cframe, Environment env, Globals globals){
		if( (exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913 )) != null )
			return m79008( ((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable m79008(Compound exp, Frame cframe, Environment env, Globals globals){
		// Requires exactly one argument: a nil list or a list of two or more fails.
		if( exp != Compound.nil && exp.cdr == Compound.nil ){
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable m79006(Environment env, Globals globals) {
		// The result of this call is discarded; forceAllSolutions is there so that every solution
		// of applying z177845 to (m77846) is produced before the returned value is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177845).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77846).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Argument lists are built by chaining cross with Compound.consFunc and ending in
		// Compound.nil, so each x.cross(consFunc, Compound.nil) is a one-element list and nested
		// calls build their lists from the inside out.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177849).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179007).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	public Flowable z179005(Sexp exp, Frame cframe, Environment env, Globals globals){
		if( (exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913 )) != null )
			return m79004( ((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable m79004(Compound exp, Frame cframe, Environment env, Globals globals){
		// The first argument is bound to z177857, and exactly one more must remain. For example,
		// (f a b) binds z177857=a and m78194=b, while (f a) or (f a b c) fails.
		if( exp != Compound.nil ){
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable)exp.car));
			exp = exp.cdr;
		}else
			return KStream.theEmptyStream;
		if( exp != Compound.nil && exp.cdr == Compound.nil )
			return z179003(z179001(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the frame through the m79000 test: an empty result rejects, a single non-FALSE value
	/// keeps matchresult, FALSE rejects, and a multi-valued result is flat-mapped through
	/// call(label 1).
	/// </summary>
	public Flowable z179003(Flowable matchresult, Environment env, Globals globals){
		if( matchresult == KStream.theEmptyStream )
			return KStream.theEmptyStream;
		else{
			Flowable ifresult = null;
			ifresult = m79000( env.adjoin(matchresult),  globals);
			// FALSE is checked by reference only in the singleton case; a multi-valued stream is
			// tested per element in call.
			if( ifresult == KStream.theEmptyStream )
				ifresult = KStream.theEmptyStream;
			else if( ifresult.isSingletonStream() )
				if( ifresult != Globals.FALSE )
					ifresult = matchresult;
				else
					ifresult = KStream.theEmptyStream;
			else
				{ Flowable fresult0=ifresult;
				// The state array carries the frame so that call can return it for each element of
				// the stream that is not FALSE.
				com_ms_dxmedia_TupleBvr_TupleBvr inst=this;
				int label=1;
				object[] state=new object[1];
				state[0] = matchresult;
				ifresult = fresult0.flatmap(new GenericInternalFunction(inst, label, state));}
			return ifresult;
		}
	}
	public Flowable m79000(Environment env, Globals globals) {
		// Clause 2 test: applies m77880 to m78194 and to the result of m77888 on z177889(m66756)
		// and m392.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m66756).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	public Flowable z179001(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Always succeeds, because the second argument is bound to m78194 without any check.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable)exp));
			return cframe;
	}
	public Flowable z178999(Sexp exp, Frame cframe, Environment env, Globals globals){
		if( (exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913 )) != null )
			return m78998( ((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same shape as m79004 but continues into clause 1's test, z178997, instead of clause 2's.
	/// </summary>
	public Flowable m78998(Compound exp, Frame cframe, Environment env, Globals globals){
		if( exp != Compound.nil ){
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable)exp.car));
			exp = exp.cdr;
		}else
			return KStream.theEmptyStream;
		if( exp != Compound.nil && exp.cdr == Compound.nil )
			return z178997(z178995(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Mirrors z179003 and differs only in the test it runs (m78994) and the label it passes (0).
	/// </summary>
	public Flowable z178997(Flowable matchresult, Environment env, Globals globals){
		if( matchresult == KStream.theEmptyStream )
			return KStream.theEmptyStream;
		else{
			Flowable ifresult = null;
			ifresult = m78994( env.adjoin(matchresult),  globals);
			if( ifresult == KStream.theEmptyStream )
				ifresult = KStream.theEmptyStream;
			else if( ifresult.isSingletonStream() )
				if( ifresult != Globals.FALSE )
					ifresult = matchresult;
				else
					ifresult = KStream.theEmptyStream;
			else
				{ Flowable fresult0=ifresult;
				com_ms_dxmedia_TupleBvr_TupleBvr inst=this;
				int label=0;
				object[] state=new object[1];
				state[0] = matchresult;
				ifresult = fresult0.flatmap(new GenericInternalFunction(inst, label, state));}
			return ifresult;
		}
	}
	public Flowable m78994(Environment env, Globals globals) {
		// Clause 1 test: applies m77880 to m78194 and to z177889(z178993); this differs from
		// m79000, which wraps z177889's result in m77888 with an extra m392 argument.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z178993).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	public Flowable z178995(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable)exp));
			return cframe;
	}
	/// <summary>
	/// Continuation used by flatmap: labels 0 and 1 behave the same and return the saved frame for
	/// a non-FALSE element, or the empty stream for FALSE, which drops that solution.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable ifresult = null;
		switch( label ){
			case 0:
				if( arg != Globals.FALSE )
					ifresult = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 1:
				if( arg != Globals.FALSE )
					ifresult = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
		}
		// Any label other than 0 or 1 falls through and returns null.
		return ifresult;
	}
}
}
