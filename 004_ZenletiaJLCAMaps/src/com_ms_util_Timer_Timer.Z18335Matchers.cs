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
	    /// <param name="exp">The input (argument) expression needed to evaluate this Method</param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable z18335(Compound exp, Frame cframe, Environment env, Globals globals){
		// An empty argument list yields the empty stream, so a call with no arguments never
		// matches; the first argument is bound and checked, and the rest go on through internal
		// function 51.
		if(exp!=Compound.nil){
		// The head is bound to z15637 before m8344 runs its predicate, because the predicate reads
		// that variable from the adjoined frame.
		return m8344(m8342(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,51,exp.cdr,env,globals));
		}
		else
                return KStream.theEmptyStream;
		}
		
		/// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [SexpMatcher$UnitarySexpMatcher, SexpMatcher$CompoundNMatcher]
	    /// </summary>
	    ///
	    /// <param name="exp">The input (argument) expression needed to evaluate this Method</param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable m8340(Compound exp, Frame cframe, Environment env, Globals globals){
		// Only a list of exactly one element is accepted; nil or a list with a trailing element
		// returns the empty stream.
		if(exp!=Compound.nil && exp.cdr==Compound.nil)return m8348(m8346(exp.car,cframe,env,globals),env,globals);
		else
                return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Filters one candidate frame through the z18345 predicate. A single non-FALSE result
		/// keeps the original frame, FALSE drops it, and a longer stream is flatmapped through
		/// internal function 50.
		/// </summary>
		public Flowable m8348(Flowable matchresult, Environment env, Globals globals){
        // The empty stream is checked by reference, so it must stay the shared
        // KStream.theEmptyStream instance for this shortcut to hold.
        if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
        Flowable bodyMatch = null;
        // The frame must be adjoined to env first, or the lookup of z15655 inside the predicate
        // cannot see the binding made by m8346.
        bodyMatch = z18345(env.adjoin((Frame)matchresult), globals);
        // This branch keeps the empty stream as is; a failed predicate and no result both end as
        // no match.
        if (bodyMatch == KStream.theEmptyStream)
                bodyMatch = KStream.theEmptyStream;
            else if (bodyMatch.isSingletonStream())
                if (bodyMatch != Globals.FALSE)
                    bodyMatch = matchresult;
                else
                    bodyMatch = KStream.theEmptyStream;
            else
                bodyMatch = bodyMatch.flatmap(new GenericInternalFunction(this,50,matchresult));
        // The result is either empty, the unchanged input frame, or the flatmapped stream, so
        // callers can chain it with flatmap the same way.
        return bodyMatch;
		}
		
		/// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [Iterator$NonStrictIterator,Iterator$NonStrictIterator,Iterator$NonStrictIterator,Iterator$NonStrictIterator,FunctionReferenceMatcher$WfeBondingMatcher,Iterator$NonStrictIterator]
	    /// </summary>
	    ///
	    /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable z18345(Environment env, Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
		/// <summary>
		/// Binds the element to z15655 with no check, so this step always succeeds and returns the
		/// extended frame as a one-frame stream.
		/// </summary>
		public Flowable m8346(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655,exp));
		return cframe;
		}
		
		/// <summary>
		/// Same filter shape as m8348, but it tests z18341 against the frame bound by m8342 and
		/// continues with internal function 49.
		/// </summary>
		public Flowable m8344(Flowable matchresult, Environment env, Globals globals){
        if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
        Flowable bodyMatch = null;
        // The adjoin must come before the predicate call, because z18341 looks up z15637 from this
        // environment.
        bodyMatch = z18341(env.adjoin((Frame)matchresult), globals);
        if (bodyMatch == KStream.theEmptyStream)
                bodyMatch = KStream.theEmptyStream;
            else if (bodyMatch.isSingletonStream())
                if (bodyMatch != Globals.FALSE)
                    bodyMatch = matchresult;
                else
                    bodyMatch = KStream.theEmptyStream;
            else
                bodyMatch = bodyMatch.flatmap(new GenericInternalFunction(this,49,matchresult));
        return bodyMatch;
		}
		
		/// <summary>
		/// Applies z15809 to a two-element list: the value bound to z15637 and the result of
		/// calling m8196 with no arguments.
		/// </summary>
		public Flowable z18341(Environment env, Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
	}
}
