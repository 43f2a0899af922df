/*
 * Implements a callable closure that matches argument lists headed by functor m5258 with exactly
 * two arguments, binds them to z15255 and z15241, and then builds a result through environment
 * closures. apply binds args to m5224 via MUtils.mmpat; matchRules takes the head of that value,
 * tries matchHeadPattern, and adjoins the resulting frame before calling applyRule. The final
 * argument list differs from the sibling closure only in the constant z15655.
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
com.ms.win32.HDLAYOUT_pwpos()
***/

public class com_ms_win32_HDLAYOUT_pwpos : ClosureAtom
{
    public com_ms_win32_HDLAYOUT_pwpos (Environment env ) : base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals ) {
        Environment binden = null;
        // The environment returned here is where matchRules finds m5224, so it replaces env for
        // the rest of the call.
        binden = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
        return  matchRules(binden,globals);
    }

	public Flowable matchRules(Environment env,Globals globals) {  
	        Sexp expr1 = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		// Failure is detected by identity with KStream.theEmptyStream; any other result is treated
		// as a match whose head is the Frame of new bindings.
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
	/// z15229 is applied to the value of z15625 and its stream forced in full before anything else,
	/// purely for its effects. Then m5260 receives the bound first argument z15255, its result is
	/// consed ahead of the constant z15655, and the outcome of z15231 on that list is returned.
	/// </summary>
	public Flowable applyRule(	Environment env	, Globals globals ) {
	    	(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15625)).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
	    	return   (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15655).cross(Compound.consFunc,Compound.nil))),null,globals));
	}
	

	public Flowable matchHeadPattern(	Sexp exp	, Frame cframe	, Environment env	, Globals globals ) {
			// A null return means exp is not headed by functor m5258, so matching fails with the
			// empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
		return bindArguments(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable bindArguments(	Compound exp	, Frame cframe	, Environment env	, Globals globals ) {
		// With arguments (x y), z15255 is bound to x and z15241 to y; any other count, such as
		// zero or three, yields the empty stream.
		if (exp.Length() ==2) { 
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
			exp = exp.cdr;
		// The frame is returned directly as the Flowable result, and matchRules takes its head as
		// the Frame to adjoin.
		return cframe;
		} else
		return KStream.theEmptyStream;
	}
}
}
