/*
 * Implements a callable rule that matches its argument list against a stored pattern and, when the
 * pattern fits, builds a result by applying looked-up functions to the captured parts. apply binds
 * the incoming arguments into an environment, and Evaluate then tries the structured match first
 * and falls back to MatchAny or FALSE. The structured match runs MatchOuterPattern, then
 * MatchArguments and MatchInnerPattern, and resumes through call with label 0 into
 * BindTripleArguments. A matching term therefore has functor m232, a first argument with functor
 * m30 and two arguments, and exactly three further arguments. ApplyMapping reads those bindings
 * back from the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PFNTVCOMPARE_callback : ClosureAtom
    {
        /// <summary>
        /// The environment is passed to the base so that apply can match the incoming arguments
        /// against it.
        /// </summary>
        public com_ms_win32_PFNTVCOMPARE_callback(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // mmpat matches args against the m8 pattern in the closure environment, and Evaluate
            // reads the m8 variable from the environment it returns.
            matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

            return Evaluate(matched, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            // The value bound to m8 is a list, and only its head is taken as the term to match.
            Sexp pattern = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            // A match yields a stream of frames, and the empty stream marks failure. On success
            // only the first frame is adjoined, so any later alternative matches are ignored.
            if ((result = MatchOuterPattern(pattern, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return ApplyMapping(env, globals);
            }
            else if ((result = MatchAny(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny hands back the frame it was given, so when this branch is taken the
                // rule yields an empty list instead of building a mapping.
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any term by returning the incoming frame unchanged. expr, env and globals are
        /// not read.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable ApplyMapping(Environment env, Globals globals)
        {
            // z113 is called with a one-element list holding z12155 for its effects.
            // forceAllSolutions drives every solution, the result is discarded, and this step runs
            // before the returned value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12155).cross(Compound.consFunc,
                Compound.nil),
                null,globals).forceAllSolutions();

            // The result is z1235 applied to a two-element list. The first element is m16 applied
            // to the m32 form of the m26 binding and the constant z11917. The second is m236
            // applied to the m32 forms of the three bindings made by BindTripleArguments. Each
            // argument list is assembled with cross, consFunc and a Compound.nil tail.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil),
                        null, globals).cross(Compound.consFunc,
                        ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).cross(Compound.consFunc, Compound.nil)),
                    (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil),
                            null, globals).cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc,
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil),
                                    null, globals).cross(Compound.consFunc, Compound.nil))),
                        null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable MatchOuterPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless the term has functor m232. On success
            // its cdr, which is the argument list, is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails with the empty stream, because the inner pattern needs
            // a first argument.
            if (exp != Compound.nil)
            {
                // The first argument must be the two-argument m30 term, and its bindings come back
                // as a stream of frames.
                Flowable matched = this.MatchInnerPattern(exp.car, cframe, env, globals);
                com_ms_win32_PFNTVCOMPARE_callback flatmapper = this;
                int label = 0;
                // state holds the remaining arguments, env and globals, so that call can resume
                // with label 0 for every frame the inner match produces. flatmap then joins the
                // streams returned for each frame.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matched.flatmap(new GenericInternalFunction(flatmapper, label, state));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three remaining arguments are required, so a list of four, for example,
            // yields the empty stream. The elements are bound in order to m2118, z12119 and m2120,
            // the names ApplyMapping looks up, and the returned frame serves as the successful
            // result.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first outer argument must have functor m30, and any other term fails with the
            // empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, and they are bound in order to m26 and z127.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// This is the continuation entry that flatmap uses: arg is a frame from MatchInnerPattern,
        /// and label 0 resumes with BindTripleArguments on the stored remaining arguments. Any
        /// other label leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = this.BindTripleArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
    } //class
} //namespace
