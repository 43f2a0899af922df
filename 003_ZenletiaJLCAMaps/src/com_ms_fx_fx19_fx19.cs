/*
 * Implements a closure atom that matches its argument list into an environment and inspects the
 * head of the value bound to m79940. The first alternative passes when that value passes a functor
 * check against z179973 and has exactly two trailing elements. Those elements are bound under
 * m79970 and m80008, the frame is adjoined, and the zero-argument closure bound to z180181 is
 * applied. Otherwise, a second alternative that returns its input frame unchanged is tried and
 * yields Compound.nil. Globals.FALSE is returned when both give theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// COM method call
 /// </summary>
 public class com_ms_fx_fx19_fx19 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="env">Environment</param>
  public com_ms_fx_fx19_fx19(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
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
   // Holds the environment that argument matching returns.
   Zenletia.Kablok.Runtime.evaluator.environments.Environment __q=null;
   // mmpat receives m79940, the arguments and the closure environment; m80476 reads m79940 back
   // from the environment it returns.
   __q = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args,env);
   // globals is threaded to the eventual apply.
   return m80476(__q,globals);
  }
  /// <summary>
  /// Data construction pattern variant
  /// </summary>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80476(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   /// <summary>
   /// unit expression
   /// </summary>
   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __a=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
   // Candidate results land here and are judged by comparison with KStream.theEmptyStream.
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable __c=null;
   // The first alternative builds its bindings on this empty frame.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // The functor match is attempted first; z180479 is consulted only when m80478 returns
   // theEmptyStream.
   if((__c=m80478(__a,__cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // Adjoining the cast head of __c exposes the m79970 and m80008 bindings to env.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    // The zero-argument closure bound to z180181 is applied with a null expression and
    // Compound.nil as arguments.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
   }
   else if((__c=z180479(__a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
    // Frame from z180479 is adjoined, after which Compound.nil is returned.
    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__c.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
   // Fallback when neither alternative matched.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180479(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Returns whatever frame it is given and does not look at expr.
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
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m80478(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // The functor symbol checked here is z179973; on a non-null result the expression is cast to
   // Compound and its cdr is sent for the arity check.
   if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))!=null)
    return z180477(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr
   ,cframe,env,globals);
   // No functor match means no bindings.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  ///HGS4L7WA-1---+--$ut-send-actual--+----+ 
  /// </summary>
  /// <param name="exp">Expression</param>
  /// <param name="cframe">Frame</param>
  /// <param name="env">Environment</param>
  /// <param name="globals">Globals</param>
  /// <returns>Flowable</returns>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z180477(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Requires exactly two elements after the head; for example, a compound with head and items a
   // and b gives a tail of length 2.
   if (exp.Length()==2)
   {
    // The first element is bound under m79970 in the frame that addBinding returns.
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    // The second element is bound under m80008.
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    return cframe;
   }
   // Length mismatch gives theEmptyStream.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
 }
}
