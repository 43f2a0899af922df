/*
 * Answers a query by checking its functor against m18176 and then evaluating from its first
 * argument. apply passes the arguments through MUtils.mmpat under z118155, and Solve takes the
 * head of the result as the query. A two-argument match yields a frame from BindArguments, and
 * Solve adjoins it before Evaluate runs. Evaluate needs that order because it reads m18172 from
 * the adjoined frame. The final call mirrors the dwUser class but supplies the constant m18300.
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
   
public class com_ms_win32_MIXERLINE_fdwLine : ClosureAtom
{
    public com_ms_win32_MIXERLINE_fdwLine(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        

        Environment nextEnvironment = null;
        nextEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return Solve(nextEnvironment, globals);        

    }
    public Flowable Solve(Environment env, Globals globals)
    {
        //-Resolviendo un conjunction
        
            var querybody = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable expander = null;
            // The empty starting frame keeps earlier bindings out of the frame built for this
            // query.
            Frame cframe = PairFrame.nil;
            //-Resolviendo un principal
            

            if((expander = this.MatchPrincipal(querybody, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes the first argument visible to Evaluate under m18172.
                env = env.adjoin(expander.getHead() as Frame);
                return this.Evaluate(env, globals);
            }
            
            //-Resolviendo un optim
            else 
            if((expander = this.MatchOptional(querybody, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(expander.getHead() as Frame);
                // This optional fallback skips Evaluate and yields Compound.nil.
                return Compound.nil;
            }            
            else return Globals.FALSE;
        

    }
    public Flowable MatchOptional(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    public Flowable Evaluate(Environment env, Globals globals){
        // Runs m18160 with z118201's value as the only argument and forces every solution before
        // the main calls. Its result is not kept.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // m18178 is applied to a one-element list of the first argument. Its result and the
        // constant m18300 then form the two-element argument list for m18162.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18300.cross(Compound.consFunc, Compound.nil)), null, globals);

   }
    public Flowable MatchPrincipal(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp term;
        // The term must pass the functor check for m18176, or MatchPrincipal returns the empty
        // stream.
        if((term = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return this.BindArguments(((Compound)term).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;



    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // For arguments (a b), the first binding takes a, exp steps to (b), and the second binding
        // takes b. A list of one, or three or more, arguments fails.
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
