/*
 * Rewrites one call form for the Kablok runtime. apply binds the incoming arguments under m12756,
 * and evaluate tests the head of that binding with matchCall. On a match, the frame from
 * matchArguments is adjoined to the environment before translateCall runs, because translateCall
 * reads z112773 back out of it. If the call does not match, matchOther is tried, and Globals.FALSE
 * is returned when that gives the empty stream as well.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
// Class ID : com.ms.Win32$MCI_OPEN_PARMS$wDeviceID
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MCI_OPEN_PARMS_wDeviceID : ClosureAtom
    {
	    public com_ms_win32_MCI_OPEN_PARMS_wDeviceID(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
	        Environment theenv = null;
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
			    // Only the first frame in the result stream is adjoined, and translateCall's
			    // lookup of z112773 depends on it.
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
	    /// Returns the frame it was given, so evaluate's second branch depends on whether that
	    /// frame equals KStream.theEmptyStream.
	    /// </summary>
	    public Flowable matchOther(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
		    return cframe;
	    }

	    public Flowable translateCall(Environment env, Globals globals)
	    {

	        // This call runs only for its effects: z112761 gets the value of z115307, all its
	        // solutions are forced, and the result is dropped.
	        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
		        .apply(
			        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115307).cross(
				        Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    // The first matched argument is passed to z112779, cross joins that result with the
		    // constant m14850, and z112763 is applied to the combined list.
		    return
			    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
				    .apply(
					    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
						    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
							    Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
																   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx
																	   .m14850.cross(Compound.consFunc,
																			Compound.nil)), null,
					    globals);

	    }

	    public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
		    // A null result means the expression is not a z112777 call; otherwise its cdr holds
		    // the arguments.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(
			    exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			    
			    return matchArguments(((Compound) exp).cdr, cframe, env, globals);
		    else return KStream.theEmptyStream;
	    }

	    public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
		    // A call must have exactly two arguments; one or three yields the empty stream, and
		    // evaluate then falls through to matchOther.
		    if (exp.Length() == 2)
		    {
				cframe =
					cframe.addBinding(
						new Binding(
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
								z112773,
							exp.car));
			    // Advancing first puts the second argument, not the first, under m12774.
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
