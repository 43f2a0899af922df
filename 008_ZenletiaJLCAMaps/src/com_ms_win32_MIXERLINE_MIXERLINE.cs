/*
 * Answers a query by checking its functor against m18188 and, on a match, running a fixed chain of
 * procedures looked up in the environment. apply binds the incoming arguments under z118155, and
 * Solve reads the head of that value back as the query. MatchPrincipal accepts only a one-argument
 * term, and BindArguments turns that argument into a frame. Solve adjoins that frame before
 * calling Evaluate.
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
   
public class com_ms_win32_MIXERLINE_MIXERLINE : ClosureAtom
{
    public com_ms_win32_MIXERLINE_MIXERLINE(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        

        Environment nextEnvironment = null;
        nextEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return Solve(nextEnvironment, globals);        

    }
    /// <summary>
    /// Solve returns the Evaluate result on a principal match, Compound.nil when only the optional
    /// match succeeds, and Globals.FALSE otherwise.
    /// </summary>
    public Flowable Solve(Environment env, Globals globals)
    {
        //-Resolviendo un conjunction
        
            var querybody = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable expander = null;
            // Both matchers start from an empty frame, so the frame adjoined below holds only what
            // BindArguments added for this query.
            Frame cframe = PairFrame.nil;
            //-Resolviendo un principal
            

            if((expander = this.MatchPrincipal(querybody, cframe, env, globals)) != KStream.theEmptyStream)
            {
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
    /// <summary>
    /// MatchOptional ignores the expression and returns the given frame unchanged, so this branch
    /// depends on how PairFrame.nil compares with KStream.theEmptyStream.
    /// </summary>
    public Flowable MatchOptional(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    public Flowable Evaluate(Environment env, Globals globals){
        // Runs m18160 on a one-element list holding z118201's value and forces all its solutions.
        // The result is discarded.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // Calls run inside out: m18164 with no arguments, then z118163 on that result, then m18162
        // on that result and the constant m18202. Next comes m18192 with no arguments, then
        // z118191 on the m18162 and m18192 results, and last m18190 on z118191's result. Each
        // cross(Compound.consFunc, rest) puts a value in front of an argument list that ends in
        // Compound.nil.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18202.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);

   }
    public Flowable MatchPrincipal(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp term;
        // The matched term is cast to Compound, and its cdr (the arguments after the functor) goes
        // to BindArguments.
        if((term = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return this.BindArguments(((Compound)term).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;



    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // For arguments (a), exp.car is a and exp.cdr is nil, so z118173 is bound to a. An empty
        // list or two or more arguments give the empty stream.
        if(exp != Compound.nil && exp.cdr == Compound.nil){
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
            return cframe;

        
    }
    else return KStream.theEmptyStream;

            
    }

}


}
