/*
 * Dispatches on the first element of a call's arguments. apply binds the argument list to the
 * pattern m60892 with MUtils.mmpat over the closure's stored environment, then m62558 tries two
 * matchers in order. Both matchers return the frame they receive without looking at the
 * expression. The first branch applies m60896 to a one-element list holding m62560, the second
 * yields Compound.nil, and Globals.FALSE is returned when neither is chosen.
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
    /// A closure over the environment passed to the constructor, which apply uses as the base for
    /// binding call arguments.
    /// </summary>
    public class com_ms_directX_IDirectSound : parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_directX_IDirectSound(Environment env)
            : base(env) { }
        public override Flowable apply(parser.sexpressions.compounds.Compound args, Flowable exp, evaluator.Globals globals)
        {
            Environment env;
            // The environment returned by mmpat is the only one m62558 reads from.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
            return m62558(env, globals);
        }
        public Flowable m62558(Environment env, Globals globals)
        {
            // Only the head of the value bound to m60892 is handed to the matchers.
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable o;
            Frame cframe = evaluator.environments.PairFrame.nil;
            // A reference comparison against the sentinel decides the branch; z162559 starts from
            // PairFrame.nil and puts no condition on expr.
            if ((object)(o = z162559(expr, evaluator.environments.PairFrame.nil, env, globals)) != (object)evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)o.getHead());
                // Calls m60896 with the one-element list formed by consing the constant m62560
                // onto Compound.nil; nothing in this body looks up a name from the adjoined frame.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m62560).cross((InternalFunction)parser.sexpressions.compounds.Compound.consFunc, (Flowable)parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if ((object)(o = z162561(expr, evaluator.environments.PairFrame.nil, env, globals)) != (object)evaluator.streams.KStream.theEmptyStream)
            {
                // Reached only if the first matcher's result is the sentinel object; this branch
                // then returns Compound.nil.
                env = env.adjoin((Frame)(object)o.getHead());
                return parser.sexpressions.compounds.Compound.nil;
            }
            else
                return evaluator.Globals.FALSE;
        }
        /// <summary>
        /// A matcher with no condition: it returns cframe as given, ignoring expr, env and globals.
        /// </summary>
        public Flowable z162561(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Same as z162561: it returns cframe unchanged and inspects nothing.
        /// </summary>
        public Flowable z162559(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
