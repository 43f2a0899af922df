/*
 * Implements a callable closure that matches its argument list, checks the shape of one bound
 * term, and either builds a result through environment functions or returns a fallback value.
 * apply binds the arguments into a local environment and hands it to m22168. m22168 runs the
 * pattern matchers z122173, z122171 and z122169, which pass a growing Frame of bindings along and
 * return KStream.theEmptyStream on a mismatch. When the match succeeds, its first frame is
 * adjoined to the environment so m22174 can look up the bound parts by variable name. The label 0
 * continuation in call links the two stages of the match through flatmap.
 */
namespace Zenletia.JLCA.Maps
{
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.matcher;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.utils;

    public class com_ms_win32_Ole32_MonikerCommonPrefixWith : ClosureAtom
    {
        public com_ms_win32_Ole32_MonikerCommonPrefixWith(Environment env) : base(env)
        { }
        /// <summary>
        /// MUtils.mmpat matches args against the pattern held by z118155, layered over the
        /// closure's captured env; the resulting environment is the only state passed on to m22168.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Environment localEnv;
            localEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return m22168(localEnv, globals); ;
        }
        public Flowable m22168(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The head of z118155's value is the term whose shape decides which branch runs.
            Sexp body = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Frame nframe = PairFrame.nil;
            Flowable frame = null;

            // Example: a body m18188(m18176(a, b), x, y, z) yields one frame binding m18172=a,
            // z118173=b, m18740=x, z118741=y and m18742=z. With only three arguments after the
            // inner term, z122169 sees two elements and the match fails.
            if ((frame = z122173(body, nframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the stream is used, so any further matches are ignored.
                env = env.adjoin((Frame)frame.getHead());
                return m22174(env, globals);
            }
            else if ((frame = m22176(body, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frame.getHead());
                return Compound.nil;
            }
            // Reached only when both the shape match and the m22176 branch return the empty
            // stream.
            return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame it is given, so the fallback branch's outcome depends only on how
        /// cframe compares with KStream.theEmptyStream.
        /// </summary>
        public Flowable m22176(Sexp expr, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Calls are made in order: the two forceAllSolutions calls run first and their results are
        /// discarded, then the value of the return expression is the closure's result.
        /// </summary>
        public Flowable m22174(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Applies m18160 to a one-element list holding m21524's value; forceAllSolutions
            // drives every solution of the resulting stream.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Same pattern with m21538 applied to m18172, the first argument bound from the inner
            // m18176 term.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds a two-element argument list for z118191. Its first element is m18162 applied
            // to a list of z118163(m18164()) and the constant z122175. Its second element is
            // m18192 applied to m18178 of m18740, z118741 and m18742, in that order.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122175.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// First matching stage: body must have functor m18188, and its argument list goes on to
        /// m22172.
        /// </summary>
        public Flowable z122173(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
                return m22172((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails the match. Otherwise the first argument is matched by
        /// z122171, and each frame it yields is passed with the remaining arguments to call label
        /// 0.
        /// </summary>
        public Flowable m22172(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
                return z122171(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly three remaining arguments and binds them positionally to m18740, z118741
        /// and m18742 on top of the frame from z122171.
        /// </summary>
        public Flowable z122169(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The inner term must have functor m18176; its arguments go to m22170.
        /// </summary>
        public Flowable z122171(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return m22170((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m22170(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two arguments are required; they bind m18172 and z118173 in order, and any
            // other count gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for flatmap. state holds the remaining arguments, the environment and the
        /// globals, in the order they were given to GenericInternalFunction, and arg is the frame
        /// produced by the earlier stage. Labels other than 0 return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable nframe = null;
            switch (label)
            {
                case 0:
                    nframe = z122169((Compound)state[0], (Frame)arg, (Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]); break;
            }
            return nframe;
        }
    }
}
