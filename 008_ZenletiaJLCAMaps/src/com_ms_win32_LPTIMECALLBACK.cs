/*
 * Implements a closure that binds its arguments, runs one call for its effects, and then builds
 * and returns a nested application. Both matchers here return the frame they receive, so the
 * pattern step adds no bindings. Every value it uses comes from the environment built in apply.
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

public class com_ms_win32_LPTIMECALLBACK : ClosureAtom {
    public com_ms_win32_LPTIMECALLBACK(Environment env):base(env){}
    /// <summary>
    /// Binds args to pattern variable m12756 over the captured this.env; z113715 reads from that
    /// environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) { Environment env = null;
    env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
    Flowable result;result = z113715(env, globals);return result;
    }
    /// <summary>
    /// Only the head of the bound argument list is passed to the matchers.
    /// </summary>
    public Flowable z113715(Environment env, Globals globals) { Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    // m13716 returns the empty frame it is given, so unless that frame is the empty stream object,
    // the first branch is taken and z113717 runs with nothing new adjoined.
    Flowable res = null;Frame tmp8658 = PairFrame.nil;if (((object)(res = m13716(x, tmp8658, env, globals))) != ((object)KStream.theEmptyStream)) {
    env = env.adjoin((Frame)res.getHead());
    return z113717(env, globals);
    }
    else if (((object)(res = m13720(x, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream)) {
    env = env.adjoin((Frame)res.getHead());
    return Compound.nil;
    }
    else return Globals.FALSE;
    }
    public Flowable m13720(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
    /// <summary>
    /// The value is discarded. forceAllSolutions evaluates every solution of z112761 applied to the
    /// m13718 value, which comes from the environment rather than from a match binding.
    /// </summary>
    public Flowable z113717(Environment env, Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13718).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
    // Returns z112763 applied to a two-element list: m12764 of the result of calling z112765 with
    // no arguments, and constant z113719.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113719).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
    }
    public Flowable m13716(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
}
}
