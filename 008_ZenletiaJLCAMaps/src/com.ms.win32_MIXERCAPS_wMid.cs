/*
 * Rewrites a matched expression inside a rule-based translation runtime. apply matches its
 * arguments against pattern variable m12756, and EvaluateRule tests the head of that binding with
 * MatchFieldAccess, which requires functor z112777 and two operands. A successful match adjoins
 * the operand frame to the environment and calls RewriteAccess; otherwise the fallback yields
 * Compound.nil, or Globals.FALSE when the fallback also fails. Data moves only through the
 * Environment, Frame and Flowable values passed from one method to the next.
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
    
    public class com_ms_win32_MIXERCAPS_wMid : ClosureAtom {
        public com_ms_win32_MIXERCAPS_wMid(Environment env):
            base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = (Environment)null;
            // Binds args to pattern symbol m12756; the resulting environment is the only input
            // EvaluateRule receives.
            matchEnv = (Environment)MUtils.mmpat(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return EvaluateRule(matchEnv, globals);
        }
        
        public Flowable EvaluateRule(Environment env, Globals globals) {
            Sexp expr = (Sexp)env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable lstreams = null;
            Frame cframe = PairFrame.nil;
            // Testing against the empty stream separates no match from a match whose head is the
            // operand frame.
            if ((lstreams = (Flowable)MatchFieldAccess(expr, cframe, env, globals)) != (Flowable)KStream.theEmptyStream) {
                env = (Environment)env.adjoin((Frame)lstreams.getHead());
                return RewriteAccess(env, globals);
            } else if ((lstreams = (Flowable)MatchFallback(expr, (Frame)PairFrame.nil , env, globals)) != (Flowable)KStream.theEmptyStream) {
                env = (Environment)env.adjoin((Frame)lstreams.getHead());
                return (Flowable)Compound.nil;
            }
            // Both the field-access match and the fallback returned the empty stream.
            return (Flowable)Globals.FALSE;
        }
        
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Returns the frame passed in. EvaluateRule supplies PairFrame.nil, so this succeeds
            // unless that value is itself the empty stream.
            return cframe;
        }
        
        public Flowable RewriteAccess(Environment env, Globals globals) {
            // Invokes z112761 on the value of m17956, wrapped through cross with cons and nil, and
            // forces all of its solutions; only the effects count, since the value is discarded.
            env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)) , (Flowable)null, globals).forceAllSolutions();
            // Builds a two-item argument list: z112779 applied to the z112773 operand, then the
            // constant z16939. The return value is the result of applying z112763 to that list.
            return env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)) , (Flowable)null, globals).cross((InternalFunction)Compound.consFunc , ((Compound)(((Compound)((Sexp)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16939).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)))))) , (Flowable)null, globals);
        }
        
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from wfeFunctorCheckExpression means the functor is not z112777;
            // otherwise the operand list in the cdr is bound.
            if ((exp = (Sexp)((Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))) != null) return BindOperands(((Compound)(exp)).cdr, cframe, env, globals);
            return (Flowable)KStream.theEmptyStream;
        }
        
        public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((((int)exp.Length() == 2))) {
                // With the length checked as two, car and then car of cdr bind to z112773 and
                // m12774 in order.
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
