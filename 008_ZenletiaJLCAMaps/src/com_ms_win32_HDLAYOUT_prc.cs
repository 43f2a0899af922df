/*
 * Implements a callable closure that pattern-matches its argument list and, on a match, runs a
 * fixed series of calls to closures looked up in the environment. apply binds the incoming args to
 * m5224 through MUtils.mmpat, and matchRules tests the head of that value. matchHeadPattern checks
 * the functor against m5258 and passes the remaining arguments to bindArguments, which binds them
 * to z15255 and z15241. That frame is adjoined to the environment before applyRule reads z15255,
 * so matching must come first.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps {
/***
com.ms.win32.HDLAYOUT_prc()
***/

public class com_ms_win32_HDLAYOUT_prc : ClosureAtom
{
    public com_ms_win32_HDLAYOUT_prc (Environment env ) : base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals ) {
        Environment binden = null;
        // matchRules looks up m5224 in the environment returned here, so binden and not the
        // closure's own env is passed on.
        binden = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
        return  matchRules(binden,globals);
    }

	public Flowable matchRules(Environment env,Globals globals) {  
	        Sexp expr1 = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		// A matcher signals failure by returning KStream.theEmptyStream, compared by identity; any
		// other result counts as a match, and its head is adjoined to env as a Frame.
		if ((stream = matchHeadPattern(expr1, cframe, env, globals)) != KStream.theEmptyStream) { 
			env = env.adjoin((Frame)stream.getHead());
		return applyRule(env, globals);
		} else if ((stream = matchDefault(expr1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
			env = env.adjoin((Frame)stream.getHead());
		return Compound.nil;
		} else
		return Globals.FALSE;
	}
	
	public Flowable matchDefault(	Sexp expr	, Frame cframe	, Environment env	, Globals globals ) {
		return cframe;
	}
	
	/// <summary>
	/// The z15229 call on the value of z15625 runs first and forceAllSolutions drains its stream,
	/// so its effects happen before the result is built; that stream is then dropped. Next m5260 is
	/// applied to the first bound argument z15255, its result is consed in front of the constant
	/// z15645, and z15231 is applied to that list, giving the returned value.
	/// </summary>
	public Flowable applyRule(	Environment env	, Globals globals ) {
	    	(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15625)).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
	    	return   (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15645).cross(Compound.consFunc,Compound.nil))),null,globals));
	}
	

	public Flowable matchHeadPattern(	Sexp exp	, Frame cframe	, Environment env	, Globals globals ) {
			// wfeFunctorCheckExpression returns null when exp does not carry functor m5258;
			// otherwise the cdr of the returned compound holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
		return bindArguments(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable bindArguments(	Compound exp	, Frame cframe	, Environment env	, Globals globals ) {
		// Exactly two arguments are required: for (a b), z15255 is bound to a and z15241 to b,
		// while (a) or (a b c) fails with the empty stream.
		if (exp.Length() ==2) { 
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
			exp = exp.cdr;
		// The frame itself is returned as the Flowable match result that matchRules adjoins to the
		// environment.
		return cframe;
		} else
		return KStream.theEmptyStream;
	}
}
}
