/*
 * Implements a closure atom whose apply matches the argument list into an environment and then
 * classifies the head of the value bound to m79940. The first test accepts a compound that passes
 * a functor check against m80036 and has exactly two elements after its head. Those elements are
 * bound under z180033 and m79970, that frame is adjoined to the environment, and the zero-argument
 * closure bound to z180181 is applied. If that test yields theEmptyStream, a second test that
 * simply returns its input frame is tried and yields Compound.nil. Globals.FALSE is the final
 * fallback.
 */
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// COM method call
 /// </summary>
 public class com_ms_fx_fx19_TRANSPARENT : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="env">Environment</param>
  public com_ms_fx_fx19_TRANSPARENT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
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
   // The environment from argument matching is stored here before being handed on.
   Zenletia.Kablok.Runtime.evaluator.environments.Environment __q=null;
   // The key m79940, the argument list and the closure's own env go to mmpat; m80492 later looks
   // up m79940 in the environment mmpat returns.
   __q = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args,env);
   // globals is passed unchanged down to the final apply.
   return m80492(__q,globals);
  }
  /// <summary>
  /// Data construction pattern variant
  /// </summary>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80492(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   /// <summary>
   /// unit expression
   /// </summary>
   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __a=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
   // Each alternative's result is stored in __c and compared with KStream.theEmptyStream to decide
   // success.
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable __c=null;
   // m80494 starts from this empty frame; the second alternative is given PairFrame.nil without
   // this local.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // m80494 is tried before z180495, so the second alternative runs only after the
   // functor-and-arity match fails.
   if((__c=m80494(__a,__cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // Casting the head of __c to Frame and adjoining it makes the bindings from z180493 resolvable
    // in env.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    // The callable bound to z180181 is invoked with no arguments and a null expression, and its
    // value becomes the result.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
   }
   else if((__c=z180495(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // The frame from z180495 is adjoined, and the method then returns Compound.nil regardless of
    // its contents.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
   // Both alternatives failed.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180495(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Returns cframe untouched and never inspects expr, env or globals.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80494(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // The expression is checked against the functor m80036; on a non-null result the cast to
   // Compound assumes that value is a compound, and its tail is examined by z180493.
   if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036))!=null)
    return z180493(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr
   ,cframe,env,globals);
   // The functor check returned null, so no frame is produced.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180493(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // The tail must hold two elements; a tail of length 1 or 3 is rejected.
   if (exp.Length()==2)
   {
    // The first tail element is bound under z180033, and the new frame returned by addBinding
    // replaces cframe.
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    // The second tail element is bound under m79970.
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    return cframe;
   }
   // A wrong arity is signalled with theEmptyStream.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
 }
}
