/*
 * Maps one call's arguments onto an environment and tries two clauses in order. If the expression
 * bound to xxxx.m8 passes a functor check against xxxx.m30 and has exactly two operands, those
 * operands are bound in a frame and z14309 builds the result from the first one. Otherwise a
 * catch-all clause returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_RGBQUAD_rgbReserved : ClosureAtom
    {
        public com_ms_win32_RGBQUAD_rgbReserved(Environment env): base(env)
    {
    }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        {
        var res = MUtils.mmpat(
xxxx.m8, args, env);
        return m4306(res, globals);
    }
    }

        public Flowable m4306(Environment env, Globals globals)
    {
        {
            Sexp cexp = env.lookupVariable(
xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A clause fails by returning KStream.theEmptyStream; otherwise the head of its result
            // is the frame of bindings that gets adjoined to env.
            if(
object.ReferenceEquals((result = m4308(cexp, cframe, env, globals)), KStream.theEmptyStream) == false)
            {
                env = env.adjoin((Frame)result.getHead());
                {
                    return z14309(env, globals);
                }
                ;
            }
            else if(
(result = z14311(cexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                {
                    return Compound.nil;
                }
                ;
            }
;
        }
        return Globals.FALSE;
    }

        /// <summary>
        /// Catch-all matcher: it accepts any expression and returns the frame it was given, here
        /// PairFrame.nil, so it binds nothing.
        /// </summary>
        public Flowable z14311(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable z14309(Environment env, Globals globals)
    {
        {
            // This call runs only for its effect: it is forced to all solutions and its value is
            // dropped before the result is built.
            env.lookupVariable(
xxxx.z113).apply(env.lookupVariable(
xxxx.m4220).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        }
        ;
        // The result is xxxx.m16 applied to two arguments: xxxx.m32 applied to the value bound to
        // xxxx.m26, and the constant xxxxx.m4310.
        return env.lookupVariable(
xxxx.m16).apply(env.lookupVariable(
xxxx.m32).apply(env.lookupVariable(
xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m4310).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

        public Flowable m4308(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        {
            // A null from the check means the functor did not match, so the clause fails; on
            // success only the operands after the functor (cdr) are matched.
            if(
(exp = WfeHelper.wfeFunctorCheckExpression(exp,
xxxx.m30)) != null)
            {
                return z14307(((Compound)exp).cdr, cframe, env, globals);
            }
;
        }
        return KStream.theEmptyStream;
    }

        public Flowable z14307(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        {
            // Exactly two operands are required. For operands (a b), xxxx.m26 is bound to a and
            // xxxx.z127 to b; any other count fails the clause.
            if(
exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
;
        }
    }
    }
}
