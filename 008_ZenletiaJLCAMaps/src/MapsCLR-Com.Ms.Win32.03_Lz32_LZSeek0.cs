/*
 * Matches a call's arguments against a pattern and checks that the bound expression has a set
 * functor with four arguments, where the first is a two-argument term. The check runs through
 * m14512, z114511, m14510 and, by flatmap and call label 0, m14508, and each step adds bindings to
 * one shared Frame. On success, z114513 runs three forced calls and returns an application built
 * from the bound values. Otherwise it returns the z114515 fallback or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_Lz32_LZSeek : ClosureAtom
    {
        public com_ms_win32_Lz32_LZSeek(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // mmpat matches args against the pattern xxxx.m12756 in the closure's own environment,
            // and z114507 then reads from the resulting environment.
            matched = MUtils.mmpat(xxxx.m12756, args, env);
            return z114507(matched, globals);
        }
        public Flowable z114507(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable f = null; Frame cframe = PairFrame.nil;
            // Each matcher step reports failure with theEmptyStream. Only the first frame of a
            // successful stream is adjoined.
            if ((f = m14512(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                return z114513(env, globals);
            }
            else if ((f = z114515(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable z114515(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z114513(Environment env, Globals globals)
        {
            // forceAllSolutions runs each lazy result to completion, so these three calls take
            // effect in this order before the result is built. Their values are discarded.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m14386).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114387).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z114401).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Applies m12792 to two arguments. The first is z112763 applied to the nested
            // z112765/m12764 result and the constant m14514. The second is z112793 applied to
            // z112779 of each value that m14508 bound. Each argument list is formed with cross and
            // consFunc and ends in Compound.nil.
            return env.lookupVariable(xxxx.m12792).apply(
                env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply(
                Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                ((Sexp)xxxxx.m14514).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.z112793).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112833).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                         env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.m12834).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                          env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112835).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m14512(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the functor did not match. Otherwise the arguments after the
            // functor are passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112789)) != null)
                return z114511(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z114511(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // m14510 matches the first argument. flatmap then passes each resulting frame to call
            // with label 0, together with the remaining arguments.
            if (exp != Compound.nil) return
                    m14510(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }
        public Flowable m14508(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three remaining arguments are required. For (f (g a b) x y z), this method
            // receives (x y z) and binds x, y and z in order.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z112833, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m12834, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z112835, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        public Flowable m14510(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return z114509(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z114509(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A count other than two fails the whole match.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// This is the continuation for flatmap. arg is the frame from m14510, and state holds the
        /// values captured in z114511.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable f = null;
            switch (label)
            {
                case 0:
                    f = m14508((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Any label other than 0 returns null.
            return f;
        }
    }
}
