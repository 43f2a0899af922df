/*
 * Implements a closure atom that matches its argument list into an environment and then tests two
 * alternatives on the head of the value bound to m79940. Both alternatives, m80508 and z180509,
 * return the frame they are passed, PairFrame.nil, without looking at the expression. If the first
 * result is not KStream.theEmptyStream, it is adjoined and the zero-argument closure bound to
 * z180181 is applied. Otherwise the second alternative gives Compound.nil, and if that also equals
 * theEmptyStream, Globals.FALSE is returned.
 */
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// COM method call
 /// </summary>
 public class com_ms_fx_fx20 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="env">Environment</param>
  public com_ms_fx_fx20(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
  base(env){}
  /// <summary>
  /// Applies a method
  /// </summary>
  /// <param name="args">Arguments</param>
  /// <param name="exp">Expression</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
  public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Stores the environment from argument matching.
   Zenletia.Kablok.Runtime.evaluator.environments.Environment __q=null;
   // mmpat takes m79940, the argument list and env; z180507 looks up m79940 in the environment it
   // returns.
   __q = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args,env);
   // globals is carried through unchanged.
   return z180507(__q,globals);
  }
  /// <summary>
  /// Data construction pattern variant
  /// </summary>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180507(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   /// <summary>
   /// unit expression
   /// </summary>
   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __a=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
   // Each alternative's result is kept here for the comparison with theEmptyStream.
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable __c=null;
   // Both alternatives below receive PairFrame.nil directly rather than this local.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // m80508 hands back PairFrame.nil, so this test is decided by how PairFrame.nil compares with
   // KStream.theEmptyStream, not by __a.
   if((__c=m80508(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The frame is adjoined so that the z180181 lookup happens in the extended environment.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    // Applies the closure bound to z180181 with an empty argument list and a null expression.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
   }
   else if((__c=z180509(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The frame from z180509 is adjoined, and the method then returns Compound.nil.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
   // Reached when both alternatives produce theEmptyStream.
   return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }
  /// <summary>
  /// Recognize the general assertion template.
  /// </summary>
  /// <param name="expr">Expression</param>
  /// <param name="cframe">Frame</param>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180509(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Returns the supplied frame without inspecting expr.
   return cframe;
  }
  /// <summary>
  /// Recognize the assertion attribute grammar with proposals template
  /// </summary>
  /// <param name="expr">Expression</param>
  /// <param name="cframe">Frame</param>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80508(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Also returns cframe unchanged; it is tried first by z180507.
   return cframe;
  }
 }
}
