/*
 * Runs one call of a pattern-matching closure. apply binds the arguments under m8, then m1770
 * tries two clauses on the head of that binding. The first clause requires a two-argument compound
 * that passes the functor check against m30. It binds the two arguments to m26 and z127, adjoins
 * them to the environment and runs z11773. The second clause, z11775, returns the frame it is
 * given, and that branch yields Compound.nil. If neither clause matches, the result is
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps 
{
	
public class com_ms_win32_PALETTEENTRY_peRed : ClosureAtom
{ 
	public com_ms_win32_PALETTEENTRY_peRed (Environment env) : base (env) {}
	/// <summary>
	/// m1770 reads the m8 binding from the environment that mmpat returns, so the match must come
	/// first.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
	 Environment xenv = null; 
	xenv = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
	return m1770(xenv, globals); 
	}
	
public Flowable m1770 (Environment env, Globals globals) {
	Sexp xx = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	Flowable z_1_1 = null; 
	Frame cframe = PairFrame.nil;
	// A result equal to KStream.theEmptyStream means the clause did not match. Otherwise its head
	// is the frame holding the new bindings.
	if ((z_1_1 = m1772 (xx, cframe, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame)(object)z_1_1.getHead());
		return z11773 (env, globals);
	} else if ((z_1_1 = z11775 (xx, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	 env = env.adjoin((Frame)(object)z_1_1.getHead()); 
	return Compound.nil;
	} else return Globals.FALSE;
}

public Flowable z11775 (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
public Flowable z11773 (Environment env, Globals globals) {
   // The result of this call is thrown away. forceAllSolutions makes its whole stream evaluate
   // before the return value is built.
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1724).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	// The value returned is m16 applied to the m32 result for m26, with the constant m1774 after
	// it.
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1774).cross(Compound.consFunc, Compound.nil)), null, globals);
}
public Flowable m1772 (Sexp exp, Frame cframe, Environment env, Globals globals) {
 // A null result means the functor test against m30 failed. On success, the cdr holds the
 // arguments.
 if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) {
	return z11771 (((Compound )exp).cdr, cframe, env, globals);
	}
 
	return KStream.theEmptyStream;
}
public Flowable z11771 (Compound exp, Frame cframe, Environment env, Globals globals) {
 // Exactly two arguments are required. For (a b), m26 is bound to a and z127 to b. One or three
 // arguments give the empty stream.
 if (exp.Length() == 2) {cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
 exp = exp.cdr; 
 cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
 exp = exp.cdr; return cframe;
 } return KStream.theEmptyStream; }
}

}
