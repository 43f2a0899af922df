/*
 * Implements a closure that takes its argument expression, tests the first element against three
 * shapes in order, and builds a result by applying functions looked up in the environment. apply
 * binds the arguments to a pattern, and z133381 takes the head of that binding and tries the
 * matchers m33386, m33394 and m33396 in turn. Each matcher returns either a frame of new bindings
 * or KStream.theEmptyStream, and the first frame that is not empty is adjoined onto the
 * environment so the chosen branch can look up the matched parts. The first shape is matched in
 * two stages: m33384 binds the parts of a nested compound, and flatmap then re-enters this object
 * through call label 0 to bind the remaining two arguments. That branch finishes through
 * ifinternalfunction, which calls back into ifmethod with label 35 or 36.
 */
using System;
using System.Text;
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
    /// <summary>
    /// A ClosureAtom whose apply is the entry point; call and ifmethod are integer-labelled
    /// callbacks that the runtime's stream helpers invoke on this same object, so each label must
    /// stay in step with the place that creates it.
    /// </summary>
    public class com_ms_directX_Direct3dRMTexture_getDecalOrigin : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region " Constructors "

        /// <summary>
        /// The environment given here is kept by the base class and is the env that apply matches
        /// against.
        /// </summary>
        public com_ms_directX_Direct3dRMTexture_getDecalOrigin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        #endregion

        /// <summary>
        /// Matches the argument compound against the pattern held in m33076 within the closure's
        /// environment, then runs the shape tests on the environment the match produced; globals is
        /// passed through to every nested apply.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
            // The matched environment replaces the closure's own for the rest of the call, which
            // is what lets z133381 look up m33076 afterwards.
            matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
            return z133381(matched, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z133381(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to m33076 is tested by the matchers below.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp car
            = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled;
            // Every matcher starts from this empty frame and extends it with addBinding, so
            // bindings from one failed shape never leak into the next test.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            // Order matters: a later matcher runs only when every earlier one returned
            // theEmptyStream, so the first shape that matches wins.
            if ((evaled = m33386(car, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The matcher's result is a stream of frames; only its head is adjoined, so when
                // the two-stage match yields several frames, the first one decides the bindings
                // for m33088, z133089, z133093 and m33094.
                env = env.adjoin(evaled.getHead() as Frame);
                // Applies z133391 to the two-element list (value of m33088, result of m33392
                // called with no arguments), then flatmaps each result through ifinternalfunction,
                // which calls ifmethod with label 36 or 35 in this adjoined environment so those
                // bodies can see all four bindings.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33392).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(36, 35, this, env, globals));
            }
            else if ((evaled = m33394(car, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Second shape: the frame from z133393 binds z133093 and m33094 to the two
                // arguments.
                env = env.adjoin(evaled.getHead() as Frame);
                // The result is z133105 applied to a five-element list: FALSE, m33106 of
                // (z133107(), m33108()), the constant z133387, z133109 of two m33110 terms, and
                // m33080 of m7352. The two m33110 terms are identical except for the bound
                // variable handed to MUtils.theexecuting with the one-element compound of z133113:
                // z133093 in the first and m33094 in the second, so keep that pairing if either
                // term is edited.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, 
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z133387)
                .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352)
                .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((evaled = m33396(car, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Third shape: m33396 makes no test, so a head rejected by both shapes above lands
                // here and the call yields the empty compound.
                env = env.adjoin(evaled.getHead() as Frame);
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and returns the given frame unchanged, adding no bindings; the
        /// FALSE return in z133381 is reached only if that frame compares equal to theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m33396(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Checks that exp has the functor m33104; on a non-null result the checked expression is
        /// read as a Compound and its argument list (cdr) goes to z133393, otherwise no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m33394(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
                return z133393(exp.Convert<Sexp, Compound>().cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments: for (A B) it binds z133093 to A and m33094 to B and
        /// returns the extended frame; (A) or (A B C) gives theEmptyStream, so the shape fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z133393(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe
                = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp.car.Convert<Sexp, Flowable>()));
                exp = exp.cdr;
                cframe
                = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp.car.Convert<Sexp, Flowable>()));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// First shape: checks for the functor z133097 and passes its argument list to z133385; any
        /// other head gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m33386(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
                return z133385(exp.Convert<Sexp, Compound>().cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument with m33384, then continues with the remaining arguments for
        /// each frame that match produces. Example: for arguments (P C D), where P has functor
        /// m33092 and arguments (a b), m33384 binds m33088 to a and z133089 to b, and call label 0
        /// then runs m33382 on (C D), binding z133093 to C and m33094 to D.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z133385(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With no arguments at all there is nothing for m33384 to test, so the shape fails at
            // once.
            if (exp != Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
                // The state array order (rest of the arguments, environment, globals) must match
                // the casts in call case 0; if m33384 returns theEmptyStream, flatmap has no
                // frames to continue with.
                return ((res = m33384(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached only through call label 0. It binds the same two names as z133393, but it
        /// extends the frame already holding m33088 and z133089, and it fails unless exactly two
        /// arguments remain after the nested compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m33382(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe
                = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp.car.Convert<Sexp, Flowable>()));
                exp = exp.cdr;
                cframe
                = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp.car.Convert<Sexp, Flowable>()));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the first argument of the first shape has the functor m33092 and hands its
        /// argument list to z133383.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m33384(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
                return z133383(exp.Convert<Sexp, Compound>().cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds exactly two arguments of the nested compound, the first to m33088 and the second
        /// to z133089; any other count gives theEmptyStream, which flatmap turns into no
        /// continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z133383(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe
                = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, exp.car.Convert<Sexp, Flowable>()));
                exp = exp.cdr;
                cframe
                = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, exp.car.Convert<Sexp, Flowable>()));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for the GenericInternalFunction created in z133385: arg is a frame produced
        /// by m33384, and state holds the unmatched arguments, the environment and globals in that
        /// order; labels other than 0 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                case 0:
                    ret = m33382((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Bodies selected through ifinternalfunction in the first branch of z133381; env is the
        /// environment with the four bindings adjoined, and labels other than 35 and 36 return
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                case 35:
                    // Applies m33098 to two arguments: z133099 of (m33100 on the value of m33088,
                    // the constant z133387), and z133101 of two parallel terms. Each term is
                    // m33388 of z133389 applied to (m33080 of z116211, m33390 of (m33100 on a
                    // bound variable, z133101 of m5032)); the variable is z133093 in the first
                    // term and m33094 in the second.
                    ret = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
                     (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z133387).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(Compound.consFunc, Compound.nil),
                          null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
                          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                           env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(Compound.consFunc, Compound.nil),
                            null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 36:
                    // Same outer shape as label 35 with two differences: z133099 takes m33080 of
                    // z126659 in place of m33100 on m33088, and in both inner terms the bound
                    // variable goes to z133389 through m33100 alone, with no m33390 or m5032
                    // wrapper.
                    ret = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126659).cross(Compound.consFunc, Compound.nil),
                     null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z133387).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(Compound.consFunc, Compound.nil),
                          null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                           env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(Compound.consFunc, Compound.nil),
                            null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
            }
            return ret;
        }
    }
}
