using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summmary>
    /// [ RULE: fejava2cs:FunctionReferenceRule/FunctionReferenceRule@135311-->predicate-this-class-name**argument-predicates ]
    /// </summmary>
    public  partial class com_ms_util_Timer_Timer : ClosureAtom
    {
	    /// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher]
	    /// </summary>
	    ///
	    /// <param name="exp">&lt;i>for: var = pH-Sftdvf-WKNBQT-nbqt-NbqDpnNtJx-Sfmfbtf-dpn-nt-vujm00-nmtq.xxxx.z15637&lt;/i>[reference] dynamic variable where the method is palced inside&lt;/param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable m8342(Sexp exp, Frame cframe, Environment env, Globals globals){
		// Binds the argument to z15637 without checking it; every filter in these files that reads
		// z15637 depends on this binding being made first.
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637,exp));
		// The frame itself is returned as the stream, which is why the filters can cast
		// matchresult back to Frame.
		return cframe;
		}
		
		/// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [Iterator$NonStrictIterator,Iterator$NonStrictIterator,Iterator$NonStrictIterator,Iterator$NonStrictIterator,FunctionReferenceMatcher$WfeBondingMatcher,Iterator$NonStrictIterator]
	    /// </summary>
	    ///
	    /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable z18339(Flowable matchresult, Environment env, Globals globals){
		// Reference comparison with the shared empty stream; an empty match skips the predicate
		// entirely.
		if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
        Flowable bodyMatch = null;
        // The predicate m8336 runs against env extended with the matched frame, so m5636 must
        // already be bound by z18337.
        bodyMatch = m8336(env.adjoin((Frame)matchresult), globals);
        if (bodyMatch == KStream.theEmptyStream)
                bodyMatch = KStream.theEmptyStream;
            else if (bodyMatch.isSingletonStream())
                if (bodyMatch != Globals.FALSE)
                    bodyMatch = matchresult;
                else
                    bodyMatch = KStream.theEmptyStream;
            else
                bodyMatch = bodyMatch.flatmap(new GenericInternalFunction(this,48,matchresult));
        return bodyMatch;
		}
		
			/// <summary>
			/// Calls m5828 on a one-element list holding the constant m8184, then applies z15809 to
			/// the pair of the m5636 value and that result.
			/// </summary>
			public Flowable m8336(Environment env, Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
		/// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher,FunctionReferenceMatcher$WfeBondingMatcher]
	    /// </summary>
	    ///
	    /// <param name="exp">&lt;i>for: var = pH-Sftdvf-WKNBQT-nbqt-NbqDpnNtJx-Sfmfbtf-dpn-nt-vujm00-nmtq.xxxx.m5636&lt;/i>[reference] dynamic variable where the method is palced inside&lt;/param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable z18337(Sexp exp, Frame cframe, Environment env, Globals globals){
		// Binds the argument to m5636 with no test; the check happens later in z18339.
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636,exp));
		return cframe;
		}
		
		

	}
}
