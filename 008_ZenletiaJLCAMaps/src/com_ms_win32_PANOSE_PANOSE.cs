/*
 * Implements a callable closure that accepts an argument expression only when it passes the
 * wfeFunctorCheckExpression test for xxxx.m232 and has exactly one operand, and then evaluates a
 * fixed chain of functions bound in the environment. apply binds the incoming args under xxxx.m8
 * through MUtils.mmpat, and m1890 reads that binding back and matches its head with m1892 and
 * z11891. On a match, the operand is bound to z127 in a new frame. That frame is adjoined to the
 * environment so that z11893 resolves its names through lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_PANOSE_PANOSE : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment passed here reaches the base class and is read back as this.env in
		/// apply, so names are resolved against the scope where the closure was built.
		/// </summary>
		public com_ms_win32_PANOSE_PANOSE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
        // The exp parameter is not used. Only args goes to the matcher, and the environment it
        // returns replaces the local null before m1890 runs.
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
        return m1890(env, globals);
		}
		public Flowable m1890(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
        // Only the head of the value bound under xxxx.m8 is matched, so anything after it plays no
        // part in choosing a branch.
        Sexp expr = (Sexp)( env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8) ).getHead();
        Flowable solutions = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Branches are tried in order. A non-empty result from the one-operand pattern is cast to
        // a Frame, and its bindings are adjoined before z11893 evaluates the body.
        if ((solutions = m1892(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions).getHead());
            return z11893(env, globals);
        } else if((solutions = m1894(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions).getHead());
			return Compound.nil;        
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
		public Flowable m1894(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// First runs z113 on a one-element argument list holding the value of z11783 and calls
		/// forceAllSolutions on the result, which is then dropped, so only its effects matter.
		/// </summary>
		public Flowable z11893(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {  
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783)).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
// Returns m234(z1235(m16(z117(m18()), xxxxx.m1784), m236())), with every argument list built by
// cross(Compound.consFunc, …) ending in Compound.nil. C# evaluates receivers and arguments left to
// right, so the applies run in the order m18, z117, m16, m236, z1235, m234. xxxxx.m1784 is a
// constant and is not looked up in env.
return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234)).apply(
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235)).apply(
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117)).apply(
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18)).apply(Compound.nil,null, globals)
.cross(Compound.consFunc,Compound.nil),null, globals)
.cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1784
.cross(Compound.consFunc,Compound.nil)),  null, globals)
.cross(Compound.consFunc,(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236)).apply(Compound.nil,null, globals)
.cross(Compound.consFunc,Compound.nil)), null, globals)
.cross(Compound.consFunc,Compound.nil),  null, globals);
		}
	/// <summary>
	/// Returns the empty stream unless wfeFunctorCheckExpression gives a non-null result for
	/// functor xxxx.m232. That result is cast to Compound, and its cdr (everything after the first
	/// element) goes to z11891.
	/// </summary>
	public Flowable m1892(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null)
        return z11891(((Compound)exp).cdr,cframe,env,globals);
       else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
	/// <summary>
	/// Accepts exactly one operand: exp must not be Compound.nil and its cdr must be. For (a), the
	/// frame gains z127 = a and is returned as the single solution. For () or (a b), the empty
	/// stream is returned and the frame is left as it was.
	/// </summary>
	public Flowable z11891(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if((exp != Compound.nil && exp.cdr == Compound.nil)){
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
      return cframe;
     } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	}
}
