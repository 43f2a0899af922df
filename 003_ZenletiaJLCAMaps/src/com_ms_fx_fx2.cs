/*
 * Implements a closure atom whose apply matches the argument list into an environment and then
 * chooses between two alternatives for the head of the value bound to m79940. Both alternatives,
 * z180501 and m80502, ignore the expression and return the frame they are given, PairFrame.nil.
 * When the first result differs from KStream.theEmptyStream, that frame is adjoined and the
 * zero-argument closure bound to z180181 is applied. Otherwise the second alternative is tried,
 * yielding Compound.nil, and Globals.FALSE is the last fallback.
 */
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// COM method call
 /// </summary>
 public class com_ms_fx_fx2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="env">Environment</param>
  public com_ms_fx_fx2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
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
   // Receives the environment from argument matching.
   Zenletia.Kablok.Runtime.evaluator.environments.Environment __q=null;
   // mmpat is given m79940, the arguments and the closure's env; m80500 reads m79940 back from the
   // result.
   __q = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args,env);
   // globals flows through to the final apply.
   return m80500(__q,globals);
  }
  /// <summary>
  /// Data construction pattern variant
  /// </summary>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80500(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   /// <summary>
   /// unit expression
   /// </summary>
   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __a=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
   // Holds the result of whichever alternative is being tested.
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable __c=null;
   // Both alternatives below are passed PairFrame.nil directly rather than this local.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // z180501 returns its cframe argument, so this branch depends only on whether PairFrame.nil
   // compares unequal to KStream.theEmptyStream; the value of __a plays no part.
   if((__c=z180501(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The returned frame is adjoined before the lookup of z180181.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    // The closure bound to z180181 is applied with no arguments, and its value is returned.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
   }
   else if((__c=m80502(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The frame from m80502 is adjoined, and Compound.nil is then returned.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
   // Returned only when both alternatives yield theEmptyStream.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80502(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Returns cframe as given; expr, env and globals are not read.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180501(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Like m80502, this returns its frame argument without examining expr.
   return cframe;
  }
 }
}
