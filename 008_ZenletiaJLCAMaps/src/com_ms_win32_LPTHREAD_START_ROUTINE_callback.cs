/*
 * Turns an argument of the form head(inner(x, y), z) into a new expression built from x and z. The
 * argument is matched in three layers. z113685 checks the outer head, z113683 and m13682 check the
 * inner term and bind x to z112773 and y to m12774, and z113681 binds z to z112885. m13684 chains
 * these layers lazily through flatmap and the call dispatcher. m13686 then reads those bindings
 * from the extended environment to build the result. An expression that fails any check yields the
 * empty stream and falls through to the other branches of m13680.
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
    public class com_ms_win32_LPTHREAD_START_ROUTINE_callback : ClosureAtom
    {
        public com_ms_win32_LPTHREAD_START_ROUTINE_callback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return m13680(matchEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13680(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // This branch is taken only when every layer of the match succeeds; any failed check
            // returns KStream.theEmptyStream, which the reference comparison catches.
            if ((object)(result = z113685(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // m13686 looks up z112773 and z112885, and those names exist only in the matched
                // frame, so the environment must be extended before the call.
                env = env.adjoin((Frame) result.getHead());
                return m13686(env, globals);
            }
            else if ((object)(result = z113687(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable z113687(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13686(Environment env, Globals globals)
        {
            // As in the plain routine map, z112761 is applied to z113673's value and fully forced
            // for its effects before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113673).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is m12792 applied to two items. The first is z112763 applied to z112779
            // of the z112773 value plus the constant xxxxx.z11917. The second is z112793 applied
            // to z112779 of the z112885 value.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z113685(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the head does not match z112789;
            // otherwise the part after the head is passed on as the argument list.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return m13684(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13684(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp != (object) Compound.nil)
            {
                var arg0 = this;
                var arg1 = 0;
                var arg2 = new object[] {exp.cdr, env, globals};
                // The first argument is matched by z113683. Each frame it yields is passed to call
                // with label 0, which receives the remaining arguments, env and globals from the
                // state array and continues with z113681. An empty argument list fails at once.
                return z113683(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(arg0,arg1,arg2));
            }
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z113681(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument must remain after the inner term. A list of two or more, or an
            // empty one, fails, so head(inner(a, b), c) binds z112885 to c, while head(inner(a,
            // b)) produces no frame.
            if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885, (Flowable) exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable z113683(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return m13682(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13682(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are needed: for inner(a, b), a is bound to z112773 and b to
            // m12774. Any other count gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 0 is the only case handled; state holds the remaining arguments, environment and
        /// globals in that order, and arg is the frame from the previous match step. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 0:{
                    ret = z113681((Compound) state[0], (Frame) arg,(Environment) state[1],(Globals) state[2]);
                    break;
                }
            }
            return ret;
        }
    }
}
