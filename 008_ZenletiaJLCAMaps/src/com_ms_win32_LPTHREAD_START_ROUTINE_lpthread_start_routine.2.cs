/*
 * Implements a closure that takes one argument list, matches its first element against a nested
 * pattern, and builds a result expression from the captured parts. apply binds the arguments, and
 * m13702 tries the main pattern: z113707 checks the outer functor, m13706 walks its arguments,
 * z113705 and m13704 match the first argument, and z113703 (reached through call) matches the
 * last. If that fails, m13702 falls back to m13710. On a match, m13708 runs one call only for its
 * effects and then returns a nested application built from the bindings. Every step uses the
 * Environment that apply builds.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps {
#pragma warning disable 219
#pragma warning disable 162

public class com_ms_win32_LPTHREAD_START_ROUTINE_lpthread_start_routine : ClosureAtom {
    public com_ms_win32_LPTHREAD_START_ROUTINE_lpthread_start_routine(Environment env):base(env){}
    /// <summary>
    /// Matches args against pattern variable m12756 into a new environment over the captured
    /// this.env; the local env starts null and is replaced by that result before m13702 reads it.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) { Environment env = null;
    env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
    Flowable result;result = m13702(env, globals);return result;
    }
    /// <summary>
    /// Only the head of the bound argument list is examined, so any further arguments are ignored
    /// by the pattern.
    /// </summary>
    public Flowable m13702(Environment env, Globals globals) { Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    // Tries the main pattern first with an empty frame. Any result other than the empty stream
    // counts as a match, and only its first frame (getHead) is adjoined, so later solutions are
    // dropped.
    Flowable res = null;Frame tmp8655 = PairFrame.nil;if (((object)(res = z113707(x, tmp8655, env, globals))) != ((object)KStream.theEmptyStream)) {
    env = env.adjoin((Frame)res.getHead());
    return m13708(env, globals);
    }
    else if (((object)(res = m13710(x, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream)) {
    env = env.adjoin((Frame)res.getHead());
    return Compound.nil;
    }
    else return Globals.FALSE;
    }
    /// <summary>
    /// Catch-all matcher that accepts any expression and returns cframe untouched.
    /// </summary>
    public Flowable m13710(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
    /// <summary>
    /// The value is discarded. forceAllSolutions drives every solution of applying z112761 to the
    /// z112773 binding, so this runs only for its effects and always before the result is built.
    /// </summary>
    public Flowable m13708(Environment env, Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113673).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
    // Builds m12792 applied to a two-element list. The first element is z112763 of (z112779 of the
    // z112773 binding, constant z113709), and the second is z112793 of (z112779 of the z112885
    // binding). Each cross with Compound.consFunc forms one argument list.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113709).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
    }
    /// <summary>
    /// Succeeds only when the head has functor z112789, then matches its argument list; otherwise
    /// it returns the empty stream, which m13702 reads as no match.
    /// </summary>
    public Flowable z113707(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null) return m13706(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Needs at least one argument. The first must match z113705, and each frame that yields goes
    /// with the remaining arguments to label 0 of call, which is z113703. For example, (z112777 a
    /// b) c matches; with no arguments the empty stream is returned.
    /// </summary>
    public Flowable m13706(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp!=Compound.nil) return z113705(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
    else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Succeeds only when exactly one argument remains, binding it to z112885 in the frame produced
    /// by z113705.
    /// </summary>
    public Flowable z113703(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885, (Flowable)exp.car));
    return cframe;
    }
    else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Checks the first argument for functor z112777 before its operands are bound.
    /// </summary>
    public Flowable z113705(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return m13704(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two operands: the first binds to z112773 and the second to m12774. Any
    /// other count yields the empty stream.
    /// </summary>
    public Flowable m13704(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp.Length() == 2 ) {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
    exp = exp.cdr;return cframe;
    }
    else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Dispatch target for the GenericInternalFunction built in m13706. For label 0, state holds
    /// the remaining arguments, env and globals, and arg is the frame so far; any other label
    /// returns null.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg) { Flowable result = null;switch (label) {
    case 0:result = z113703((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);break;
    }
    return result;
    }
}
}
