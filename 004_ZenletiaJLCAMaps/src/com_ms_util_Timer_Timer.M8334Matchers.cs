using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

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
	    /// &lt;i>Matchers&lt;/i>: [FunctionReferenceMatcher$WfeBondingMatcher,Maybe$MayJustMatcher,Maybe$MayJustMatcher,NAry$MultiArityMatcher, #n=(%List$ListMatcher~null~%),Maybe$MayJustMatcher, #n]
	    /// </summary>
	    ///
	    /// <param name="exp">The input (argument) expression needed to evaluate this Method</param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable m8334(Sexp exp, Frame cframe, Environment env, Globals globals){
		// The expression must have functor m5640; otherwise the helper returns null and the match
		// yields the empty stream. On success only the argument list, the cdr, is matched further.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640))!=null)
		return z18333(((Compound)exp).cdr,cframe,env,globals);
		else
                return KStream.theEmptyStream;
		}
		
		/// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [SexpMatcher$CompoundNMatcher, List$ListMatcher, Kablok$EmptyCompoundMatcher, List$ListMatcher, List$ListMatcher, List$ListMatcher]
	    /// </summary>
	    ///
	    /// <param name="exp">The input (argument) expression needed to evaluate this Method</param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable z18333(Compound exp, Frame cframe, Environment env, Globals globals){
		// The first argument is bound to m5632 with no predicate, so any value is accepted there;
		// an empty list fails at once.
		if(exp!=Compound.nil){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632,exp.car));
		// The cast holds only while the argument list is a proper list; a dotted tail would throw
		// here.
		exp=(Compound)exp.cdr;
		}
		else
                return KStream.theEmptyStream;
		// A second argument is required; it is bound to z15637 by z18321 and filtered by z18323,
		// and anything after it goes to internal function 47.
		if (exp!=Compound.nil){
		// The flatmap applies the tail match to each frame that survives the filter, so every
		// surviving binding is tried against the remaining arguments.
		return z18323(z18321(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,47,exp.cdr,env,globals));
		}
		else
                return KStream.theEmptyStream;
		}
		
		/// <summary>
	    /// &lt;br&gt;&lt;i>WFE: comp-method&lt;/i>: Internal Method made out of WFE to function&lt;br&gt;
	    /// &lt;i>Matchers&lt;/i>: [List$ListMatcher, Kablok$EmptyCompoundMatcher, List$ListMatcher, List$ListMatcher, List$ListMatcher, List$ListMatcher]
	    /// </summary>
	    ///
	    /// <param name="exp">The input (argument) expression needed to evaluate this Method</param>
        /// <param name="cframe">The current composed Frame to be extended</param>
        /// <param name="env">The Environment given as input to this Method call</param>
        /// <param name="globals">The globals inside the interpreter that may contain dynamic and static data for the delta (i.e. Rules, Types, Functions)</param>
        /// <returns>The evaluation stream for this method with arity given by &lt;i>expectedArgs&lt;/i></returns>
		
		public Flowable z18319(Compound exp, Frame cframe, Environment env, Globals globals){
		// Same head-and-tail shape as z18333, without the m5632 step: the head goes through m8326
		// and m8328, and the tail goes to internal function 46.
		if(exp!=Compound.nil){
		return m8328(m8326(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,46,exp.cdr,env,globals));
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
		
		public Flowable m8324(Compound exp, Frame cframe, Environment env, Globals globals){
		// Accepts exactly one element, bound to z15655 and checked with z18329; zero elements or
		// more than one give the empty stream.
		if(exp!=Compound.nil && exp.cdr==Compound.nil)return m8332(m8330(exp.car,cframe,env,globals),env,globals);
		else
                return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Filter for the z15655 binding, like m8348 but using z18329 and continuing through
		/// internal function 45.
		/// </summary>
		public Flowable m8332(Flowable matchresult, Environment env, Globals globals){
        if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
        Flowable bodyMatch = null;
        // The adjoined frame supplies z15655 to z18329; calling the predicate with env alone would
        // miss the binding.
        bodyMatch = z18329(env.adjoin((Frame)matchresult), globals);
        if (bodyMatch == KStream.theEmptyStream)
                bodyMatch = KStream.theEmptyStream;
            else if (bodyMatch.isSingletonStream())
                if (bodyMatch != Globals.FALSE)
                    bodyMatch = matchresult;
                else
                    bodyMatch = KStream.theEmptyStream;
            else
                bodyMatch = bodyMatch.flatmap(new GenericInternalFunction(this,45,matchresult));
        // Empty, the input frame, or a flatmapped stream: all three can be chained by the caller.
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
		
		public Flowable z18329(Environment env, Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z18201).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
		/// <summary>
		/// This z15655 binding always succeeds; rejection happens only in m8332.
		/// </summary>
		public Flowable m8330(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655,exp));
		return cframe;
		}
		
		/// <summary>
		/// Filter for the z15637 binding made by m8326, using z18325 and internal function 44.
		/// </summary>
		public Flowable m8328(Flowable matchresult, Environment env, Globals globals){
        if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
        Flowable bodyMatch = null;
        // The frame must be adjoined to env before z18325 reads z15637.
        bodyMatch = z18325(env.adjoin((Frame)matchresult), globals);
        if (bodyMatch == KStream.theEmptyStream)
                bodyMatch = KStream.theEmptyStream;
            else if (bodyMatch.isSingletonStream())
                if (bodyMatch != Globals.FALSE)
                    bodyMatch = matchresult;
                else
                    bodyMatch = KStream.theEmptyStream;
            else
                bodyMatch = bodyMatch.flatmap(new GenericInternalFunction(this,44,matchresult));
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
		
		public Flowable z18325(Environment env, Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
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
		
		public Flowable m8326(Sexp exp, Frame cframe, Environment env, Globals globals){
		// Same unchecked binding as m8342; the two are kept separate because their results feed
		// different filters.
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637,exp));
		return cframe;
		}
		
		/// <summary>
		/// Filters the z15637 binding from z18321 through m8320; a multi-valued result continues
		/// through internal function 43.
		/// </summary>
		public Flowable z18323(Flowable matchresult, Environment env, Globals globals){
        if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
        Flowable bodyMatch = null;
        // m8320 sees the new binding only through the adjoined environment.
        bodyMatch = m8320(env.adjoin((Frame)matchresult), globals);
        if (bodyMatch == KStream.theEmptyStream)
                bodyMatch = KStream.theEmptyStream;
            else if (bodyMatch.isSingletonStream())
                if (bodyMatch != Globals.FALSE)
                    bodyMatch = matchresult;
                else
                    bodyMatch = KStream.theEmptyStream;
            else
                bodyMatch = bodyMatch.flatmap(new GenericInternalFunction(this,43,matchresult));
        return bodyMatch;
		}
		
	}
}
