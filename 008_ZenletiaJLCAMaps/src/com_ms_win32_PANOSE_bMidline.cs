/*
 * Pattern-directed rewriting of one call form. apply matches the argument list against the pattern
 * held in xxxx.m8, and m1830 examines the head of that binding for the functor xxxx.m30. With
 * exactly two arguments, m1832 and z11831 collect them in a frame. z11833 then executes a fully
 * forced side-effect call and returns a new expression carrying the constant xxxxx.m1834. Anything
 * else reaches the catch-all z11835 and produces Compound.nil, and Globals.FALSE is returned only
 * when that clause also yields the empty stream.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;


    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;


    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

    public class com_ms_win32_PANOSE_bMidline : ClosureAtom
    {

        public com_ms_win32_PANOSE_bMidline(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// m1830 works solely from the environment produced by this mmpat match plus the closure's
        /// own env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment outputEnv = null;
            outputEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m1830(outputEnv, globals);
        }

        public Flowable m1830(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe_0 = PairFrame.nil;
            // The functor clause is attempted first, with an empty frame. If it yields anything
            // but the empty stream, its head frame extends env so the body can see m26 and z127.
            // Otherwise the catch-all is tried.
            if ((result = m1832(expr, cframe_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return z11833(env, globals);
            }
            else if ((result = z11835(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable z11835(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z11833(Environment env, Globals globals)
        {
            // Applies the z113 function to the value of z11783 as its sole argument.
            // forceAllSolutions makes all of its work happen now, ahead of the return expression,
            // and the resulting stream is thrown away.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Builds the answer as m16 applied to the list of two items: m32 applied to the first
            // matched argument, and the constant xxxxx.m1834.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1834).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable m1832(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When the functor check fails it returns null, and this clause reports no match with
            // the empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return z11831(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z11831(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument list must have length 2. For (m30 p q), p binds to m26 and q to z127.
            // For (m30 p) or (m30 p q r) the empty stream is returned.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

    }
}
