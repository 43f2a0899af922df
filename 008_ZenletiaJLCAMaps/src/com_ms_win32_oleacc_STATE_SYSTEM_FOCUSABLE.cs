/*
 * Acts as a callable closure that matches its single bound argument against a functor carrying
 * exactly two operands and, on success, runs a fixed chain of calls to functions taken from its
 * environment. apply binds the incoming arguments with MUtils.mmpat onto the environment held
 * since construction, and the dispatcher reads the bound value back. The matcher pair builds a
 * frame from the two operands, adjoined before the call chain reads the first one. If the functor
 * does not match, a catch-all branch returns an empty compound.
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
    
    
    public class com_ms_win32_oleacc_STATE_SYSTEM_FOCUSABLE : ClosureAtom
    {
        
        public com_ms_win32_oleacc_STATE_SYSTEM_FOCUSABLE(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Binds the arguments under the z118155 key over the closure's own environment, then
        /// returns whatever the dispatcher produces.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env =  MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z124005(env, globals);
        }
        
        /// <summary>
        /// The two-operand pattern is tried ahead of the catch-all; since each branch of the loop
        /// body returns, it never repeats. Matching works on the head of the value apply bound.
        /// </summary>
        public Flowable z124005(Environment env, Globals globals)
        {
            Sexp exp;
            exp =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable cstream;
            Frame cframe;
            cstream =  null;
            cframe =  PairFrame.nil;
            while (true)
            {
                // When the matcher returns a non-empty result, its head is the frame with both
                // operand bindings, adjoined here so that m24008 can look them up.
                if ((cstream = z124007(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return m24008(env, globals);
                }
                // An empty frame goes into the catch-all and comes straight back, leaving the
                // environment's bindings unchanged.
                if ((cstream = m24010(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
        
        public Flowable m24010(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Issues three calls in sequence: the first two have all solutions forced and their
        /// results ignored, so only their effects count, and the third supplies the return value.
        /// The second call is given the operand bound under m18172.
        /// </summary>
        public Flowable m24008(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Evaluated innermost first: m18164 is applied to no arguments, z118163 takes that
            // result as its sole argument, and its result paired with the constant z124009 forms
            // the two-element list applied to m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z124009)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z124007(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless the expression has the m18176 functor;
            // on success the remaining operand list is matched by m24006.
            if (!((Sexp)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) == null))
            {
                return m24006(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable m24006(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With operands (p q), m18172 becomes p and z118173 becomes q; any length other than
            // two returns the empty stream and the dispatcher moves on to its catch-all.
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
