/*
 * Implements a callable closure that inspects one term and, when it has functor m18176 and exactly
 * two arguments, computes a value from the first. apply matches the arguments against the pattern
 * z118155, and m20492 takes the head of that binding as the term. m20494 checks the functor and
 * z120493 binds the first argument to m18172 and the second to z118173 in a new frame; the frame
 * is adjoined to the environment and z120495 runs. Otherwise the fallback clause yields
 * Compound.nil, and Globals.FALSE comes back only if both clauses give the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;




namespace Zenletia.JLCA.Maps
{
	/// <summary> Generated class for the closure:pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20492 </summary>
	public  class com_ms_win32_NMREBARCHILDSIZE_rcBand:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public  com_ms_win32_NMREBARCHILDSIZE_rcBand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1=null;
			// mmpat matches args against the pattern z118155 and gives the environment in which
			// m20492 then looks up z118155, so both must use the same pattern.
			env1=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return m20492(env1, globals);
		}
		/// <summary>
		/// Clauses are tried in order, each from the empty PairFrame.nil; a result matches unless
		/// it is the KStream.theEmptyStream instance, compared by reference, and its head is the
		/// frame to adjoin.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20492(Environment env, Globals globals){	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();	Zenletia.Kablok.Runtime.evaluator.streams.Flowable v3; 	Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;	if(!(((v3=m20494(term,frm,env,globals)))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
		// Adjoining before z120495 runs is what lets z120495 look up m18172; calling it on the
		// unextended environment would lose that binding.
		env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v3.getHead());
		{
		return z120495(env,globals);
		}
	}else if(!(((v3=z120497(term,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
	// Reached when the first clause fails; z120497 hands back the PairFrame.nil it was given, so
	// this branch is taken unless that frame equals the empty stream, and it returns Compound.nil.
	env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v3.getHead());
	{
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	}else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
		
		/// <summary>
		/// Fallback clause test: it ignores expr, env and globals and returns cframe unchanged,
		/// adding no bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120497(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals){
			return cframe;}
		/// <summary>
		/// Calls the function bound to m18160 with (z120467), (m19306) and (m19156) in that order,
		/// each list built by cross with Compound.consFunc onto Compound.nil; forceAllSolutions
		/// drains each result before the next call and the values are discarded.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120495(Environment env, Globals globals){	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120467)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
	// Returns m18162 applied to (r m20496), where r is m18178 applied to the one-element list of
	// the value bound to m18172 and m20496 is a constant from xxxxx. For a term with functor
	// m18176 and arguments a and b this is m18162 applied to ((m18178 applied to (a)) m20496); b
	// is not read here.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20496).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20494(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression returns null when exp lacks functor m18176, which becomes
			// the empty stream; otherwise the arguments after the functor go to z120493.
			Sexp v5=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
			if(v5!=null)return z120493(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)v5).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120493(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals){
			// Length() must be exactly 2; an empty list or one with one or three elements gives
			// the empty stream and no bindings.
			if(exp.Length()==2){
			// The first argument is bound to m18172, the name z120495 later reads, and exp
			// advances to the rest of the list.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
			exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
			// The second argument is bound to z118173, and the frame holding both bindings is
			// returned as the match result.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
			exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
			return cframe;
		}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
