/*
 * Rewrites a two-argument call. m1742 checks the head of the value bound to xxxx.m8 against
 * xxxx.m30, and z11741 binds the two arguments to xxxx.m26 and xxxx.z127. After that match, z11743
 * calls xxxx.m32 on the first argument and passes the result, together with the constant
 * xxxxx.m1744, to xxxx.m16. As in the other maps, a catch-all clause yields Compound.nil, and
 * Globals.FALSE follows when neither clause matches.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_PALETTEENTRY_peBlue : ClosureAtom {
	public com_ms_win32_PALETTEENTRY_peBlue (Environment env ) :
	base (env) {}
	
	public override Flowable apply(Compound args,
	   Flowable exp,
	   Globals globals) {
		Environment bindings = null;
		bindings = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m8 , args , env );
		 return m1740 ( bindings , globals );}

	public Flowable m1740 (Environment env ,Globals globals ) {
		 Sexp foo = ( (Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m8 ).getHead();
		{Flowable result = null;
		Frame frame = PairFrame.nil;
		if ((result = m1742 ( foo , frame , env , globals )) != KStream.theEmptyStream) {
			 // Adjoining the match frame is what lets the xxxx.m26 lookup in z11743 find the first
			 // argument.
			 env = env.adjoin((Frame)result.getHead());
			 return z11743 ( env , globals ); }
		
		else if ((result = z11745 ( foo , PairFrame.nil , env , globals )) != KStream.theEmptyStream) {
			 env = env.adjoin((Frame)result.getHead());
			 return Compound.nil; }
		
		 return Globals.FALSE;
		}}

	public Flowable z11745 (Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { return cframe;}

	/// <summary>
	/// xxxx.z113 is applied to a one-element list of xxxx.m1724's value, and all its solutions are
	/// forced and discarded. This step runs only for its effects, before the result is built.
	/// </summary>
	public Flowable z11743 (Environment env ,Globals globals ) {
		 (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z113 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m1724 )).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals ).forceAllSolutions();
		 // xxxx.m32 gets a one-element list of the value bound to xxxx.m26. xxxx.m16 then gets the
		 // two-element list of m32's result followed by xxxxx.m1744.
		 return (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m16 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m32 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m26 )).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals ).cross ((InternalFunction) Compound.consFunc , ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxxx.m1744).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil )),null,  globals );
	}

	public Flowable m1742 (Sexp exp ,Frame cframe ,Environment env ,Globals globals ) {
		 exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m30);
			 // A null from the check fails the clause. Otherwise only the argument list, the cdr
			 // of the checked expression, is passed on.
			 if (exp != null) return z11741 (((Compound)exp).cdr , cframe , env ,globals);
			 else return KStream.theEmptyStream; /* FRACASO */
	}

	public Flowable z11741 (Compound exp ,Frame cframe ,Environment env ,Globals globals ) {
		 // For (f a b) the argument list (a b) has Length 2. a is bound to xxxx.m26, then the cdr
		 // step moves on so b is bound to xxxx.z127. Any other argument count leaves the frame
		 // untouched and yields the empty stream.
		 if (exp.Length() == 2)
	{cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m26 , exp.car));
		 exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z127 , exp.car));
		 exp = exp.cdr;
		 return cframe; }
	
		 return KStream.theEmptyStream; }
}
}
