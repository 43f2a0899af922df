/*
 * Maps a two-argument term to a call expression built from its first argument. MUtils.mmpat binds
 * the arguments under xxxx.m8, and selectClause matches the head of that binding against the
 * xxxx.m30 functor clause. On success, it adjoins the frame holding xxxx.m26 and xxxx.z127 before
 * evaluateMappingClause runs. Otherwise the default clause returns Compound.nil. The logic is the
 * same as rgbGreen except that xxxxx.m4300 is the constant passed to m16.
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
    
    
    public class com_ms_win32_RGBQUAD_rgbRed : ClosureAtom
    {
        
        public com_ms_win32_RGBQUAD_rgbRed(Environment env) : 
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
            // A non-match is signalled only by returning the KStream.theEmptyStream instance
            // itself, which is compared by reference.
            if (!object.ReferenceEquals(result = matchFunctorClause(scrutinyExpression, cframe, env, globals), KStream.theEmptyStream))
            {
                // The adjoined frame supplies the xxxx.m26 value that evaluateMappingClause reads.
                env = env.adjoin(((Frame)(result.getHead())));
                return evaluateMappingClause(env, globals);
            }
            else if (!object.ReferenceEquals(result = matchDefaultClause(scrutinyExpression, PairFrame.nil, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(result.getHead())));
                // An expression that fails the functor clause reaches here and maps to the empty
                // list.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable evaluateMappingClause(Environment env, Globals globals)
        {
            // Runs xxxx.z113 on the list holding xxxx.m4220 and forces all solutions; only their
            // effect matters.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // For an argument pair (a b), m32 is applied to (a), and the result r1 is passed with
            // xxxxx.m4300 as m16(r1, xxxxx.m4300).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4300.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable matchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression for xxxx.m30 means no match, and the
            // empty stream is returned.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return bindFunctorArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required: xxxx.m26 takes the first and xxxx.z127 the
            // second; a list of any other length yields the empty stream.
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
