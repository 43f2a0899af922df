/*
 * Acts as a callable closure that checks its single bound argument for a functor followed by
 * exactly two operands and, when that holds, runs a fixed chain of calls to functions found in its
 * environment. apply binds the incoming arguments with MUtils.mmpat onto the environment captured
 * at construction, and the dispatcher reads that value back. The matcher pair turns the two
 * operands into a frame, which is adjoined before the call chain reads the first operand. Without
 * a functor match, a catch-all branch returns an empty compound.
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
    
    
    public class com_ms_win32_oleacc_STATE_SYSTEM_FLOATING : ClosureAtom
    {
        
        public com_ms_win32_oleacc_STATE_SYSTEM_FLOATING(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// The arguments are bound under the z118155 key over the environment given to the
        /// constructor, and the dispatcher's result is returned as is.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env =  MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z123995(env, globals);
        }
        
        /// <summary>
        /// Checks the two-operand pattern before the catch-all; each branch inside the loop
        /// returns, so the loop body executes only once. The expression matched is the head of the
        /// value bound by apply.
        /// </summary>
        public Flowable z123995(Environment env, Globals globals)
        {
            Sexp exp;
            exp =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable cstream;
            Frame cframe;
            cstream =  null;
            cframe =  PairFrame.nil;
            while (true)
            {
                // A result other than the empty stream signals a match; its head is the binding
                // frame, which has to be adjoined first so m23998 can find both operands.
                if ((cstream = z123997(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return m23998(env, globals);
                }
                // The catch-all gets an empty frame and returns it untouched, so this path adds no
                // bindings.
                if ((cstream = m24000(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
        
        public Flowable m24000(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Makes three calls in a fixed order: the first two have all their solutions forced and
        /// then dropped, so they run only for their effects, while the third call's result becomes
        /// the return value. The operand bound under m18172 is the argument to the second call.
        /// </summary>
        public Flowable m23998(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Read from the inside: m18164 runs with no arguments, z118163 receives that result
            // alone, and its result together with the constant z123999 makes the two-element list
            // given to m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123999)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z123997(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the m18176 functor is absent; otherwise
            // the operand list after that functor goes to m23996.
            if (!((Sexp)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) == null))
            {
                return m23996(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable m23996(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Given operands (x y), m18172 is bound to x and z118173 to y in that order; a list of
            // any other length returns the empty stream, so the caller falls through to the
            // catch-all.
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
