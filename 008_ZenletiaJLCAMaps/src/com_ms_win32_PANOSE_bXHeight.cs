/*
 * Implements a callable closure that accepts an argument expression only when it passes the
 * wfeFunctorCheckExpression test for xxxx.m30 with exactly two operands. It then returns m16
 * applied to m32 of the first operand and the constant xxxxx.m1884. The matching, the binding of
 * m26 and z127 and the branch order all follow the same steps as com_ms_win32_PANOSE_bWeight, with
 * only the constant passed to m16 being different. apply binds args under xxxx.m8, m1880 matches
 * the head of that value, and the resulting frame is adjoined before z11883 reads m26 from the
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_PANOSE_bXHeight : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Names looked up later resolve against this captured environment, reached through
		/// this.env in apply.
		/// </summary>
		public com_ms_win32_PANOSE_bXHeight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
        return m1880(env, globals);
		}
		/// <summary>
		/// On a match, the adjoined frame makes m26 and z127 visible to z11883. Otherwise z11885
		/// returns the PairFrame.nil passed to it, and the method returns Compound.nil or
		/// Globals.FALSE depending on whether that frame is KStream.theEmptyStream.
		/// </summary>
		public Flowable m1880(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
        Sexp expr = (Sexp)( env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8) ).getHead();
        Flowable solutions = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((solutions = m1882(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions).getHead());
            return z11883(env, globals);
        } else if((solutions = z11885(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions).getHead());
			return Compound.nil;        
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
		public Flowable z11885(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// The z113 call on the value of z11783 is forced for its effects, and its solutions are
		/// thrown away before the result is built.
		/// </summary>
		public Flowable z11883(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {  
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783)).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
// Evaluates m32 on the first operand, then passes that value and xxxxx.m1884 to m16. For (a b),
// this gives m16(m32(a), xxxxx.m1884).
return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross(Compound.consFunc,Compound.nil),null, globals)
.cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1884
.cross(Compound.consFunc,Compound.nil)),  null, globals);
		}
	/// <summary>
	/// A null result from the check for functor xxxx.m30 means no match and the empty stream.
	/// Otherwise the cdr of the checked expression holds the operands.
	/// </summary>
	public Flowable m1882(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
        return z11881(((Compound)exp).cdr,cframe,env,globals);
       else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
	/// <summary>
	/// Only a two-element operand list matches. Its first element is bound to m26 and its second to
	/// z127, in that order. Lists of any other length yield the empty stream.
	/// </summary>
	public Flowable z11881(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if(exp.Length() == 2 ){
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
      exp = exp.cdr;
      return cframe;
     } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	}
}
