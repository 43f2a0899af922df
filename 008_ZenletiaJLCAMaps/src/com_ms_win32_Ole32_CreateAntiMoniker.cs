/*
 * Matches the first argument given to this closure against a fixed pattern and, when it fits,
 * evaluates a fixed chain of calls to functions looked up in the environment. apply binds the
 * argument list in a new environment, and m21978 tries two clauses in order. The first clause,
 * through m21982, z121981, m21980 and z121979, accepts an m18188 term with exactly one argument,
 * which must be an m18176 term with exactly two arguments. Those two arguments are bound to m18172
 * and z118173 in a frame, and z121983 then runs its calls with that frame adjoined. The second
 * clause, z121985, sets no conditions and yields Compound.nil.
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
    public class com_ms_win32_Ole32_CreateAntiMoniker : ClosureAtom
    {
        #region Constructor with parameter: env

        public com_ms_win32_Ole32_CreateAntiMoniker(Environment env) : base(env)
        {
        }

        #endregion

        #region apply method

        /// <summary>
        /// mmpat binds the incoming argument list to z118155 in an environment derived from
        /// this.env; the exp parameter is not used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m21978(env, globals);
        }

        #endregion

        #region method m21978

        public Flowable m21978(Environment env, Globals globals)
        {
            // getHead takes only the first element of the bound argument list, so only that value
            // is matched and any further arguments are ignored.
            Sexp z118156 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // Each matcher returns either a frame of bindings or KStream.theEmptyStream, so
            // comparing against the empty stream is how a clause is selected.
            if ((flow = m21982(z118156, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame is what lets z121983 find m18172 and z118173 by name.
                env = env.adjoin((Frame)flow.getHead());
                return z121983(env, globals);
            }
            else if ((flow = z121985(z118156, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback clause binds nothing of use, and its result is always Compound.nil
                // whatever the argument was.
                env = env.adjoin((Frame)flow.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        #endregion

        #region method z121985

        /// <summary>
        /// Returns the frame it is given unchanged, so this clause places no condition on the
        /// expression.
        /// </summary>
        public Flowable z121985(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        #endregion

        #region method z121983

        public Flowable z121983(Environment env, Globals globals)
        {
            // The first two calls are driven with forceAllSolutions and their results are dropped,
            // so they run for their effects and must stay ahead of the returned call; the second
            // call uses the m18172 value bound by the match.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // From the inside out, m18164 is called with no arguments and its result is passed
            // alone to z118163. That result and the constant m21984 become the two arguments of
            // m18162. z118191 then receives that value and the result of m18192() as its two
            // arguments, and its result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21984).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }

        #endregion

        #region method m21982

        public Flowable m21982(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields the term when its functor is m18188 and null
            // otherwise; the cdr of the term is its argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
                return z121981(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method z121981

        public Flowable z121981(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a list of exactly one element passes, and that element goes on to the inner
            // m18176 check; an empty or longer list fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m21980(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method m21980

        public Flowable m21980(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return z121979(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        #endregion

        #region method z121979

        public Flowable z121979(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, with arguments (a b) this binds m18172 to a and z118173 to b, while (a)
            // or (a b c) gives the empty stream and the clause fails.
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
    }
}
