/*
 * Dispatches on the shape of one argument expression. apply binds the call's arguments through
 * MUtils.mmpat and passes the resulting environment to m62546. m62546 tries three matchers, in a
 * fixed order, on the first element and evaluates the body of the first one that succeeds. Each
 * matcher takes an expression and a starting frame and returns either a frame of bindings or the
 * KStream.theEmptyStream sentinel on failure; the nested matchers check a functor with WfeHelper,
 * then the argument count, then bind the arguments. A successful frame is adjoined to the
 * environment so the chosen body can look up the bound names, and Globals.FALSE is returned when
 * no branch is chosen.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using parser = Zenletia.Kablok.Runtime.parser;
    using evaluator = Zenletia.Kablok.Runtime.evaluator;
    using matcher = Zenletia.Kablok.Runtime.matcher;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

    /// <summary>
    /// A closure over the environment given to the constructor; apply uses that stored environment
    /// (this.env) as the base into which call arguments are bound.
    /// </summary>
    public class com_ms_directX_IDirectPlayLobby_stopEnumServiceProviders : parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_directX_IDirectPlayLobby_stopEnumServiceProviders(Environment env)
            : base(env) { }
        public override Flowable apply(parser.sexpressions.compounds.Compound args, Flowable exp, evaluator.Globals globals)
        {
            Environment env = null;
            // Binds the incoming argument list to the pattern m60892 on top of the closure's own
            // environment; every lookup in m62546 reads from the environment returned here.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
            return this.m62546(env, globals);
        }
        public Flowable m62546(Environment env, Globals globals)
        {
            // Only the head of the value bound to m60892 is examined, so the matchers below see
            // the first element and nothing after it.
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable o;
            // This is the starting frame for the first two matchers; the third receives
            // PairFrame.nil directly.
            Frame cframe = evaluator.environments.PairFrame.nil;
            // Branches are tried in order, and the first whose result is not the
            // KStream.theEmptyStream object wins; the comparison is by reference, so only that
            // exact sentinel counts as failure. This branch matches an expression shaped (z160911
            // (m60908 a b)).
            if ((object)(o = m62550(expr, cframe, env, globals)) != (object)evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the matcher's result is cast to a frame and adjoined, so the body
                // below can look up the value bound to m60904.
                env = env.adjoin((Frame)(object)o.getHead());
                // Reading the nesting from the inside out, with cross and consFunc building list
                // cells ending in Compound.nil: m60916 is applied to the one-element list holding
                // m60904's value, z160915 is applied to the list of that result and m38060, and
                // z160917 is called with an empty list. Then m60914 receives the two-element list
                // of the z160915 result and the z160917 result.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38060).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply((Compound)parser.sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if ((object)(o = m62552(expr, cframe, env, globals)) != (object)evaluator.streams.KStream.theEmptyStream)
            {
                // The second branch is reached only when the first matcher fails, and it matches a
                // bare (m60920) with no arguments, so its frame holds no bindings of its own.
                env = env.adjoin((Frame)(object)o.getHead());
                // Calls z160921 with a five-element list: Globals.FALSE; m60922 applied to the
                // one-element list holding z160923's no-argument result; the constant m38060; the
                // no-argument result of m60924; and m60896 applied to the one-element list
                // (m7352).
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp)evaluator.Globals.FALSE).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound)parser.sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38060).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply((Compound)parser.sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else if ((object)(o = this.z162553(expr, evaluator.environments.PairFrame.nil, env, globals)) != (object)evaluator.streams.KStream.theEmptyStream)
            {
                // z162553 returns the frame it is given and inspects nothing, so this third branch
                // puts no shape on expr; reaching it yields Compound.nil.
                env = env.adjoin((Frame)(object)o.getHead());
                return parser.sexpressions.compounds.Compound.nil;
            }
            else
                return evaluator.Globals.FALSE;
        }
        /// <summary>
        /// A matcher with no condition: it returns cframe as given, whatever expr, env and globals
        /// are.
        /// </summary>
        public Flowable z162553(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m62552(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp does not carry functor m60920;
            // otherwise its result is used as a Compound whose cdr is the argument list that
            // z162551 checks.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
                return (this.z162551(((Compound)(object)exp).cdr, cframe, env, globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable z162551(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for an empty argument list: (m60920) matches, while (m60920 x) returns
            // the empty stream.
            if ((object)exp == (object)parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable m62550(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check, against z160911; on success the arguments go to z162549.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
                return (this.z162549(((Compound)(object)exp).cdr, cframe, env, globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable z162549(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument, meaning exp is non-nil and its cdr is nil. For
            // (z160911 x) the single x goes to m62548; (z160911) and (z160911 x y) both fail.
            if ((object)exp != (object)parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)parser.sexpressions.compounds.Compound.nil)
                return m62548((Sexp)exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable m62548(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument must itself carry functor m60908; its own arguments are then
            // bound by z162547.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
                return (this.z162547(((Compound)(object)exp).cdr, cframe, env, globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable z162547(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (m60908 a b) the cdr (a b) has length 2, so a is
            // bound to m60904 and b to z160905; (m60908 a) has length 1 and fails.
            if (exp.Length() == 2)
            {
                // addBinding returns the frame to use next, so the result is reassigned before the
                // second binding is added to it.
                cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable)exp.car));
                exp = exp.cdr;
                // exp has already been advanced past the first element, so exp.car here is the
                // second argument.
                cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
    }
}
