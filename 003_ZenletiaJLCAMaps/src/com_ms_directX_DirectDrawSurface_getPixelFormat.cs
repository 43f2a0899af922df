/*
 * Produces a result for one argument expression by trying three pattern rules in a fixed order, as
 * a ClosureAtom of the Kablok runtime. apply binds the incoming args under xxxx.m33076, and m37098
 * takes the head of that binding and runs each rule's matcher in turn. The first matcher that
 * yields something other than KStream.theEmptyStream has its frame adjoined to the environment,
 * and that rule's result is built from functions looked up there. Matchers report failure with
 * theEmptyStream and success with an extended Frame. Rule one continues through flatmap, which
 * re-enters the class through call with label 0 and a saved state array.
 */
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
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
    public class com_ms_directX_DirectDrawSurface_getPixelFormat : ClosureAtom
    {
        /// <summary>
        /// The environment passed here is held by ClosureAtom and is the env that apply matches
        /// against.
        /// </summary>
        public com_ms_directX_DirectDrawSurface_getPixelFormat(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment localenv = null;
            // mmpat matches args against the pattern named xxxx.m33076, producing the environment
            // in which m37098 looks that name up.
            localenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
            return m37098(localenv, globals);
        }

        /// <summary>
        /// Because the rules are tried strictly in order, an expression that fits several of them
        /// is handled only by the first. Each rule starts from an empty PairFrame, and only the
        /// first frame of a successful stream (getHead) is used.
        /// </summary>
        public Flowable m37098(Environment env, Globals globals)
        {
            // getHead takes the first element of what mmpat bound, and only that element is
            // matched by the rules below.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Frame frame = PairFrame.nil;
            Flowable st = null;

            // Rule one needs functor z133097, then a first argument with functor m33092 and
            // exactly two arguments a and b, then exactly one more argument c. The matcher binds a
            // to m33088, b to z133089 and c to z133227.
            if ((st = z137103(expr, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame lets the lookups of m33088 and z133227 below see the
                // values taken from the expression.
                env = env.adjoin((Frame)st.getHead());
                // Calls m33098 with two arguments. The first is z133099 applied to the m33100
                // result of the m33088 value and to the constant xxxxx.m37104. The second is
                // z133101 of m33388 of the m33100 result of the z133227 value. Each
                // cross(Compound.consFunc, ...) chain builds an argument list ending in
                // Compound.nil.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37104).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                // Rule two needs functor m33104 with exactly one argument, which is bound to
                // z133227.
                if ((st = m37106(expr, frame, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)st.getHead());
                    // Calls z133105 with four arguments: Globals.FALSE; m33106 of the results of
                    // the zero-argument calls z133107 and m33108; the constant xxxxx.m37104; and
                    // z133109 of two values. The first of those two is m33110 over z133395's
                    // result, m33112 of theexecuting given the one-element list (z133113) and the
                    // z133227 value, and m33080 of xxxxx.m25238. The second is m33080 of
                    // xxxxx.m7352.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37104).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m25238).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
                }
                else
                {
                    // z137107 returns the frame it is given without inspecting expr. This third
                    // rule therefore succeeds whenever PairFrame.nil differs from theEmptyStream,
                    // and it then yields Compound.nil.
                    if ((st = z137107(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)st.getHead());
                        return Compound.nil;
                    }
                }
            }
            // Reached only when none of the three matchers succeeded.
            return Globals.FALSE;
        }

        /// <summary>
        /// Fallback matcher that performs no check and adds no bindings.
        /// </summary>
        public Flowable z137107(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Matcher for rule two. It returns theEmptyStream unless the functor is xxxx.m33104, and
        /// otherwise hands the argument list to z137105.
        /// </summary>
        public Flowable m37106(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
                return z137105(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument: for (x) it returns cframe extended with z133227 bound to
        /// x, while () or (x y) give theEmptyStream.
        /// </summary>
        public Flowable z137105(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            { // success
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry matcher for rule one; it gates on functor xxxx.z133097 before passing the argument
        /// list to m37102.
        /// </summary>
        public Flowable z137103(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
                return m37102(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with z137101, then flatmaps over each frame that match
        /// yields, continuing with the remaining arguments through call label 0.
        /// </summary>
        public Flowable m37102(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable flowable = z137101(exp.car, cframe, env, globals);
                com_ms_directX_DirectDrawSurface_getPixelFormat __self__ = this;
                // The continuation receives only a frame, so the rest list, env and globals travel
                // in __state; slots 0, 1 and 2 must match the casts in call case 0.
                object[] __state = new object[3]; __state[0] = exp.cdr; __state[1] = env; __state[2] = globals;
                return flowable.flatmap(new GenericInternalFunction(__self__, 0, __state));
            }
            else
            {
                // An argument list with nothing in it cannot match rule one.
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation of rule one: the arguments after the first must be exactly one item, which
        /// is bound to z133227 in the frame produced by the first argument's match.
        /// </summary>
        public Flowable z137099(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            { // success
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the first argument of rule one to have functor xxxx.m33092.
        /// </summary>
        public Flowable z137101(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
                return m37100(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a two-element list passes: for (a b), a is bound to m33088 and b to z133089, and
        /// any other length gives theEmptyStream.
        /// </summary>
        public Flowable m37100(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher used by flatmap in m37102. Label 0 resumes rule one with the
        /// frame in arg and the saved state, and any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flowable = null;

            int __tag = label;
            switch (__tag)
            {
                
                case 0:
                    flowable = z137099((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                default:
                    break;
            }
            return flowable;
        }
    }
}
