/*
 * Implements a callable closure that accepts an argument expression only when it passes the
 * wfeFunctorCheckExpression test for xxxx.m30 with exactly two operands. It then returns m16
 * applied to the result of m32 on the first operand, together with the constant xxxxx.m1874. apply
 * binds args under xxxx.m8 with MUtils.mmpat, and m1870 matches the head of that binding through
 * m1872 and z11871. Those two bind the operands to m26 and z127 in a new frame, which is adjoined
 * to the environment so that z11873 can read m26 back through lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_PANOSE_bWeight : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The captured environment comes back as this.env in apply and is the scope in which every
		/// name below is resolved.
		/// </summary>
		public com_ms_win32_PANOSE_bWeight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
        return m1870(env, globals);
		}
		/// <summary>
		/// Returns z11873's result on a match. Otherwise it returns Compound.nil when z11875 yields
		/// something other than the empty stream, and Globals.FALSE if it does not. z11875 ignores
		/// the expression and hands back the PairFrame.nil it receives, so that branch depends only
		/// on how PairFrame.nil compares with KStream.theEmptyStream.
		/// </summary>
		public Flowable m1870(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
        Sexp expr = (Sexp)( env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8) ).getHead();
        Flowable solutions = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((solutions = m1872(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions).getHead());
            return z11873(env, globals);
        } else if((solutions = z11875(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions).getHead());
			return Compound.nil;        
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
		public Flowable z11875(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Before building its result, runs z113 on a one-element list holding the value of z11783
		/// and forces all its solutions. Those solutions are discarded, so the call matters only
		/// for its effects.
		/// </summary>
		public Flowable z11873(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {  
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783)).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
// The result is m16 applied to the list (m32(m26), xxxxx.m1874). Here m26 is the first operand
// bound by z11871, so for (a b) this is m16(m32(a), xxxxx.m1874). z127 is also in env, but this
// expression reads only m26.
return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross(Compound.consFunc,Compound.nil),null, globals)
.cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1874
.cross(Compound.consFunc,Compound.nil)),  null, globals);
		}
	/// <summary>
	/// Returns the empty stream unless the functor check for xxxx.m30 gives a non-null result. Its
	/// cdr, the elements after the first, is then passed to z11871.
	/// </summary>
	public Flowable m1872(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
        return z11871(((Compound)exp).cdr,cframe,env,globals);
       else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
	/// <summary>
	/// Requires exactly two operands, checked with Length() == 2. For (a b), the frame gains m26 =
	/// a, exp advances one cell, and then z127 = b. Any other count returns the empty stream and
	/// adds no bindings.
	/// </summary>
	public Flowable z11871(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if(exp.Length() == 2 ){
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
      exp = exp.cdr;
      return cframe;
     } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	}
}
