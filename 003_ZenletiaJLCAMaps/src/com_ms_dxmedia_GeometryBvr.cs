/*
 * Implements a closure that works by pattern matching. apply binds the argument list against a
 * stored pattern. z168535 and m68538 then build a result from the values that match bound. The
 * second stage asks whether a looked-up expression is a non-empty compound whose first element
 * equals one of two literal atoms, and binds the remaining elements as a segment. The outcome
 * decides which constant, z168547 or z168549, goes into the built call. Matching is lazy:
 * alternatives are streams of frames joined by interleave and flatmap, and deferred steps re-enter
 * through call by numeric label.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.Maps
{

public class com_ms_dxmedia_GeometryBvr : ClosureAtom {
  public com_ms_dxmedia_GeometryBvr (Environment env):base(env){
  }

  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
    Environment matchEnv = null;
    // matchEnv holds the bindings from matching args against the pattern, and z168535 reads the
    // bound variable back from it.
    matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);
    return z168535(matchEnv, globals);
  }

  public Flowable z168535 (Environment env, Globals globals) {
    Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
    Flowable curFlowable = null;
    Frame cframe= PairFrame.nil;
    // m68536 only returns the frame it is given, so this branch is taken whenever that frame is
    // not the empty stream. The second branch has the same shape but returns an empty Compound
    // instead of continuing.
    if ((curFlowable = m68536(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
       // Adjoining the first frame adds that branch's bindings to the environment before m68538
       // looks variables up in it.
       env = env.adjoin((Frame) curFlowable.getHead());
       return m68538(env, globals);
        }
    else if ((curFlowable = m68550(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
       env = env.adjoin((Frame) curFlowable.getHead());
       return Compound.nil;
        }
    else
    return Globals.FALSE;
    }

public Flowable m68550 (Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}

public Flowable m68538 (Environment env, Globals globals) {
    Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
    Flowable curFlowable = null;
    Frame cframe= PairFrame.nil;
    // This succeeds only when the expression passes wfeCheckExpression and starts with one of the
    // two literal atoms, and only the first frame of the resulting stream is used.
    if ((curFlowable = m68546(expr,cframe,env,globals)) != KStream.theEmptyStream){
       env = env.adjoin((Frame) curFlowable.getHead());
       // Applies the function bound to z166731 to a list built with Compound.consFunc: first the
       // result of applying m66732's binding to a one-element list of z166733, then the constant
       // z168547.
       return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals)).cross((InternalFunction) Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168547).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null,globals);
        }
    else if ((curFlowable = m68548(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
       env = env.adjoin((Frame) curFlowable.getHead());
       return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals)).cross((InternalFunction) Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168549).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null,globals);
        }
    else
    return Globals.FALSE;
    }

public Flowable m68548 (Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}

public Flowable m68546 (Sexp exp, Frame cframe, Environment env, Globals globals) {
    // A null from wfeCheckExpression means there is nothing to match, and the empty stream reports
    // no match.
    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      return z168545((Compound) exp, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }

public Flowable z168545 (Compound exp, Frame cframe, Environment env, Globals globals)
  {
    // An empty list never matches because the pattern needs a first element. For each frame where
    // the head matches, label 1 resumes with the tail, env and globals.
    if (exp != Compound.nil)
      return m68540(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
    else
      return KStream.theEmptyStream;
  }

public Flowable z168539 (Compound exp, Frame cframe, Environment env, Globals globals) {return m68544(exp, exp, cframe, env, globals);}

/// <summary>
/// Binds m66728 to a segment over every remaining element, so a tail of any length matches,
/// including zero.
/// </summary>
public Flowable m68544 (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728,new SegmentAtom(exp, (Compound) Compound.nil)));}

public Flowable m68540 (Sexp exp, Frame cframe, Environment env, Globals globals)
  {
    Frame hframe = cframe;
    Flowable thisFlowable = null;
    thisFlowable = m68542(exp, cframe, env, globals);
    // Tests z166721 now and defers the m66722 test behind a label-0 promise, so frames from both
    // alternatives are interleaved. hframe keeps the incoming frame for the deferred test.
    return thisFlowable.interleave(new GenericPromise(this,0,new Object[] {exp, hframe, env, globals}));
  }

/// <summary>
/// Matches when exp equals m66722 either directly or as the inner expression of a typed expression,
/// and passes the frame through with no new binding.
/// </summary>
public Flowable z168543 (Sexp exp, Frame cframe, Environment env, Globals globals) {if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
	  if (!(exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)))
        return KStream.theEmptyStream; return cframe;}

/// <summary>
/// Same test as z168543, against z166721.
/// </summary>
public Flowable m68542 (Sexp exp, Frame cframe, Environment env, Globals globals) {if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
	  if (!(exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)))
        return KStream.theEmptyStream; return cframe;}

public Flowable m68536 (Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}

/// <summary>
/// Label 0 comes from the promise in m68540 with state {exp, frame, env, globals}. Label 1 comes
/// from the flatmap in z168545 with state {tail, env, globals}, and the frame that matched arrives
/// as arg. Any other label yields null.
/// </summary>
public override Flowable call (int label, Object[] state, Sexp arg)  {Flowable result0 = null;
    switch (label) {
    case 0: result0 = z168543((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
case 1: result0 = z168539((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
}
    return result0;
    }}
}
