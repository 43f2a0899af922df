/*
 * Implements a closure that matches its first argument against functor z112777 with exactly two
 * fields and rewrites it through functions from its environment. apply stores the arguments,
 * MatchArguments takes the head, MatchStructure checks the functor, and BindFields binds the
 * fields to z112773 and m12774. On success, Translate makes a forced side call and then combines
 * the z112779 result for the first field with constant z115203. Unmatched input falls through to
 * Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_MCI_STATUS_PARMS_dwReturn : ClosureAtom {
	  public com_ms_win32_MCI_STATUS_PARMS_dwReturn(Environment env) : base(env) {}

	  /// <summary>
	  /// The arguments are stored under m12756 so that MatchArguments can fetch them from the new
	  /// environment.
	  /// </summary>
	  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
	    Environment env = null;
	    env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
	    return MatchArguments(env, globals);
	  }

	  
	/// <summary>
	/// The order matters: the fallback accepts input without inspecting it, so it must come after
	/// MatchStructure.
	/// </summary>
	public Flowable MatchArguments(Environment env, Globals globals) {
  // part pattern matching
	  Sexp pattern21 = env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

	  Flowable pRefNbPl41 = null;
	  Frame fNbPl51 = PairFrame.nil;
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
	/// The z112761 call runs to completion, with all solutions forced, before the result expression
	/// is built; its value is not used.
	/// </summary>
	public Flowable Translate(Environment env, Globals globals) {
  // the procedure executes all solutions at once
	  env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115947).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals).forceAllSolutions();
	  // Computes z112763 on the list (z112779(value of z112773), z115203), where z112773 holds the
	  // first field bound by BindFields.
	  return env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115203).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil)), null, globals);
	}	  
	    
	public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 // Same functor as the dwTrack closure. The two classes differ only in the constant used
		 // in Translate.
		 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
	    return BindFields(((Compound) exp).cdr, cframe, env, globals);
	  else
	    return KStream.theEmptyStream;
	}	      
	public Flowable BindFields(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Example: (F a b) has cdr (a b) of length 2, giving z112773 = a and m12774 = b. (F a) or (F a
    // b c) return the empty stream.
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
	  		  	  
	}
}
