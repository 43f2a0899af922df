/*
 * Matches the head of an argument list against an invocation pattern and, on a match, builds and
 * evaluates a nested call from the bound values. apply binds the arguments under m20458 on top of
 * the captured environment, and MatchRules reads that head back. The pattern needs a z120477 term
 * whose first argument is an m20474 term with exactly two arguments and whose remaining list has
 * exactly one element. MatchTarget binds m20470 and z120471, and MatchSingleArgument, reached
 * through flatmap and call, binds z120529. No alternative rule is tried; when the invocation
 * fails, only the default rule remains.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
public class java_io_DataOutputStream_writeChar : ClosureAtom {
    public java_io_DataOutputStream_writeChar(Environment env)
        : base(env) {
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;

        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
        return MatchRules(env, globals);
    }

    public Flowable MatchRules(Environment env, Globals globals) {
        Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
        Flowable ret = null;
        Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // On a match the frame is adjoined, so the lookups below find the bound values.
        if ((ret = MatchInvocation(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            env = (Environment)env.adjoin((Frame)ret.getHead());
            // Argument lists are built by chaining cross(Compound.consFunc, ...) down to
            // Compound.nil. m20526 gets two arguments. The first is m20490 applied to m20488 of
            // the m20470 value, together with xxxxx.m13296. The second is m20528 applied to
            // z120493 applied to m20462 of xxxxx.m20840, together with m20488 of the z120529
            // value. Each inner apply runs before the call that receives its result.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526)
                    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490)
                            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488)
                                   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc,
                            Compound.nil), null, globals)
                            .cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296.cross(Compound.consFunc,
                            Compound.nil)), null, globals)
                    .cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528)
                            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120493)
                                   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462)
                                          .apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20840.cross(Compound.consFunc,
                            Compound.nil), null, globals)
                                   .cross(Compound.consFunc,
                                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488)
                                          .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)
                                                 .cross(Compound.consFunc, Compound.nil),
                   null, globals)
                                   .cross(Compound.consFunc, Compound.nil)), null, globals)
                            .cross(Compound.consFunc, Compound.nil),
                    null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        else if ((ret = MatchDefault(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = (Environment)env.adjoin((Frame)ret.getHead());
            return Compound.nil;
        }
        else return Globals.FALSE;
    }


    public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }


    public Flowable MatchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
            return MatchInvocationArguments(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }

    public Flowable MatchInvocationArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            // Each frame from MatchTarget goes through call with label 0, with the rest of the
            // arguments, env and globals in that order, to MatchSingleArgument.
            return MatchTarget(exp.car, cframe, env, globals)
              .flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }
        else
            return KStream.theEmptyStream;
    }

    public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exactly one element is accepted: (x) binds z120529 to x; () and (x y) fail.
        if (exp != Compound.nil && (exp.cdr == Compound.nil)) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp.car));

            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }

    public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
            return MatchTargetArguments(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }


    public Flowable MatchTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // For a two-element list (a b), m20470 is bound to a and z120471 to b; any other length
        // fails.
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Only label 0 is handled; any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable __ret_val___ = null;
        switch(label) { 
            case 0: __ret_val___ = MatchSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        }
        return __ret_val___;
    }
}

}
