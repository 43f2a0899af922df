/*
 * Implements a callable closure atom. Its apply matches the argument list into an environment,
 * then tests the head of the value bound to m79940 against two alternatives in a fixed order. The
 * first alternative needs a compound that passes a functor check against m80036 and has exactly
 * two elements after its head. Those two elements are bound under z180033 and m79970 in a fresh
 * frame, the frame is adjoined, and the zero-argument closure bound to z180181 is applied. The
 * second alternative returns its input frame unchanged and yields Compound.nil. Globals.FALSE is
 * returned if neither alternative gives a result other than KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// COM method call
 /// </summary>
 public class com_ms_fx_fx19_OPAQUE : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="env">Environment</param>
  public com_ms_fx_fx19_OPAQUE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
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
   // __q receives the environment produced by argument matching and is overwritten on the next
   // line.
   Zenletia.Kablok.Runtime.evaluator.environments.Environment __q=null;
   // mmpat is given the key m79940, the argument list and the closure's environment env; the
   // environment it returns is passed to m80484, which reads m79940 back from it.
   __q = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args,env);
   // The same globals object is threaded through each helper, so the final apply runs with it.
   return m80484(__q,globals);
  }
  /// <summary>
  /// Data construction pattern variant
  /// </summary>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80484(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   /// <summary>
   /// unit expression
   /// </summary>
   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __a=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
   // __c holds each candidate result; success means it is not the KStream.theEmptyStream object.
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable __c=null;
   // The first alternative starts from an empty frame; the second is passed PairFrame.nil
   // directly.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // The structured alternative is tried first, so the second alternative is reached only when
   // m80486 returns theEmptyStream.
   if((__c=m80486(__a,__cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The head of the match result is cast to Frame and adjoined, so the two bindings made in
    // z180485 are visible to the lookup on the next line.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    // The value bound to z180181 is applied with an empty argument list and a null expression, and
    // its result is returned as this call's result.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
   }
   else if((__c=z180487(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The frame from z180487 is adjoined; this branch then returns a constant instead of calling
    // anything.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
   // Reached only when both alternatives return theEmptyStream.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180487(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Ignores expr, env and globals and returns the frame it was given, which is PairFrame.nil when
   // called from m80484.
   return cframe;
  }
  /// <summary>
  /// Recognize the assertion attribute grammar with proposals template
  /// </summary>
  /// <param name="exp">Expression</param>
  /// <param name="cframe">Frame</param>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80486(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // If the functor check against m80036 returns non-null, that value replaces exp and is cast to
   // Compound; its cdr, the elements after the head, goes on to the arity check.
   if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036))!=null)
    return z180485(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr
   ,cframe,env,globals);
   // A null result from the functor check is reported as no match.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  ///HGS4L7WA-1---+--$+--$ut-send-actual--+----+ 
  /// </summary>
  /// <param name="exp">Expression</param>
  /// <param name="cframe">Frame</param>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180485(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Exactly two elements must remain. For example, a head followed by two items gives a cdr of
   // length 2 and matches, while one or three items return theEmptyStream.
   if (exp.Length()==2)
   {
    // addBinding returns the frame to use, so cframe is reassigned; the first element is bound
    // under z180033.
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    // After stepping past the first element, the second is bound under m79970.
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    return cframe;
   }
   // Any length other than 2 is a failed match.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
 }
}
