/*
 * Rewrites a two-argument call for the Kablok runtime. apply binds the incoming arguments under
 * m12756, and evaluate checks the head of that binding for a z112777 functor with exactly two
 * arguments. A match binds them to z112773 and m12774 and adjoins that frame before translateCall
 * runs. translateCall first makes two effect-only calls to z112761, then applies z112763 to
 * z112779's result for the first argument, joined with the constant z114781. With no match, the
 * matchOther branch or Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
// Class ID : com.ms.Win32$MCI_OVLY_LOAD_PARMS$dwCallback
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MCI_OVLY_LOAD_PARMS_dwCallback : ClosureAtom
    {
	    public com_ms_win32_MCI_OVLY_LOAD_PARMS_dwCallback(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
	        Environment theenv = null;
	        // evaluate reads back the same name, m12756, so the two methods must agree on it.
	        theenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
	        
	        return evaluate(theenv, globals);
	    }

	    public Flowable evaluate(Environment env, Globals globals)
	    {
		    Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		    Flowable results = null;
		    Frame cframe = PairFrame.nil;
		    if ((results= matchCall(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		    {
			    // Only the stream's first frame is used, and the z112773 lookup in translateCall
			    // depends on it being adjoined here.
			    env = env.adjoin((Frame)results.getHead());
			    return translateCall(env, globals);
		    }
		    else if ((results = matchOther(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		    {
			    env = env.adjoin((Frame)results.getHead());
			    return Compound.nil;
		    }
		    else return Globals.FALSE;
	    }

	    /// <summary>
	    /// Returns its input frame unchanged, so evaluate's branch depends on how that frame
	    /// compares with KStream.theEmptyStream.
	    /// </summary>
	    public Flowable matchOther(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
		    return cframe;
	    }

	    public Flowable translateCall(Environment env, Globals globals)
	    {

	        // The calls with z115371 and then m14918 run only for their effects; each is forced to
	        // completion and its result discarded.
	        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
		        .apply(
			        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115371).cross(
				        Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
		        .apply(
			        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(
				        Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    // For a call whose first argument is A, the result is z112763 applied to the list
		    // cross builds from z112779's result for A and z114781.
		    return
			    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
				    .apply(
					    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
						    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
							    Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
																   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx
																	   .z114781.cross(Compound.consFunc,
																			Compound.nil)), null,
					    globals);

	    }

	    public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
		    // A null return means the functor is not z112777, and the call yields the empty
		    // stream.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(
			    exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			    
			    return matchArguments(((Compound) exp).cdr, cframe, env, globals);
		    else return KStream.theEmptyStream;
	    }

	    public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
		    // Any count other than two, zero included, returns the empty stream.
		    if (exp.Length() == 2)
		    {
				cframe =
					cframe.addBinding(
						new Binding(
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
								z112773,
							exp.car));
			    // Stepping to the cdr here puts the second argument, not the first, under m12774.
			    exp = exp.cdr;
			    cframe =
				    cframe.addBinding(
					    new Binding(
						    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
							    m12774,
						    exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else return KStream.theEmptyStream;
	    }
    }
}
