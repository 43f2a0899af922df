/*
 * Matches the head of an argument list against two pattern rules and returns a result chosen by
 * whichever rule matches first. apply binds the arguments under the symbol m20458 on top of the
 * captured environment, and MatchRules reads that head back. The invocation rule looks for a
 * z120477 term whose first argument is an m20474 term with exactly two arguments and whose
 * remaining argument list holds exactly one element. The alternative rule looks for a z120497 term
 * with exactly one argument. Each rule builds a frame of bindings, which MatchRules adjoins to the
 * environment before computing its result.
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
public class java_io_DataOutputStream_writeBytes : ClosureAtom {
    public java_io_DataOutputStream_writeBytes(Environment env)
        : base(env) {
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;

        // MatchRules looks up m20458 again, so both methods must use the same symbol.
        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
        return MatchRules(env, globals);
    }

    public Flowable MatchRules(Environment env, Globals globals) {
        Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
        Flowable ret = null;
        Frame cframe = PairFrame.nil;
        // Rules are tried in a fixed order, each starting from the empty frame; the first that
        // does not return KStream.theEmptyStream decides the result.
        if ((ret = MatchInvocation(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            env = (Environment)env.adjoin((Frame)ret.getHead());
            // The value bound to z120507 is returned as it is, without being applied.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
        }
        else if ((ret = MatchAlternative(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            env = (Environment)env.adjoin((Frame)ret.getHead());
            // m20498 is called with an empty argument list, so it gets nothing from the matched
            // bindings as arguments.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil, null, globals);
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

    public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
            return MatchAlternativeArgument(((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }

    public Flowable MatchAlternativeArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Accepts a list of exactly one element: (x) binds z120529 to x, while () and (x y) fail.
        if (exp != Compound.nil && (exp.cdr == Compound.nil)) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp.car));
            return cframe;
        }
        else return KStream.theEmptyStream;
    }

    public Flowable MatchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
            return MatchInvocationArguments(((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }


    public Flowable MatchInvocationArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            // Each frame from MatchTarget is passed through call with label 0 to
            // MatchSingleArgument, which checks the arguments after the first; the state array
            // order (rest, env, globals) must match the casts in call.
            return MatchTarget(exp.car, cframe, env, globals)
              .flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }
        else return KStream.theEmptyStream;
    }

    public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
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
        else return KStream.theEmptyStream;
    }


    public Flowable MatchTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Only a two-element list matches: for (a b), m20470 is bound to a and z120471 to b.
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
    /// Continuation entry point for flatmap; label 0 is the only one handled, and any other label
    /// returns null.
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
