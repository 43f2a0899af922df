/*
 * Matches the first argument given to this closure and, on a match, evaluates a fixed chain of
 * calls to functions found in the environment. apply binds the argument list, and m21990 tries two
 * clauses in order. The first clause, z121995, needs an m18188 term with exactly two arguments.
 * The first argument must be an m18176 term with two arguments, bound to m18172 and z118173, and
 * the second is bound to z121549. Matching the first argument returns a stream of frames, and
 * flatmap passes each frame through call with label 0 to z121991, which completes the bindings.
 * The second clause, m21998, sets no conditions and yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_Ole32_CreateBindCtx : ClosureAtom
    {
        #region Constructor with parameter: env

        public com_ms_win32_Ole32_CreateBindCtx(Environment env) : base(env)
        {
        }

        #endregion

        #region apply method

        /// <summary>
        /// mmpat binds the argument list to z118155 in an environment derived from this.env, and
        /// m21990 then picks the clause.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m21990(env, globals);
        }

        #endregion

        #region method m21990

        public Flowable m21990(Environment env, Globals globals)
        {
            // Only the head of the bound argument list is matched; further arguments are ignored.
            Sexp z118156 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // A matcher signals failure with KStream.theEmptyStream; otherwise the head of its
            // result is the frame whose bindings m21996 looks up by name.
            if ((flow = z121995(z118156, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flow.getHead());
                return m21996(env, globals);
            }
            else if ((flow = m21998(z118156, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback clause always results in Compound.nil, whatever the argument.
                env = env.adjoin((Frame)flow.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        #endregion

        #region method m21998

        /// <summary>
        /// Returns the frame it receives unchanged, which makes this a clause with no conditions.
        /// </summary>
        public Flowable m21998(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        #endregion

        #region method m21996

        public Flowable m21996(Environment env, Globals globals)
        {
            // These two calls are forced with forceAllSolutions for their effects only, and their
            // results are dropped; the second uses the bound m18172, and both run before the
            // returned call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // This call has the same shape as in the one-argument mapping, except for the constant
            // z121997. The second argument of z118191 is m18192 applied to the result of m18178 on
            // the bound z121549. A match on (m18176 a b) and c thus feeds c through m18178 and
            // then m18192.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121997).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }

        #endregion

        #region method z121995

        /// <summary>
        /// A term whose functor is not m18188 makes this clause fail at once, since the check
        /// returns null.
        /// </summary>
        public Flowable z121995(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
                return m21994(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method m21994

        public Flowable m21994(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is matched by z121993, and flatmap hands each resulting frame to
            // call with label 0. The state array carries the remaining argument list, env and
            // globals for that callback. With an empty list this returns the empty stream.
            if (exp != Compound.nil)
                return z121993(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new Object[]{
					exp.cdr,
					env,
					globals
				}));
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method z121991

        public Flowable z121991(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining list must hold exactly one element; given (m18176 a b) followed by c,
            // the list here is (c) and c is bound to z121549.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The frame here comes from z121993 by way of call, so this binding is added
                // alongside m18172 and z118173.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method z121993

        public Flowable z121993(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return m21992(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method m21992

        public Flowable m21992(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (a b), m18172 is bound to a and z118173 to
            // b; any other length yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region call method

        /// <summary>
        /// The callback from flatmap in m21994 arrives here. label 0 is the only handled case,
        /// state holds the list, env and globals stored there, and arg is the frame produced so
        /// far; any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable answer = null;
            switch (label)
            {
                case 0:  answer = z121991((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                default: break;
            }
            return answer;
        }

        #endregion
    }
}
