/*
 * Binds the call's arguments under a pattern name and checks the bound expression for a functor
 * with exactly two arguments. On a match, those arguments are bound in a frame that extends the
 * environment, and the closure stored under m24404 is applied. Otherwise a fallback returns
 * Compound.nil, and Globals.FALSE is returned only if the fallback also fails. Evaluate relies on
 * apply having bound m20458 first.
 */
namespace Zenletia.JLCA.Maps;

using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

/// <summary>
/// Closure atom that matches against the environment it captured at construction, which the
/// constructor only forwards to the base.
/// </summary>
public class java_io_ObjectStreamConstants_SC_WRITE_METHOD : ClosureAtom
{
    public java_io_ObjectStreamConstants_SC_WRITE_METHOD(Environment env) : base(env)
    {
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment matched = null;
        // The argument list becomes reachable as m20458 in the returned environment, which
        // Evaluate then reads.
        matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
        return Evaluate(matched, globals);
    }

    public Flowable Evaluate(Environment env, Globals globals)
    {
        Frame cframe;
        Flowable val;

        // The expression under test is the head of the value that mmpat bound.
        Sexp expr_cs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
        cframe = PairFrame.nil;
        // The functor check comes first. Its non-empty result holds the bound frame at its head,
        // which is cast and adjoined below.
        if ((val = MatchFunctor(expr_cs, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)val.getHead());
            // m24404 is looked up in the extended environment and called with no arguments, so its
            // inputs are the two bindings just added.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply(Compound.nil, null, globals);
        }
        else if ((val = MatchFallback(expr_cs, PairFrame.nil, env, globals)) !=
          KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)val.getHead());
            return Compound.nil;
        }
        else return Globals.FALSE;
    }

    /// <summary>
    /// Returns the given frame without reading the expression or the environment.
    /// </summary>
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null from wfeFunctorCheckExpression means the check against m20474 failed. Otherwise
        // the arguments after the functor are handed to BindArguments.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // For an argument list (x y), x is bound to m20470 and y to z120471. Any other length
        // yields the empty stream and sends Evaluate to the fallback.
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
    }
}
