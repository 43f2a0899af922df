/*
 * Matches a compound expression against a fixed functor and walks its argument list one element at
 * a time, producing a stream of binding frames in which the empty stream means no match. Each step
 * binds the current argument to a variable in the frame, and several steps then run a guard. The
 * guard is evaluated in the environment adjoined with that frame, and the frame survives only if
 * the guard yields something other than FALSE. Steps hand the rest of the list to numbered
 * GenericInternalFunction continuations through flatmap, so one input can fan out into several
 * frames.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
public partial class java_util_Arrays_fill : ClosureAtom {
  
  /// <summary>
  /// Applies the function bound to m58936 to a two-element argument list: the value of m58916, and
  /// z161989 applied to the zero-argument result of m62144 followed by the constant m984. m58916 is
  /// read from env, so it sees whatever m62790 bound when evaluated under that frame.
  /// </summary>
  public Flowable z162789(Environment env, Globals globals) { return 
             (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply(Compound.nil,null,globals).cross(Compound.consFunc,(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984)).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));} 
  /// <summary>
  /// Binds the matched element to m58916 by extending cframe, and returns the extended frame as the
  /// match result for later steps.
  /// </summary>
  public Flowable m62790(Sexp exp, Frame cframe, Environment env, Globals globals) { 
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916,(Flowable)exp));
    return cframe;}
  public Flowable z162787(Environment env, Globals globals) { 
             // Calls m59588 on a one-element list holding m62212 and forces every solution,
             // discarding the values, before the returned expression is evaluated.
             env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62212).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
             // Returns m58888 applied to two arguments: a nested call built from z159585, z158823
             // and the constant z162465, and m58890 applied to the m58844 results for m58916,
             // z158917, m58918 and z158919 in that order. m58916, m58918 and z158919 are the
             // variables bound by m62790, m62778 and m62782.
             return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z162465)).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158919).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);} 
  public Flowable m62786(Sexp exp, Frame cframe, Environment env, Globals globals) { 
    // A null result from wfeFunctorCheckExpression against z158839 ends the match with the empty
    // stream. Otherwise only the returned compound's cdr, its argument list, is matched further.
    if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)))!=null)) return z162785(((Compound)exp).cdr,cframe,env,globals);else
      return KStream.theEmptyStream;}
  public Flowable z162785(Compound exp, Frame cframe, Environment env, Globals globals) {
    // An exhausted list gives no frames. Otherwise the head is matched by z162765, and each
    // resulting frame is continued with continuation 112, which carries the tail exp.cdr.
    if(((exp!=Compound.nil))) return z162765(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,112,exp.cdr,env,globals));else
      return KStream.theEmptyStream;}
  public Flowable z162763(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Same step shape: m62768 binds the head, m62770 filters it, and continuation 111 takes the
    // tail.
    if(((exp!=Compound.nil))) return m62770(m62768(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,111,exp.cdr,env,globals));else
      return KStream.theEmptyStream;}
  public Flowable m62766(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The head is bound by z162773 and filtered by z162775 with guard m62772; continuation 110
    // takes the tail.
    if(((exp!=Compound.nil))) return z162775(z162773(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,110,exp.cdr,env,globals));else
      return KStream.theEmptyStream;}
  public Flowable z162771(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The head is bound to m58918 by m62778 and kept only if the z162777 guard passes;
    // continuation 109 takes the tail.
    if(((exp!=Compound.nil))) return m62780(m62778(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,109,exp.cdr,env,globals));else
      return KStream.theEmptyStream;}
  public Flowable m62776(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The final step requires exactly one remaining element, so an empty or longer remainder
    // yields no match. That element is bound to z158919 and checked by the z162781 guard.
    if(((exp!=Compound.nil)&&(exp.cdr==Compound.nil)))return m62784(m62782(exp.car,cframe,env,globals),env,globals);else
      return KStream.theEmptyStream;}
  /// <summary>
  /// Filters one match frame through guard z162781, passing an already empty match straight
  /// through.
  /// </summary>
  public Flowable m62784(Flowable matchresult, Environment env, Globals globals) { if(((matchresult==KStream.theEmptyStream))) return KStream.theEmptyStream; else  {
    Flowable temp___0000 = null;
    // Adjoining the frame makes its bindings visible to the guard, which looks up z158919 through
    // env.
    temp___0000 = z162781(env.adjoin(((Frame)(matchresult))),globals);
    // There are three outcomes. An empty guard stream rejects the frame. A singleton is treated as
    // a boolean, keeping matchresult unless it is Globals.FALSE. A multi-valued stream is
    // flatmapped with continuation 108, which carries matchresult along.
    if(((temp___0000==KStream.theEmptyStream))) temp___0000 = KStream.theEmptyStream; else
    if(((temp___0000.isSingletonStream()))) if(((temp___0000!=Globals.FALSE))) temp___0000 = matchresult; else temp___0000 = KStream.theEmptyStream; else
      temp___0000 = temp___0000.flatmap(new GenericInternalFunction(this,108,matchresult));
    return temp___0000;
  };}
  /// <summary>
  /// The guard applies m58936 to z158919 and the zero-argument result of m62144.
  /// </summary>
  public Flowable z162781(Environment env, Globals globals) { return 
             (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158919).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));} 
  /// <summary>
  /// Binds the last argument to z158919, the variable read by z162781 and z162787.
  /// </summary>
  public Flowable m62782(Sexp exp, Frame cframe, Environment env, Globals globals) { 
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158919,(Flowable)exp));
    return cframe;}
  /// <summary>
  /// Same filter as m62784, using guard z162777 and continuation 107.
  /// </summary>
  public Flowable m62780(Flowable matchresult, Environment env, Globals globals) { if(((matchresult==KStream.theEmptyStream))) return KStream.theEmptyStream; else  {
    Flowable temp___0001 = null;
    temp___0001 = z162777(env.adjoin(((Frame)(matchresult))),globals);
    if(((temp___0001==KStream.theEmptyStream))) temp___0001 = KStream.theEmptyStream; else
    if(((temp___0001.isSingletonStream()))) if(((temp___0001!=Globals.FALSE))) temp___0001 = matchresult; else temp___0001 = KStream.theEmptyStream; else
      temp___0001 = temp___0001.flatmap(new GenericInternalFunction(this,107,matchresult));
    return temp___0001;
  };}
  /// <summary>
  /// The guard applies m58936 to m58918 and the zero-argument result of z160521.
  /// </summary>
  public Flowable z162777(Environment env, Globals globals) { return 
             (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160521).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));} 
  /// <summary>
  /// Binds the element to m58918, which the z162777 guard reads.
  /// </summary>
  public Flowable m62778(Sexp exp, Frame cframe, Environment env, Globals globals) { 
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918,(Flowable)exp));
    return cframe;}
  /// <summary>
  /// Same filter shape, using guard m62772 and continuation 106.
  /// </summary>
  public Flowable z162775(Flowable matchresult, Environment env, Globals globals) { if(((matchresult==KStream.theEmptyStream))) return KStream.theEmptyStream; else  {
    Flowable temp___0002 = null;
    temp___0002 = m62772(env.adjoin(((Frame)(matchresult))),globals);
    if(((temp___0002==KStream.theEmptyStream))) temp___0002 = KStream.theEmptyStream; else
    if(((temp___0002.isSingletonStream()))) if(((temp___0002!=Globals.FALSE))) temp___0002 = matchresult; else temp___0002 = KStream.theEmptyStream; else
      temp___0002 = temp___0002.flatmap(new GenericInternalFunction(this,106,matchresult));
    return temp___0002;
  };}
  /// <summary>
  /// Applies m58936 to z158917 and z160521's zero-argument result. It uses the same second argument
  /// as z162777 but tests z158917 instead of m58918.
  /// </summary>
  public Flowable m62772(Environment env, Globals globals) { return 
             (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160521).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));} 
}
}
