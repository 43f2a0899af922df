/*
 * Matches the argument list of a call against a fixed pattern, takes the head of the bound value
 * as the subject, and rewrites it by trying three shapes in order: AttrSet, AttrGet, then
 * KeySetNoUserprefixname. Each matcher threads a Frame of bindings and returns either that frame
 * or KStream.theEmptyStream for no match. Only the first branch whose matcher does not return the
 * empty stream runs: its frame is adjoined to the environment, and the result is built by applying
 * functions looked up in that environment to nested argument lists.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// As a ClosureAtom it keeps the environment it was created in, and apply matches incoming
    /// arguments against that environment.
    /// </summary>
    public class com_ms_directX_DirectSound_initialize : ClosureAtom {
        public com_ms_directX_DirectSound_initialize(Environment env)
            : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment bound = null;
            // mmpat binds the call's arguments to the pattern variable z138399 in a child of the
            // closure environment. dispatch reads that same variable back, so both must use one
            // key.
            bound = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, this.env);
            return this.dispatch(bound, globals);
        }
        public Flowable dispatch(Environment env, Globals globals) {
            // Only the head of the bound value is inspected, so any further elements of the
            // argument list play no part in the dispatch.
            Sexp subject = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
            Flowable match = null;
            // Each matcher starts from the empty frame and adds its own bindings, so bindings from
            // a failed branch never reach a later one.
            Frame frame = PairFrame.nil;
            // AttrSet is tried before AttrGet. Only getHead() of the match is used, so if AttrSet
            // yields several frames, the later ones are dropped.
            if ((match = AttrSet(subject, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());
                // Calls z138419 with a two-element list. The first element is m38420 applied to
                // (z138421 of the value bound to z138411, constant m25988). The second is z138423
                // applied to m38462 applied to z138421 of the value bound to m38530. Each cross
                // with Compound.consFunc puts a value in front of the list that follows it.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m25988).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((match = AttrGet(subject, frame, env, globals)) != KStream.theEmptyStream) {
                // The frame binds m38530 to the single argument accepted by AttrGetArgs.
                env = env.adjoin((Frame)match.getHead());
                // Calls z138427 with five elements: FALSE, m38428 of (z138429(), m38430()),
                // constant m25988, z138431 of one nested call, and z138403 of m7352. The nested
                // call is z138477 of (m38478(), z138479 of theexecuting(m38480, value of m38530),
                // z138403 of z113101). Zero-argument calls pass Compound.nil.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m25988).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z113101).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((match = KeySetNoUserprefixname(subject, frame, env, globals)) != KStream.theEmptyStream) {
                // The fallback branch adds no bindings and returns the empty list instead of
                // FALSE.
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Hands back the incoming frame unchanged without looking at the expression, so it accepts
        /// any subject.
        /// </summary>
        public Flowable KeySetNoUserprefixname(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Matches only when the functor is m38426; the argument list after the functor goes to
        /// AttrGetArgs.
        /// </summary>
        public Flowable AttrGet(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
                return this.AttrGetArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument: (a) matches and binds m38530 to a, while () or (a b)
        /// return the empty stream.
        /// </summary>
        public Flowable AttrGetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches only when the functor is m38418, then checks its arguments in two steps through
        /// AttrSetArgs.
        /// </summary>
        public Flowable AttrSet(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
                return this.AttrSetArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as a nested term, then checks the remaining arguments once
        /// for every frame that match produces.
        /// </summary>
        public Flowable AttrSetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // exp.car is passed as a Sexp, so this picks the overload that checks for functor
                // z138415, not the Compound overload.
                Flowable matches = this.KeySetNamePrefixuser(exp.car, cframe, env, globals);
                com_ms_directX_DirectSound_initialize fun = this;
                // flatmap feeds each frame to call with label 0. The state array must stay in the
                // order (rest of the arguments, env, globals), because call casts its elements by
                // position.
                return matches.flatmap(new GenericInternalFunction(fun, 0, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Used as the continuation for AttrSet. It accepts exactly one remaining argument and
        /// binds it to m38530, so an AttrSet term needs two arguments in total.
        /// </summary>
        public Flowable KeySetNamePrefixuser(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the first AttrSet argument has functor z138415 before its arguments are
        /// bound.
        /// </summary>
        public Flowable KeySetNamePrefixuser(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
                return this.KeySetNamePrefixuserArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// For the term z138415(x, y), x is bound to z138411 and y to m38412. Any other argument
        /// count gives the empty stream.
        /// </summary>
        public Flowable KeySetNamePrefixuserArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 0 is the only continuation this class registers. Its arg is the frame produced by
        /// the nested z138415 match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:
                    // Resumes AttrSet matching on the remaining arguments, starting from the frame
                    // that the first argument produced.
                    return this.KeySetNamePrefixuser((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            }
            // Any label other than 0 falls through and returns null.
            return result;
        }
    }
}
