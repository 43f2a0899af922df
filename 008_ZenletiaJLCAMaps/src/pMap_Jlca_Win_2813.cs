/*
 * Two closures rewrite an incoming expression by pattern matching. apply binds the caller's
 * arguments under xxxx.m12756 with MUtils.mmpat. Evaluate takes the head of that binding, tries a
 * matcher, adjoins the first matching frame to the environment and lets ApplyMapping build the
 * result from the bound names. The first closure matches a z112789 form whose first argument is a
 * two-part z112777 form followed by five parameters; it chains the two matchers through flatmap
 * and the label-0 call hook. If the main matcher yields the empty stream, Evaluate tries
 * MatchFallback, giving nil when that matches and Globals.FALSE otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_MIDIINPROC_midiinproc : ClosureAtom  {
    public com_ms_win32_MIDIINPROC_midiinproc(Environment env) : base(env){
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        // mmpat binds the whole argument list under xxxx.m12756 in a new environment, which
        // Evaluate reads back.
        Environment pmenv  =  Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m12756, args, env);
        return Evaluate(pmenv, globals);
    }
    public Flowable Evaluate(Environment env, Globals globals) {
        Sexp expr  =  env.lookupVariable(xxxx.m12756).getHead();
        Flowable temp    =  null;
      	Frame   cframe   =  PairFrame.nil;
        // A match is a stream of frames, and only its head is used, so later alternative matches
        // are ignored.
        if(!((temp  =  MatchSignature(expr, cframe, env, globals))==KStream.theEmptyStream)) {
            // Adjoining the frame makes the matched parts visible to ApplyMapping through
            // lookupVariable.
            env  =  env.adjoin((Frame)temp.getHead());
            return ApplyMapping(env, globals);
        }
        else {
            if(!((temp  =  MatchFallback(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)) {
                env  =  env.adjoin((Frame)temp.getHead());
                return (Sexp)Compound.nil;
            }
            else {
                return Globals.FALSE;
            }
        }
    }
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable ApplyMapping(Environment env, Globals globals) {
        // z112761 is called on a one-element list holding the m17380 value. forceAllSolutions
        // makes that call produce all of its solutions before the result is built, and the result
        // itself is discarded.
        env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m17380).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
        // The result is m12792 applied to a two-item list. The first item is z112763 applied to
        // z112779 of the z112773 value and the constant xxxxx.m17416. The second is z112793
        // applied to the five parameters, each passed through z112779 in binding order.
        return env.lookupVariable(xxxx.m12792).apply(
            env.lookupVariable(xxxx.z112763).apply(
                env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals)
                    .cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m17416).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),
                (Flowable)null, globals)
            .cross((InternalFunction)Compound.consFunc,
                env.lookupVariable(xxxx.z112793).apply(
                    env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112833).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
                    env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.m12834).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
                    env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112835).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
                    env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.m13542).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
                    env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.m13634).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))),
                    (Flowable)null, globals)
                .cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),
            (Flowable)null, globals);
    }
    public Flowable MatchSignature(Sexp exp, Frame cframe, Environment env, Globals globals) {
	  // wfeFunctorCheckExpression returns null unless the expression has functor z112789, and its
	  // cdr holds the arguments.
	  if((exp  =  WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.z112789))!=null)
	    return MatchSignatureArguments(((Compound)exp).cdr,cframe,env,globals);
	  return KStream.theEmptyStream;
    }
    public Flowable MatchSignatureArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
	  // An argument list with no items cannot match, because the callback-type argument must come
	  // first.
	  if ((Sexp)exp != Compound.nil) {
	    // Example: for arguments (T a b c d e), where T is a z112777 form of (x y),
	    // MatchCallbackType binds x and y. flatmap then hands each resulting frame to call with
	    // label 0 and state {(a b c d e), env, globals}, so MatchParameters extends that frame.
	    return ((MatchCallbackType(exp.car,cframe,env,globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals})));
	  }
	  return KStream.theEmptyStream;
    }
    public Flowable MatchParameters(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The count must be exactly five. With four or six parameters the empty stream comes back,
        // and the whole signature fails to match.
        if(exp.Length()==5) {
            // Each binding is added to the frame passed in, so the callback-type bindings from the
            // earlier step are kept alongside these.
            cframe  =  cframe.addBinding(new Binding(xxxx.z112833,(Flowable)exp.car));
            exp     =  exp.cdr;
            cframe  =  cframe.addBinding(new Binding(xxxx.m12834,(Flowable)exp.car));
            exp     =  exp.cdr;
            cframe  =  cframe.addBinding(new Binding(xxxx.z112835,(Flowable)exp.car));
            exp     =  exp.cdr;
            cframe  =  cframe.addBinding(new Binding(xxxx.m13542,(Flowable)exp.car));
            exp     =  exp.cdr;
            cframe  =  cframe.addBinding(new Binding(xxxx.m13634,(Flowable)exp.car));
            exp     =  exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchCallbackType(Sexp exp, Frame cframe, Environment env, Globals globals) {
	  // Same functor test as MatchSignature, here against z112777.
	  if((exp  =  WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.z112777))!=null)
	    return MatchCallbackTypeArguments(((Compound)exp).cdr,cframe,env,globals);
	  return KStream.theEmptyStream;
    }
    public Flowable MatchCallbackTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exactly two parts are required. They are bound in order to z112773 and m12774.
        if(exp.Length()==2) {
            cframe  =  cframe.addBinding(new Binding(xxxx.z112773,(Flowable)exp.car));
            exp     =  exp.cdr;
            cframe  =  cframe.addBinding(new Binding(xxxx.m12774,(Flowable)exp.car));
            exp     =  exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Continuation hook for GenericInternalFunction. The label picks the step, state carries the
    /// values captured when the step was scheduled, and arg is the frame produced so far. Any other
    /// label returns null.
    /// </summary>
    public override Flowable call(int label,Object[] state,Sexp arg){
	    Flowable temp=null;
	    switch(label) {
		// The state layout must match the array built in MatchSignatureArguments: remaining
		// arguments, environment, globals.
		case 0: temp=MatchParameters((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		break;
	    }
	    return temp;	
    }
}
/// <summary>
/// Same evaluation flow as the closure above, but its matcher takes no parts from the expression,
/// so ApplyMapping uses only names already in the environment.
/// </summary>
public class com_ms_win32_MIDIOUTCAPS : ClosureAtom  {
    public com_ms_win32_MIDIOUTCAPS(Environment env) : base(env){
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment pmenv  =  Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m12756, args, env);
        return Evaluate(pmenv, globals);
    }
    public Flowable Evaluate(Environment env, Globals globals) {
        Sexp expr  =  env.lookupVariable(xxxx.m12756).getHead();
        Flowable temp    =  null;
        if(!((temp  =  MatchPattern(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)) {
            env  =  env.adjoin((Frame)temp.getHead());
            return ApplyMapping(env, globals);
        }
        else {
            if(!((temp  =  MatchFallback(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)) {
                env  =  env.adjoin((Frame)temp.getHead());
                return (Sexp)Compound.nil;
            }
            else {
                return Globals.FALSE;
            }
        }
    }
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable ApplyMapping(Environment env, Globals globals) {
        // As in the first closure, z112761 runs to completion on the z117425 value before the
        // result is built, and its value is dropped.
        env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z117425).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
        // z112765 is called with an empty argument list, and its value is wrapped for m12764. That
        // result is paired with the constant xxxxx.m17426 and handed to z112763.
        return env.lookupVariable(xxxx.z112763).apply(
            env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable)null, globals)
                .cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m17426).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),
            (Flowable)null, globals);
    }
    /// <summary>
    /// The empty frame it receives comes back unchanged, so no bindings are added.
    /// </summary>
    public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
}
}
