/*
 * Implements a callable closure that accepts an expression of the form (functor a b) whose functor
 * is z112777, binds a and b, and returns a value computed from a. apply(Compound, ...) binds the
 * incoming arguments through mmpat and passes that environment to apply(Environment, ...), which
 * tries matchFunctor first and then the default clause. matchFunctor checks the functor and
 * delegates to bindArguments. The frame that bindArguments returns is adjoined to the environment
 * before evaluateMatch reads from it. Any other shape of expression falls through to the default
 * clause.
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
    
    public class com_ms_win32_MCI_OPEN_PARMS_dwCallback : ClosureAtom
    {
        
        public com_ms_win32_MCI_OPEN_PARMS_dwCallback(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return apply(matchEnv, globals);
        }
        
        public Flowable apply(Environment env, Globals globals)
        {
            Sexp the_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable _cond5m = null;
            Frame cframe = PairFrame.nil;
            // Each test compares by reference with KStream.theEmptyStream, the marker that
            // matchFunctor and bindArguments return on failure.
            if ((object)(_cond5m = matchFunctor(the_, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Adjoining the frame is what makes z112773 visible to evaluateMatch. Calling
                // evaluateMatch with the unextended env would fail to find it.
                env = env.adjoin(((Frame)(_cond5m.getHead())));
                return evaluateMatch(env, globals);
            }
            else if ((object)(_cond5m = matchDefaultClause(the_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(_cond5m.getHead())));
                // When the default clause's frame is not the empty stream, a wrong-shaped
                // expression yields Compound.nil instead of FALSE.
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
            // Runs z112761 on a list holding z115307 to completion before the result is built, so
            // its effects happen first. The value it returns is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115307).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // Returns z112763 applied to a two-element list: z112779 called on a list holding the
            // first bound argument z112773, followed by the constant z114781.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))))), null, globals);
        }
        
        public Flowable matchFunctor(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when expr does not carry functor z112777,
            // which sends the caller to the default clause.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))) != null)
            {
                // The checked expression is treated as a compound whose cdr holds the arguments
                // after the functor.
                return bindArguments(((Compound)expr).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (F x y), the frame gains z112773 bound to x,
            // then m12774 bound to y. With one or three arguments, the empty stream is returned
            // and no bindings are made.
            if ((exp.Length() == 2))
            {
                // addBinding's result is reassigned, so each binding accumulates in the frame that
                // is finally returned.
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
