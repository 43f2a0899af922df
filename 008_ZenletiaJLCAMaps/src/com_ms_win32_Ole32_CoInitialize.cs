/*
 * Implements a callable rule object that checks the shape of its argument and, on a match,
 * evaluates a fixed chain of calls. apply binds the incoming arguments under one variable, and
 * closureApply reads that value back. closureApply first tries matchOuterFunctor, which walks
 * matchOuterArguments, matchInnerFunctor, bindInnerArguments and then bindRemainingArgument
 * (reached through call with label 0) to build a Frame. If that pattern fails, it falls back to
 * matchCatchAll. Each matched frame is adjoined to the environment, and evaluateRule reads its
 * bindings from there.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    public class com_ms_win32_Ole32_CoInitialize:ClosureAtom
    {
        public com_ms_win32_Ole32_CoInitialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Uses MUtils.mmpat to bind args in a new environment under the variable z118155, then
        /// hands that environment to closureApply.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return closureApply(newenv, globals);
        }
        
        public Flowable closureApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only the head of the value bound by apply is matched, so any later values under that
            // variable are ignored.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable sresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The pattern succeeds when it yields anything other than KStream.theEmptyStream. Only
            // its first solution, the head, is adjoined before the rule runs.
            if ((sresult = this.matchOuterFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(sresult.getHead())));
                return this.evaluateRule(env, globals);
            }
            else if ((sresult = this.matchCatchAll(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(sresult.getHead())));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Does no matching at all and returns the frame it was given. The fallback branch
        /// therefore succeeds unless that frame compares equal to the empty stream.
        /// </summary>
        public Flowable matchCatchAll(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Reads values bound by the matchers: m18172 from the inner pair and z121549 from the
        /// trailing argument. Argument lists are formed by cross with Compound.consFunc onto
        /// Compound.nil.
        /// </summary>
        public Flowable evaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The first two calls exist only for their effects. forceAllSolutions drives each to
            // completion, and their results are discarded before the returned call is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // Calls z118191 with a two-element list. The first element is m18162 applied to
            // (z118163 applied to (m18164 applied to nil)) and the constant m21754. The second
            // element is m18192 applied to (m18178 applied to the z121549 binding).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21754)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// The expression must have functor m18188, otherwise the empty stream is returned. Its
        /// argument list, the cdr, is matched next.
        /// </summary>
        public Flowable matchOuterFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
                return this.matchOuterArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must match the inner functor. The inner frame is then passed through
        /// flatmap to a GenericInternalFunction with label 0, which call routes to
        /// bindRemainingArgument. An empty argument list fails. For example, (F (G a b) c) matches,
        /// but (F) does not.
        /// </summary>
        public Flowable matchOuterArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable currentSolution = this.matchInnerFunctor(exp.car, cframe, env, globals);
                return currentSolution.flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when exactly one argument remains, binding it to z121549. Zero remaining
        /// arguments or two or more fail.
        /// </summary>
        public Flowable bindRemainingArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, ((Flowable)(exp.car))));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first outer argument must itself be a compound with functor m18176. Its arguments
        /// are bound by bindInnerArguments.
        /// </summary>
        public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return this.bindInnerArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments. For (G a b), a is bound to m18172 and b to z118173; a
        /// length of 1 or 3 yields the empty stream.
        /// </summary>
        public Flowable bindInnerArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation dispatcher for flatmap. For label 0, state holds the remaining outer
        /// arguments, the environment and the globals in that order. arg is the frame produced by
        /// the inner match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable sresult = null;
            switch (label)
            {
                case 0:
                    sresult = this.bindRemainingArgument(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    return sresult;
            }
            // Any label other than 0 returns null.
            return sresult;
        }
    }
}
