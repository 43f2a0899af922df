/*
 * Implements a closure that checks its first argument against a functor and, if that argument has
 * exactly one field, rebuilds it by calling functions looked up in the environment. apply and
 * MatchArguments pull out the argument. MatchStructure checks the functor, and BindFields puts the
 * field into a frame. On a match, the frame is adjoined to the environment and Translate builds
 * the result. Otherwise the fallback yields Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_MCI_STATUS_PARMS_MCI_STATUS_PARMS : ClosureAtom {
	  public com_ms_win32_MCI_STATUS_PARMS_MCI_STATUS_PARMS(Environment env) : base(env) {}

	  /// <summary>
	  /// MUtils.mmpat combines args with this.env under the key m12756, which MatchArguments then
	  /// looks up.
	  /// </summary>
	  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
	    Environment env = null;
	    env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
	    return MatchArguments(env, globals);
	  }

	  
		
	/// <summary>
	/// The structural match must be tried first, because MatchAnything ignores the expression. Only
	/// the head solution of each match is adjoined.
	/// </summary>
	public Flowable MatchArguments(Environment env, Globals globals) {
  // part pattern matching
	  Sexp pattern21 = env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

	  Flowable pRefNbPl41 = null;
	  Frame fNbPl51 = PairFrame.nil;
	  // Any result other than KStream.theEmptyStream means the functor and field count matched.
	  if ((pRefNbPl41 = MatchStructure(pattern21, fNbPl51, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin((Frame) pRefNbPl41.getHead());
	    return Translate(env, globals);
	  } else if ((pRefNbPl41 = MatchAnything(pattern21, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin((Frame) pRefNbPl41.getHead());
	    return Compound.nil;
	  } else
	    return Globals.FALSE;
	}	  

	    
	/// <summary>
	/// Returns cframe untouched, so the fallback's success depends only on that frame.
	/// </summary>
	public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals) {
	  return cframe;
	}	      

	  
	/// <summary>
	/// Forces every solution of the z112761 call and discards them before building the return
	/// value. It returns z112791 applied to m12792(z112763(m12764(z112765()), constant m15948),
	/// z112793()), with each argument list made by cross with Compound.consFunc onto Compound.nil.
	/// </summary>
	public Flowable Translate(Environment env, Globals globals) {
  // the procedure executes all solutions at once
	  env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115947).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals).forceAllSolutions();
	  return env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
	    (Compound) Compound.nil, null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15948).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil)), null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(
	    (Compound) Compound.nil, null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil)), null, globals).cross(
	    (InternalFunction) Compound.consFunc, 
	    (Flowable) Compound.nil), null, globals);
	}	  
	    
	public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 // A null from wfeFunctorCheckExpression means the functor is not z112789, so there is
		 // nothing to bind.
		 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
	    return BindFields(((Compound) exp).cdr, cframe, env, globals);
	  else
	    return KStream.theEmptyStream;
	}	      
	public Flowable BindFields(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Example: for (F x) the cdr is (x), so m12774 is bound to x. Both (F) and (F x y) give the
    // empty stream.
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
	    cframe = cframe.addBinding(new Binding(
	        JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
	        (Flowable) exp.car));

	    return cframe;
	  } else
	    return KStream.theEmptyStream;
	}	  	   
	  		  	  
	}
}
