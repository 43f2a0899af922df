/*
 * Implements a callable closure with the same matching and evaluation steps as the
 * MCI_OPEN_PARMS_dwCallback class. It accepts (functor a b) with functor z112777, binds both
 * arguments, and returns a value computed from a. The only difference is the constant paired with
 * the result, z114811. apply(Compound, ...) binds incoming arguments through mmpat, then
 * apply(Environment, ...) tries matchFunctor, which relies on bindArguments. If that fails, it
 * tries the default clause. A successful frame is adjoined before evaluateMatch runs, so its
 * lookups of bound names depend on that order.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    public class com_ms_win32_MCI_OPEN_PARMS_lpstrAlias : ClosureAtom
    {
        
        public com_ms_win32_MCI_OPEN_PARMS_lpstrAlias(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat binds the argument list to pattern m12756 in the closure's inherited env.
            // apply then takes the head of that binding as the expression to test.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return apply(matchEnv, globals);
        }
        
        public Flowable apply(Environment env, Globals globals)
        {
            Sexp the_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable _cond6m = null;
            Frame cframe = PairFrame.nil;
            // matchFunctor signals failure with the exact object KStream.theEmptyStream, which is
            // compared by reference here.
            if ((object)(_cond6m = matchFunctor(the_, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(_cond6m.getHead())));
                // evaluateMatch must see the extended env, since it looks up z112773, which only
                // the adjoined frame supplies.
                return evaluateMatch(env, globals);
            }
            else if ((object)(_cond6m = matchDefaultClause(the_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(_cond6m.getHead())));
                // When the default clause's frame is not the empty stream, an expression of the
                // wrong shape gives Compound.nil rather than FALSE.
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable evaluateMatch(Environment env, Globals globals)
        {
            // forceAllSolutions drives this call on a one-element list of z115307 to completion,
            // so its effects precede the returned computation. Its own result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115307).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // The returned value is z112763 applied to two elements: the result of z112779 on a
            // list holding the bound z112773, and the constant z114811.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114811)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))))), null, globals);
        }
        
        public Flowable matchFunctor(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the functor is not z112777. In that case
            // the empty stream is returned without touching cframe.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))) != null)
            {
                // The cast relies on the checked expression being a compound; its cdr is the
                // argument list after the functor.
                return bindArguments(((Compound)expr).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (F p q), the length is 2, so p binds to z112773 and q to m12774. Any other
            // count, including zero, returns the empty stream.
            if ((exp.Length() == 2))
            {
                // Each addBinding result replaces cframe, so the returned frame holds both
                // bindings in order.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
