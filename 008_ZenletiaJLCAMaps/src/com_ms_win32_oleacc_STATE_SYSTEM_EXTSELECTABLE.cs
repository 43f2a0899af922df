/*
 * Acts as a callable closure that matches its single bound argument against a functor with exactly
 * two operands and, on a match, runs a fixed chain of calls to functions looked up in its
 * environment. apply binds the incoming arguments with MUtils.mmpat onto the environment captured
 * at construction, and the dispatcher reads the bound value back. The matcher pair turns the
 * operands into a frame, which is adjoined to the environment before the call chain reads the
 * first operand. When the functor does not match, a catch-all branch returns an empty compound
 * instead.
 */
namespace Zenletia.JLCA.Maps
{

    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    public class com_ms_win32_oleacc_STATE_SYSTEM_EXTSELECTABLE : ClosureAtom
    {
        
        public com_ms_win32_oleacc_STATE_SYSTEM_EXTSELECTABLE(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Arguments are bound under the z118155 key on top of the environment the closure was
        /// built with, and the result of the dispatcher is returned unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env =  MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z123985(env, globals);
        }
        
        /// <summary>
        /// Tries the two-operand pattern first and the catch-all second; every branch of the loop
        /// body returns, so the loop body runs once. The head of the bound argument value is the
        /// expression being matched.
        /// </summary>
        public Flowable z123985(Environment env, Globals globals)
        {
            Sexp exp;
            exp =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable cstream;
            Frame cframe;
            cstream =  null;
            cframe =  PairFrame.nil;
            while (true)
            {
                // A non-empty result means the pattern matched; its head is the frame holding both
                // operand bindings, and it must be adjoined before m23988 looks those names up.
                if ((cstream = z123987(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return m23988(env, globals);
                }
                // The catch-all receives an empty frame and hands it back, so no new bindings are
                // added on this path.
                if ((cstream = m23990(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return Compound.nil;
                }
                else
                {
                    return Globals.FALSE;
                }

            }
        }
        
        public Flowable m23990(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Runs three calls in order against the adjoined environment: the first two force all
        /// their solutions and discard them, so only their effects matter, and the third call's
        /// result is returned. The second call receives the first matched operand, bound under
        /// m18172.
        /// </summary>
        public Flowable m23988(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built inside out: m18164 is applied to no arguments, its result is passed alone to
            // z118163, and that result plus the constant z123989 form the two-element list passed
            // to m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123989)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z123987(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the expression lacks the m18176 functor;
            // otherwise the cdr of the returned compound, the operand list, is matched next.
            if (!((Sexp)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) == null))
            {
                return m23986(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable m23986(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For operands (a b) the frame gains m18172 = a and then z118173 = b; one operand or
            // three give the empty stream, which sends the dispatcher to its catch-all.
            if (exp.Length() == 2)
            {
                cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
                exp =  exp.cdr;
                cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
                exp =  exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
