/*
 * Rewrites a call by trying two match clauses in order. apply builds an environment from the
 * arguments with MUtils.mmpat under xxxx.m8, and z11721 takes the head of that binding. Both
 * clause methods, m1722 and m1726, accept any expression and return the starting frame unchanged.
 * The first result that differs from KStream.theEmptyStream decides the outcome: z11723,
 * Compound.nil, or else Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_PALETTEENTRY : ClosureAtom {
	public com_ms_win32_PALETTEENTRY (Environment env ) :
	base (env) {}
	
	public override Flowable apply(Compound args,
	   Flowable exp,
	   Globals globals) {
		Environment bindings = null;
		bindings = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m8 , args , env );
		 return z11721 ( bindings , globals );}

	public Flowable z11721 (Environment env ,Globals globals ) {
		 Sexp foo = ( (Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m8 ).getHead();
		{Flowable result = null;
		// The clause's frame is read back with getHead and adjoined to env before the body runs,
		// so the body's lookups see its bindings. m1722 adds no bindings of its own.
		if ((result = m1722 ( foo , PairFrame.nil , env , globals )) != KStream.theEmptyStream) {
			 env = env.adjoin((Frame)result.getHead());
			 return z11723 ( env , globals ); }
		
		else if ((result = m1726 ( foo , PairFrame.nil , env , globals )) != KStream.theEmptyStream) {
			 env = env.adjoin((Frame)result.getHead());
			 return Compound.nil; }
		
		 return Globals.FALSE;
		}}

	public Flowable m1726 (Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { return cframe;}

	/// <summary>
	/// First applies xxxx.z113 to a one-element list holding the value of xxxx.m1724 and forces
	/// every solution. The solutions are not kept, so this call runs only for its effects, before
	/// the result is built.
	/// </summary>
	public Flowable z11723 (Environment env ,Globals globals ) {
		 (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z113 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m1724 )).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals ).forceAllSolutions();
		 // Built inside out: xxxx.m18 is called with no arguments, and xxxx.z117 is called on a
		 // list of that value. xxxx.m16 then receives a two-element list: z117's result followed
		 // by the constant xxxxx.z11725.
		 return (((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m16 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.z117 )).apply ((((Environment) env).lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxx.m18 )).apply ((Compound) Compound.nil ,null,  globals ).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil ),null,  globals ).cross ((InternalFunction) Compound.consFunc , ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq .xxxxx.z11725).cross ((InternalFunction) Compound.consFunc , (Flowable) Compound.nil )),null,  globals );
	}

	public Flowable m1722 (Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { return cframe;}
}
}
