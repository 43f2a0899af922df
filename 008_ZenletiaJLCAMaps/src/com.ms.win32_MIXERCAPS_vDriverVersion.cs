/*
 * Handles one expression form in a rule-based rewriting runtime. apply binds the incoming
 * arguments to pattern variable m12756, and EvaluateRule reads the head of that binding as the
 * expression to test. MatchFieldAccess accepts only a z112777 functor followed by exactly two
 * operands. BindOperands stores those operands in a frame, and RewriteAccess turns them into the
 * rewritten result. When the match fails, a fallback yields Compound.nil; if that also fails, the
 * result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    public class com_ms_win32_MIXERCAPS_vDriverVersion : ClosureAtom {
        public com_ms_win32_MIXERCAPS_vDriverVersion(Environment env):
            base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = (Environment)null;
            // The environment returned here must bind m12756, because EvaluateRule looks that
            // symbol up first.
            matchEnv = (Environment)MUtils.mmpat(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return EvaluateRule(matchEnv, globals);
        }
        
        public Flowable EvaluateRule(Environment env, Globals globals) {
            Sexp expr = (Sexp)env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable lstreams = null;
            Frame cframe = PairFrame.nil;
            // MatchFieldAccess returns the empty stream on failure; on success its head is the
            // frame that holds the two operand bindings.
            if ((lstreams = (Flowable)MatchFieldAccess(expr, cframe, env, globals)) != (Flowable)KStream.theEmptyStream) {
                env = (Environment)env.adjoin((Frame)lstreams.getHead());
                return RewriteAccess(env, globals);
            } else if ((lstreams = (Flowable)MatchFallback(expr, (Frame)PairFrame.nil , env, globals)) != (Flowable)KStream.theEmptyStream) {
                env = (Environment)env.adjoin((Frame)lstreams.getHead());
                return (Flowable)Compound.nil;
            }
            // Reached only when both the field-access match and the fallback return the empty
            // stream.
            return (Flowable)Globals.FALSE;
        }
        
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Returns its cframe argument unchanged. Because the caller passes PairFrame.nil, the
            // fallback succeeds unless that value equals the empty stream.
            return cframe;
        }
        
        public Flowable RewriteAccess(Environment env, Globals globals) {
            // Runs the z112761 function on the value of m17956, wrapped through cross with cons
            // and nil, and forces every solution before the rewrite; the return value is ignored.
            env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)) , (Flowable)null, globals).forceAllSolutions();
            // The rewrite passes the first operand through z112779, places the result ahead of the
            // constant z117353, and applies z112763 to that pair.
            return env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)) , (Flowable)null, globals).cross((InternalFunction)Compound.consFunc , ((Compound)(((Compound)((Sexp)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117353).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)))))) , (Flowable)null, globals);
        }
        
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression gives null when the functor is not z112777; otherwise the
            // cdr, the operand list, goes to BindOperands.
            if ((exp = (Sexp)((Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))) != null) return BindOperands(((Compound)(exp)).cdr, cframe, env, globals);
            return (Flowable)KStream.theEmptyStream;
        }
        
        public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((((int)exp.Length() == 2))) {
                // The first operand binds to z112773, which RewriteAccess later reads; the second
                // binds to m12774.
                cframe = (Frame)cframe.addBinding((new Binding((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 , (Flowable)((Flowable)(exp.car)))));
                exp = (Compound)exp.cdr;
                cframe = (Frame)cframe.addBinding((new Binding((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774 , (Flowable)((Flowable)(exp.car)))));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            return (Flowable)KStream.theEmptyStream;
        }
    }
}
