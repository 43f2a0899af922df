/*
 * Implements a callable closure whose one rule takes any argument: matchAny returns the frame it
 * is given, so no bindings are added. apply binds args to m5224 through MUtils.mmpat, and
 * matchRules adjoins the match frame before calling applyRule. applyRule makes two calls to z15229
 * for their effects, then builds its result from the z15233, m5232 and z15231 closures.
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
com.ms.win32.HELPINFO()
***/

public class com_ms_win32_HELPINFO : ClosureAtom
{
    public com_ms_win32_HELPINFO (Environment env ) : base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals ) {
        Environment binden = null;
        binden = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
        return  matchRules(binden,globals);
    }

	public Flowable matchRules(Environment env,Globals globals) {  
	        Sexp expr1 = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		// matchAny receives PairFrame.nil and hands it back unchanged, so this branch is taken
		// whenever that frame is not the empty stream.
		if ((stream = matchAny(expr1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
			env = env.adjoin((Frame)stream.getHead());
		return applyRule(env, globals);
		} else if ((stream = matchDefault(expr1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
			// This fallback returns the empty list; FALSE results only if it also gives the empty
			// stream.
			env = env.adjoin((Frame)stream.getHead());
		return Compound.nil;
		} else
		return Globals.FALSE;
	}
	
	public Flowable matchDefault(	Sexp expr	, Frame cframe	, Environment env	, Globals globals ) {
		return cframe;
	}
	
	/// <summary>
	/// z15229 is applied first to the value of m5664 and then to the value of z15665, and each
	/// stream is forced in full in that order before the result is built. z15233 is called with an
	/// empty argument list, m5232 is applied to its result, that value is consed ahead of the
	/// constant m5666, and z15231 applied to that list gives the return value.
	/// </summary>
	public Flowable applyRule(	Environment env	, Globals globals ) {
	    	(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5664)).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
	    	(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15665)).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
	    	return   (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil,null,globals)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5666).cross(Compound.consFunc,Compound.nil))),null,globals));
	}
	

	/// <summary>
	/// Ignores expr and env, so it matches every argument by returning the given frame.
	/// </summary>
	public Flowable matchAny(	Sexp expr	, Frame cframe	, Environment env	, Globals globals ) {
		return cframe;
	}
}
}
