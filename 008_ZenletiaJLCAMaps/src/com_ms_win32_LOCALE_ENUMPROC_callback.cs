/*
 * Implements a callable closure that matches an expression of the form z112789(z112777(a, b), c)
 * and, on a match, combines a and c through functions looked up in the environment. apply binds
 * the arguments, and Evaluate tries MatchCallback before falling back to MatchDefault. Matching
 * runs as a stream. MatchPair binds z112773 to a and m12774 to b. flatmap then hands each
 * resulting frame back through call with label 0 to BindRemainingArg, which binds z112885 to c.
 * The head of that stream is adjoined to the environment before ApplyRule runs.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public class com_ms_win32_LOCALE_ENUMPROC_callback : ClosureAtom
    {
        
        public com_ms_win32_LOCALE_ENUMPROC_callback(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // exp is not used. MUtils.mmpat binds args under m12756 in an environment built from
            // this.env, and Evaluate matches the head of that value.
            env1 = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return this.Evaluate(env1, globals);
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable exp = null;
            Frame cframe = PairFrame.nil;
            // Any result other than KStream.theEmptyStream is a success. Its head is the frame
            // holding z112773, m12774 and z112885.
            if ((exp = this.MatchCallback(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(exp.getHead())));
                return this.ApplyRule(env, globals);
            }
            else if ((exp = this.MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchDefault hands back PairFrame.nil, so this fallback adds no bindings and the
                // call yields Compound.nil.
                env = env.adjoin(((Frame)(exp.getHead())));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable ApplyRule(Environment env, Globals globals)
        {
            // The function under z112761 is applied to the value of m12874 and all of its
            // solutions are forced, with the result discarded. This happens before the returned
            // value is built.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12874).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // For z112789(z112777(a, b), c), the result is m12792(z112763(z112779(a), z11917),
            // z112793(z112779(c))). Here a is read from z112773, c is read from z112885, and
            // z11917 is a constant field. Arguments are consed onto Compound.nil and evaluated
            // innermost first.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable MatchCallback(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return this.MatchCallbackArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchCallbackArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails. Otherwise the first argument must pass MatchPair, and
            // the remaining arguments travel through state to BindRemainingArg.
            if (exp != Compound.nil)
            {
                Flowable flowable2 = this.MatchPair(exp.car, cframe, env, globals);
                com_ms_win32_LOCALE_ENUMPROC_callback closure1 = this;
                int label1 = 0;
                // The order rest, env, globals must match the casts of state[0], state[1] and
                // state[2] in call, and label1 must match case 0. If either changes, call casts
                // the wrong objects or returns null.
                object[] state1 = new object[3] {
                        exp.cdr,
                        env,
                        globals};
                // flatmap calls call(0, state1, frame) for each frame that MatchPair yields, so
                // the trailing argument is bound on top of the pair's bindings.
                return flowable2.flatmap(new GenericInternalFunction(closure1, label1, state1));
            }
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable BindRemainingArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // After the pair, exactly one argument must remain. For example, z112789(z112777(a,
            // b)) fails here, and so does z112789(z112777(a, b), c, d).
            if ((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885, ((Flowable)(exp.car))));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an expression whose functor is z112777 is accepted; its argument list goes to
            // BindPairArgs.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return this.BindPairArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length must be exactly 2. The first argument is bound to z112773 and the second
            // to m12774, in that order, on top of cframe.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Label 0 is the only case; any other label returns null.
            switch (label)
            {
                case 0:
                    result = this.BindRemainingArg(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
    }
}
