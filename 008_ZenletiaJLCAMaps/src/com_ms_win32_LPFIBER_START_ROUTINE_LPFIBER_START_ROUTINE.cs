/*
 * Matches one argument expression against two clauses in turn and returns either an evaluated call
 * tree or a fixed value. apply binds the incoming arguments to xxxx.m12756, and the dispatcher
 * matches the head of that binding. The first clause accepts only a compound with functor
 * xxxx.z112789 and exactly one argument, binds that argument as xxxx.m12774, adjoins the frame and
 * evaluates the body. The second clause takes whatever the first rejects and yields Compound.nil.
 * Matchers report failure with KStream.theEmptyStream and success with a frame.
 */
namespace Zenletia.JLCA.Maps
{
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;

    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;


    using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;

    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

    public class com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE : ClosureAtom
    {
        public com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE(Environment env) : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_temp = null;
            // mmpat returns a new environment in which xxxx.m12756 names args; the dispatcher
            // reads it back with lookupVariable and getHead.
            env_temp = MUtils.mmpat(xxxx.m12756, args, env);
            return _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_m13504_1(env_temp, globals);
        }

        public Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_m13504_1(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable _kablok_result = null;
            // Each clause starts from its own PairFrame.nil, so a frame built by the first clause
            // never reaches the second.
            Frame base_cframe118 = PairFrame.nil;
            if ((_kablok_result = _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_m13506_2(expr, base_cframe118, env, globals)) != KStream.theEmptyStream)
            {
                // The head of a successful match result is the frame; adjoining it makes the
                // pattern variables visible to the body's lookups.
                env = env.adjoin((Frame)_kablok_result.getHead());
                return _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_z113507_3(env, globals);
            }
            else
                if ((_kablok_result = _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_z113509_4(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_kablok_result.getHead());
                return Compound.nil;
            }
            // Reached only when both matchers return the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all clause: it checks nothing and returns the frame it is given, adding no
        /// bindings.
        /// </summary>
        public Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_z113509_4(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_z113507_3(Environment env, Globals globals)
        {
            // Applies z112761 to a one-element list holding the value of z113485 and forces every
            // solution for its effect; the result is dropped.
            env.lookupVariable(xxxx.z112761).apply((env.lookupVariable(xxxx.z113485).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            // Call tree, with f(a, b) for apply on a list built by cross(Compound.consFunc, tail)
            // ending in Compound.nil: z112791(m12792(z112763(m12764(z112765()), m13508),
            // z112793(z112763(z112791(m12792(z112763(m12764(z112765()), m13486), z112793())),
            // z11917)))), where m13508, m13486 and z11917 are xxxxx constants.
            return env.lookupVariable(xxxx.z112791).apply(env.lookupVariable(xxxx.m12792).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (xxxxx.m13508).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z112793).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112791).apply(env.lookupVariable(xxxx.m12792).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (xxxxx.m13486).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (xxxxx.z11917).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr, the
        /// argument list, goes to the arity check.
        /// </summary>
        public Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_m13506_2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112789)) != null)
            {
                Compound _compound = (Compound)exp;
                return _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_z113505_18(_compound.cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_LPFIBER_START_ROUTINE_z113505_18(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (x) this binds xxxx.m12774 to x; () or (x y) returns the empty stream.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable)exp.car));

                return cframe;
            }

            return KStream.theEmptyStream;
        }

    }
}
