/*
 * Implements a callable closure that matches its argument list against a stored pattern and
 * rewrites the bound value into a call to one of two functions looked up in the environment. apply
 * binds the pattern variable, and m60980 then tries three matchers on that value in a fixed order.
 * Each matcher returns either a Frame of new bindings or KStream.theEmptyStream to signal failure.
 * The first matcher that succeeds has its frame adjoined to the environment, so later lookups can
 * see the matched parts, and that branch builds the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectDrawPalette_InternalGetObject : ClosureAtom
    {

        public com_ms_directX_IDirectDrawPalette_InternalGetObject(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment environment = null;
            // mmpat matches the incoming args against the pattern stored under m60892 and returns
            // an environment holding that binding, which m60980 reads first.
            environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
            return m60980(environment, globals);
        }

        public Flowable m60980(Environment env, Globals globals)
        {
            // Only the head of the bound value is inspected, so any further elements after it are
            // ignored.
            Sexp args = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892)).getHead();

            Flowable flowable = null;

            Frame frame = PairFrame.nil;

            // The order matters: the two specific shapes are tested before z160987, which accepts
            // any expression and returns the frame it was given.
            if ((flowable = m60984(args, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // Each cross(Compound.consFunc, tail) pairs an item with its tail, ending in
                // Compound.nil. Reading inward, m60916 gets the value bound to m60904, z160915
                // gets that result followed by z126001, and m60914 gets that result followed by
                // the result of calling z160917 with no arguments.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126001.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((flowable = m60986(args, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // Builds a five-item argument list for z160921: Globals.FALSE, then m60922 applied
                // to the result of z160923, then z126001, then the result of m60924, and last
                // m60896 applied to m4976.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126001.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((flowable = z160987(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                return Compound.nil;
            }

            // Reached only when every matcher, including the z160987 fallback, returns the empty
            // stream.
            return Globals.FALSE;
        }

        public Flowable z160987(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m60986(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns the expression when its functor is m60920 and null
            // otherwise. The non-null result is treated as a Compound whose cdr holds the
            // arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
            {

                return z160985(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable z160985(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only when m60920 has no arguments. For example, (m60920) succeeds, but
            // (m60920 x) fails.
            if (exp == Compound.nil)
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable m60984(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
            {

                return z160983(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable z160983(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument. That argument is then matched as a nested term with
            // functor m60908.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {

                return m60982(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable m60982(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
            {
                return z160981(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable z160981(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (m60908 a b), m60904 is bound to a and z160905
            // to b, and the frame is returned with both bindings added.
            if ((exp.Length() == 2))
            {

                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }

            return KStream.theEmptyStream;
        }

    }
}
