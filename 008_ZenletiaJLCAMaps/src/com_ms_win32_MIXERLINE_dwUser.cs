/*
 * Answers a query by checking its functor against m18176 and, on a two-argument match, passing the
 * first argument through m18178 and then m18162. apply binds the raw arguments under z118155, and
 * Solve matches the head of that value. Solve adjoins the frame from BindArguments, so Evaluate
 * can read the first argument back as m18172. The work matches the fdwLine class except for the
 * constant that Evaluate passes last.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
   
public class com_ms_win32_MIXERLINE_dwUser : ClosureAtom
{
    public com_ms_win32_MIXERLINE_dwUser(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        

        Environment nextEnvironment = null;
        nextEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return Solve(nextEnvironment, globals);        

    }
    /// <summary>
    /// Solve returns Evaluate's result on a principal match, Compound.nil if only MatchOptional's
    /// frame differs from the empty stream, and Globals.FALSE otherwise.
    /// </summary>
    public Flowable Solve(Environment env, Globals globals)
    {
        //-Resolviendo un conjunction
        
            var querybody = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable expander = null;
            Frame cframe = PairFrame.nil;
            //-Resolviendo un principal
            

            if((expander = this.MatchPrincipal(querybody, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Evaluate needs this adjoin, because it looks up m18172, which exists only in
                // this frame.
                env = env.adjoin(expander.getHead() as Frame);
                return this.Evaluate(env, globals);
            }
            
            //-Resolviendo un optim
            else 
            if((expander = this.MatchOptional(querybody, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(expander.getHead() as Frame);
                return Compound.nil;
            }            
            else return Globals.FALSE;
        

    }
    public Flowable MatchOptional(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    public Flowable Evaluate(Environment env, Globals globals){
        // This m18160 call is forced to completion first, and its solutions are thrown away.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // Evaluate applies m18178 to a list holding the first query argument. It then applies
        // m18162 to that result followed by the constant m17266, and returns that result.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m17266.cross(Compound.consFunc, Compound.nil)), null, globals);

   }
    public Flowable MatchPrincipal(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp term;
        // A null from the functor check means no match. Otherwise the arguments after the functor
        // are bound.
        if((term = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return this.BindArguments(((Compound)term).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;



    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // For arguments (a b), m18172 is bound to a and z118173 to b. Any other length gives the
        // empty stream.
        if(exp.Length() == 2){
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
            exp = exp.cdr;
            return cframe;

        
    }
    else return KStream.theEmptyStream;

            
    }

}


}
