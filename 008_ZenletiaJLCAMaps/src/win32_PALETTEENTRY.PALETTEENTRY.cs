/*
 * Rewrites a call whose head carries one argument. z11733 checks the head of the value bound to
 * xxxx.m8 against xxxx.m232, then m1732 binds the single argument to xxxx.z127. After that match,
 * m1734 wraps the same m16 expression that com_ms_win32_PALETTEENTRY returns in two further calls.
 * Otherwise z11735 accepts anything and the result is Compound.nil. Globals.FALSE comes back only
 * if both clauses give the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_PALETTEENTRY_PALETTEENTRY : ClosureAtom {
	public com_ms_win32_PALETTEENTRY_PALETTEENTRY (Environment env ) :
	base (env) {}
	
	public override Flowable apply(Compound args,
	   Flowable exp,
	   Globals globals) {
		Environment bindings = null;
		bindings = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m8 , args , env );
		 return z11731 ( bindings , globals );}

	public Flowable z11731 (Environment env ,Globals globals ) {
		 Sexp foo = ( (Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m8 ).getHead();
		{Flowable result = null;
		Frame frame = PairFrame.nil;
		if ((result = z11733 ( foo , frame , env , globals )) != KStream.theEmptyStream) {
			 // Adjoining the match frame puts the xxxx.z127 binding into env, so it is visible to
			 // m1734 and the lookups it makes.
			 env = env.adjoin((Frame)result.getHead());
			 return m1734 ( env , globals ); }
		
		else if ((result = z11735 ( foo , PairFrame.nil , env , globals )) != KStream.theEmptyStream) {
			 env = env.adjoin((Frame)result.getHead());
			 return Compound.nil; }
		
		 return Globals.FALSE;
		}}

	public Flowable z11735 (Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { return cframe;}

	/// <summary>
	/// As in the other maps, xxxx.z113 first runs on a one-element list of xxxx.m1724's value. All
	/// its solutions are forced and discarded, so the call serves only its effects.
	/// </summary>
	public Flowable m1734 (Environment env ,Globals globals ) {
		 (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z113 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m1724 )).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals ).forceAllSolutions();
		 // Read from the inside: m16 receives [z117(m18()), xxxxx.z11725]. z1235 receives that
		 // value followed by the result of calling xxxx.m236 with no arguments. m234 receives a
		 // one-element list holding z1235's result.
		 return (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m234 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z1235 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m16 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z117 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m18 )).apply ((Compound) Compound.nil ,null,  globals ).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals ).cross ((InternalFunction) Compound.consFunc , ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxxx.z11725).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil )),null,  globals ).cross ((InternalFunction) Compound.consFunc , (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m236 )).apply ((Compound) Compound.nil ,null,  globals ).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil )),null,  globals ).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals );}

	public Flowable z11733 (Sexp exp ,Frame cframe ,Environment env ,Globals globals ) {
		 // A null from the check means the clause fails. Otherwise the cdr of the checked
		 // expression, its argument list, goes to m1732.
		 exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m232);
			 if (exp != null) return m1732 (((Compound)exp).cdr , cframe , env ,globals);
			 else return KStream.theEmptyStream; /* FRACASO */
	}

	public Flowable m1732 (Compound exp ,Frame cframe ,Environment env ,Globals globals ) {
		 // Requires exactly one argument. For (f x) the cdr is (x), which is non-nil with a nil
		 // cdr, so x is bound to xxxx.z127 on top of the incoming frame. An empty list, or two or
		 // more arguments, gives the empty stream.
		 if (exp != Compound.nil && exp.cdr == Compound.nil )
	{cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z127 , exp.car));
	 return cframe;}
	
		 return KStream.theEmptyStream; }
}
}
