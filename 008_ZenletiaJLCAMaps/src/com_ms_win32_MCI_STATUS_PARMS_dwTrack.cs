/*
 * Implements a closure that rewrites an expression with functor z112777 and two fields. The flow
 * matches the dwReturn closure, except that Translate passes constant z115985. apply records the
 * arguments, MatchArguments tries MatchStructure, BindFields binds the first and second fields to
 * z112773 and m12774, and Translate reads z112773 back from the adjoined environment. Any input
 * that fails the match goes to MatchAnything and returns Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;  
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_STATUS_PARMS_dwTrack : ClosureAtom {
	  public com_ms_win32_MCI_STATUS_PARMS_dwTrack(Environment env) : base(env) {}

	  /// <summary>
	  /// MUtils.mmpat builds the environment from args and this.env, keyed by m12756.
	  /// </summary>
	  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
	    Environment env = null;
	    env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
	    return MatchArguments(env, globals);
	  }

	  
		
	/// <summary>
	/// Only the first solution of a successful match is adjoined before Translate or the fallback
	/// result.
	/// </summary>
	public Flowable MatchArguments(Environment env, Globals globals) {
  // part pattern matching
	  Sexp pattern21 = env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

	  Flowable pRefNbPl41 = null;
	  Frame fNbPl51 = PairFrame.nil;
	  // A non-empty stream here carries the frame built by BindFields, so z112773 is visible to
	  // Translate.
	  if ((pRefNbPl41 = MatchStructure(pattern21, fNbPl51, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin((Frame) pRefNbPl41.getHead());
	    return Translate(env, globals);
	  } else if ((pRefNbPl41 = MatchAnything(pattern21, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin((Frame) pRefNbPl41.getHead());
	    return Compound.nil;
	  } else
	    return Globals.FALSE;
	}	  

	    
	public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals) {
	  return cframe;
	}	      

	    
	/// <summary>
	/// The functor check accepts the same expressions as in the dwReturn closure.
	/// </summary>
	public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
	    return BindFields(((Compound) exp).cdr, cframe, env, globals);
	  else
	    return KStream.theEmptyStream;
	}	      
	public Flowable BindFields(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The two fields bind in order. For (F p q), z112773 = p and m12774 = q, and any other field
    // count fails the match.
    if (exp.Length() == 2) {
	    cframe = cframe.addBinding(new Binding(
	        JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,
	        (Flowable) exp.car));

	    exp = exp.cdr;

	    cframe = cframe.addBinding(new Binding(
	        JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
	        (Flowable) exp.car));

	    exp = exp.cdr;

	    return cframe;
	  } else
	    return KStream.theEmptyStream;
	}	  

	  
	/// <summary>
	/// The forced z112761 call runs first. The returned value is z112763 applied to z112779 of the
	/// first field, followed by constant z115985.
	/// </summary>
	public Flowable Translate(Environment env, Globals globals) {
  // the procedure executes all solutions at once
	  env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115947).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals).forceAllSolutions();
	  return env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115985).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil)), null, globals);
	}	  
	  		  	  
	}
}
