/*
 * Maps a two-argument term to a call expression that uses its first argument. apply binds the
 * arguments under xxxx.m8 via MUtils.mmpat, and selectClause tries matchFunctorClause first. On a
 * match, it adjoins the frame from bindFunctorArguments so that evaluateMappingClause can look up
 * xxxx.m26. Any other expression falls to the default clause and yields Compound.nil. The logic is
 * the same as rgbRed except for the constant passed to m16.
 */
namespace Zenletia.JLCA.Maps
{
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
    
    
    public class com_ms_win32_RGBQUAD_rgbGreen : ClosureAtom
    {
        
        public com_ms_win32_RGBQUAD_rgbGreen(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment scrutinyEnv = null;
            scrutinyEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return selectClause(scrutinyEnv, globals);
        }
        
        public Flowable selectClause(Environment env, Globals globals)
        {
            Sexp scrutinyExpression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The functor clause is tried first; only a result that is not the
            // KStream.theEmptyStream instance counts as a match.
            if (!object.ReferenceEquals(result = matchFunctorClause(scrutinyExpression, cframe, env, globals), KStream.theEmptyStream))
            {
                // Without this adjoin, the lookup of xxxx.m26 in evaluateMappingClause would not
                // see the bound argument.
                env = env.adjoin(((Frame)(result.getHead())));
                return evaluateMappingClause(env, globals);
            }
            else if (!object.ReferenceEquals(result = matchDefaultClause(scrutinyExpression, PairFrame.nil, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(result.getHead())));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and hands back the given frame with no new bindings.
            return cframe;
        }
        
        public Flowable evaluateMappingClause(Environment env, Globals globals)
        {
            // Applies xxxx.z113 to the list holding xxxx.m4220 and forces every solution; the
            // value is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m32 is applied to the list (m26), where m26 is the first functor argument, giving
            // r1; the result is m16 applied to (r1, xxxxx.z14281).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14281.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable matchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor checked is xxxx.m30, and only the cdr of the accepted Compound, meaning
            // its arguments, is bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return bindFunctorArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments: for (a b), xxxx.m26 is bound to a and xxxx.z127 to
            // b; any other length yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
