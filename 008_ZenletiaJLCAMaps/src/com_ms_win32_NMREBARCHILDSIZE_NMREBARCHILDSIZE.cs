/*
 * Implements a callable closure that inspects one term and, depending on its shape, runs a fixed
 * series of calls. apply matches the arguments against the pattern z118155, and z120483 takes the
 * head of that binding as the term. z120485 accepts the term only if it has functor m18188 and
 * exactly one argument, which m20484 binds to z118173 in a new frame; the frame is then adjoined
 * to the environment and m20486 runs. Otherwise the fallback clause yields Compound.nil, and
 * Globals.FALSE comes back only if both clauses give the empty stream.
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
	/// <summary> Generated class for the closure:pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120483 </summary>
	public  class com_ms_win32_NMREBARCHILDSIZE_NMREBARCHILDSIZE:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public  com_ms_win32_NMREBARCHILDSIZE_NMREBARCHILDSIZE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1=null;
			// mmpat matches args against the pattern z118155 and gives the environment in which
			// z120483 then looks up z118155, so both must use the same pattern.
			env1=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return z120483(env1, globals);
		}
		/// <summary>
		/// Clauses are tried in order, each from the empty PairFrame.nil. A result counts as a
		/// match unless it is the KStream.theEmptyStream instance, compared by reference, and its
		/// head is the frame to adjoin. For example a term with functor m18188 and the single
		/// argument x binds z118173 to x and continues to m20486.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120483(Environment env, Globals globals){	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();	Zenletia.Kablok.Runtime.evaluator.streams.Flowable v2; 	Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;	if(!(((v2=z120485(term,frm,env,globals)))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
		// The frame is adjoined before m20486 runs so that its binding is visible to anything
		// evaluated in the extended environment.
		env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v2.getHead());
		{
		return m20486(env,globals);
		}
	}else if(!(((v2=z120487(term,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
	// Reached when the first clause fails; z120487 hands back the PairFrame.nil it was given, so
	// this branch is taken unless that frame equals the empty stream, and it returns Compound.nil
	// with no further calls.
	env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v2.getHead());
	{
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	}else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
		
		/// <summary>
		/// Fallback clause test: it ignores expr, env and globals and returns cframe unchanged,
		/// adding no bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120487(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals){
			return cframe;}
		/// <summary>
		/// Calls the function bound to m18160 three times, with the one-element lists (z120467),
		/// (m19306) and (m19156) in that order; each list is built by cross with Compound.consFunc
		/// onto Compound.nil. forceAllSolutions drains each result before the next call, and the
		/// values are discarded.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20486(Environment env, Globals globals){	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120467)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
	// Builds the result inside out: m18164 called with no arguments gives r1; z118163 applied to
	// (r1) gives r2; m18162 applied to (r2 m20468), where m20468 is a constant from xxxxx, gives
	// r3; z118191 applied to (r3 r4), with r4 from m18192 called with no arguments, gives r5;
	// m18190 applied to (r5) is returned without being forced.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20468).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp lacks functor m18188, which becomes the
		/// empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120485(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals){
			Sexp v4=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188);
			// The cdr of the matched compound, the arguments after the functor, goes to m20484
			// with the same frame.
			if(v4!=null)return m20484(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)v4).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20484(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals){
			// Succeeds only for a list of exactly one element, a non-nil list whose cdr is nil;
			// zero, two or more arguments give the empty stream.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil	&& exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			// The frame returned by addBinding is kept, the single argument is bound to z118173,
			// and that frame is itself the match result.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
			return cframe;
		}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}
