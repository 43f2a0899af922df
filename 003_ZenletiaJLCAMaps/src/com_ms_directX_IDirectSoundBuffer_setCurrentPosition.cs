/*
 * Implements a closure that rewrites one expression by pattern matching. apply matches its
 * arguments against the pattern xxxx.m60892, and m63448 takes the head bound to that name and
 * tests it against three shapes in order. Each tester returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure. The first shape is a z160911 form whose first argument is an
 * m60908 form of exactly two parts, followed by exactly one more argument; the second is an m60920
 * form with exactly one argument; the third accepts anything. On a match, the result is built by
 * looking up functions by name in the adjoined environment and applying them to argument lists.
 * The z160911 matcher continues through flatmap, which comes back into this object via call with
 * label 0.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// The environment given to the constructor is the one apply matches against and m63448 reads
    /// through.
    /// </summary>
    public class com_ms_directX_IDirectSoundBuffer_setCurrentPosition : ClosureAtom
    {
        public com_ms_directX_IDirectSoundBuffer_setCurrentPosition(Environment env)
            : base(env) { }

        /// <summary>
        /// The exp parameter is not used; only args is matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            // mmpat binds the incoming argument list under the pattern name m60892, and the
            // resulting environment is the only input m63448 reads.
            bound = 
            MUtils.mmpat(
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, 
            args, 
            env);
            return m63448(bound, globals);
        }

        /// <summary>
        /// The branches are tried in order, so the two specific shapes must stay ahead of the
        /// catch-all at the end, or it would take every input.
        /// </summary>
        public Flowable m63448(Environment env, Globals globals)
        {
            // The bound value is a list, and only its first element is inspected.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable frameLE = null;
            // Every matcher starts from an empty frame, so bindings from a failed earlier branch
            // never reach a later one.
            Frame cframe = PairFrame.nil;
            if ((frameLE = z163453(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame makes m60904 and z160957 visible to the lookups that
                // build the result.
                env = env.adjoin((Frame)frameLE.getHead());
                // Result is m60914 applied to (z160915(m60916(m60904), m39582),
                // z160917(m60912(m60896(m13128), m60916(z160957)))). Each argument list is chained
                // with cross and Compound.consFunc and ends in Compound.nil. The z160905 binding
                // made by the matcher is not read here.
                return 
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction)Compound.consFunc, (Flowable)
                                    Compound.nil),
                                (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39582
                                ).cross((InternalFunction)Compound.consFunc, (Flowable)
                                    Compound.nil)),
                            (Flowable)null, globals)
                        .cross((InternalFunction)Compound.consFunc, 
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(
                                        (
                                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128
                                        ).cross((InternalFunction)Compound.consFunc, (Flowable)
                                            Compound.nil),
                                        (Flowable)null, globals)
                                    .cross((InternalFunction)Compound.consFunc, 
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross((InternalFunction)Compound.consFunc, (Flowable)
                                                Compound.nil),
                                            (Flowable)null, globals)
                                        .cross((InternalFunction)Compound.consFunc, (Flowable)
                                            Compound.nil)),
                                    (Flowable)null, globals)
                                .cross((InternalFunction)Compound.consFunc, (Flowable)
                                    Compound.nil),
                                (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)
                                Compound.nil)),
                        (Flowable)null, globals);
            }
            // Second shape: an m60920 form with exactly one argument, which m63454 binds to
            // z160957.
            if ((frameLE = z163455(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frameLE.getHead());
                // Result is z160921 applied to five arguments: Globals.TRUE, m60922(z160923()),
                // m39582, m60924(z160943(m60944(), z160945(MUtils.theexecuting((m60946),
                // z160957)), m60896(m13128))) and m60896(m7352). Calls with no arguments pass
                // Compound.nil as their list.
                return 
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(
                        (
                        Globals.TRUE).cross((InternalFunction)Compound.consFunc, 
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(
                                    Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)
                                        Compound.nil),
                                (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39582
                                ).cross((InternalFunction)Compound.consFunc, 
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(
                                                Compound.nil, (Flowable)null, globals)
                                            .cross((InternalFunction)Compound.consFunc, 
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(
                                                    MUtils.theexecuting(
                                                        new Compound(
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946
                                                        , 
                                                        Compound.nil), 
                                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957))
                                                    .cross((InternalFunction)Compound.consFunc, (Flowable)
                                                        Compound.nil),
                                                    (Flowable)null, globals)
                                                .cross((InternalFunction)Compound.consFunc, 
                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(
                                                        (
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128
                                                        ).cross((InternalFunction)Compound.consFunc, (Flowable)
                                                            Compound.nil),
                                                        (Flowable)null, globals)
                                                    .cross((InternalFunction)Compound.consFunc, (Flowable)
                                                        Compound.nil))),
                                            (Flowable)null, globals)
                                        .cross((InternalFunction)Compound.consFunc, (Flowable)
                                            Compound.nil),
                                        (Flowable)null, globals)
                                    .cross((InternalFunction)Compound.consFunc, 
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(
                                            (
                                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352
                                            ).cross((InternalFunction)Compound.consFunc, (Flowable)
                                                Compound.nil),
                                            (Flowable)null, globals)
                                        .cross((InternalFunction)Compound.consFunc, (Flowable)
                                            Compound.nil))))),
                        (Flowable)null, globals);
            }
            // Catch-all branch: m63456 checks nothing and hands back the frame it was given, so
            // this returns the empty list once both shapes above have failed.
            if ((frameLE = m63456(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frameLE.getHead());
                return Compound.nil;
            }
            // Reached only when the catch-all match also yields the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Matches any expression and adds no bindings, returning cframe unchanged.
        /// </summary>
        public Flowable m63456(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp has the functor m60920. On a match,
        /// only the arguments after the functor go on to m63454.
        /// </summary>
        public Flowable z163455(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
            
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null) return m63454(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument. For (x) it binds z160957 to x. For nil or for (x y) it
        /// returns the empty stream.
        /// </summary>
        public Flowable m63454(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                
                        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957
                            , (Flowable)exp.car));
                    return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry for the first shape: the functor must be z160911, and its arguments go to m63452.
        /// </summary>
        public Flowable z163453(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
            
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null) return m63452(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument. The first must match the m60908 form, and the rest are
        /// handed to the continuation.
        /// </summary>
        public Flowable m63452(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                
                        // z163451 yields either a single frame or the empty stream.
                        Flowable frameLE = z163451(exp.car, cframe, env, globals);
                    // flatmap runs the continuation on each frame z163451 yields. The state array
                    // carries the remaining arguments, env and globals into call, whose case 0
                    // reads them back in this order; the empty stream yields no frames, so the
                    // whole match fails.
                    return frameLE.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for the first shape, reached through call. It requires exactly one argument
        /// left after the m60908 form and binds it to z160957 in the frame built so far.
        /// </summary>
        public Flowable z163449(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                
                        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957
                            , (Flowable)exp.car));
                    return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the first argument of the z160911 form has the functor m60908 and passes its
        /// arguments to m63450.
        /// </summary>
        public Flowable z163451(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
            
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null) return m63450(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two parts of the m60908 form: the first to m60904 and the second to z160905.
        /// </summary>
        public Flowable m63450(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two parts are required; (a b) matches, while (a) or (a b c) returns the
            // empty stream.
            if (exp.Length() == 2)
            {
                
                        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904
                            , (Flowable)exp.car));
                    exp = exp.cdr;
                        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905
                            , (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatch point for continuations created with GenericInternalFunction: label is the
        /// number given there, state is its object array, and arg is the frame produced so far.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retVar = null;
            switch (label)
            {
                // Label 0 resumes the first shape after its m60908 part has matched. Any other
                // label returns null.
                case 0:
                    retVar = z163449((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return retVar;
        }

    }
}
