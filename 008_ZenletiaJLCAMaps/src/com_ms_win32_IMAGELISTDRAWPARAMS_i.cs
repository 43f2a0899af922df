/*
 * Matches the head of m5224's value against functor m5258 with two operands, the same functor and
 * arity as the himl map. The first operand is bound to z15255 and the second to z15241. The result
 * is a call of z15231 that differs from the himl map only in the constant z16321. apply builds the
 * environment. Evaluate adjoins the match frame before Translate runs, or falls back to
 * MatchDefault, returning Compound.nil or Globals.FALSE.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_IMAGELISTDRAWPARAMS_i : ClosureAtom
    {
        public com_ms_win32_IMAGELISTDRAWPARAMS_i(Environment env):base(env)
        {}

        /// <summary>
        /// Binds the incoming args to m5224 over the captured environment before evaluation.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env=null;
            env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
            return Evaluate(env, globals);
        } // apply()
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
        Sexp j=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
        Flowable solution0=null;
						Frame initialFrame= PairFrame.nil;
							// The frame returned by BindArguments is adjoined so Translate can
							// look up z15255.
							if((solution0=MatchPattern(j,initialFrame,env,globals))!=KStream.theEmptyStream) {
								env = env.adjoin((Frame) solution0.getHead()); 
								return Translate(env,globals);}
							else if((solution0=MatchDefault(j,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
								env = env.adjoin((Frame) solution0.getHead()); 
								return Compound.nil;}
							else return Globals.FALSE;
        } // Evaluate()
        
        /// <summary>
        /// Matches anything and returns the frame it receives, with no new bindings.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {	
            return cframe;
        } // MatchDefault()
        
        public Flowable Translate(Environment env, Globals globals)
        {
            // Calls z15229 with a one-element list holding m6244's value; forcing all solutions
            // runs its effects, and its result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc,Compound.nil), null, globals ).forceAllSolutions( );
            // Applies m5260 to a one-element list of the first operand, then z15231 to that result
            // followed by the constant z16321, and returns z15231's result.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16321).cross(Compound.consFunc,Compound.nil)), null, globals);
        } // Translate()
        
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp solution=null;
						// Same functor test as the himl map: null means no match and gives the
						// empty stream.
						if((solution=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null) return BindArguments(((Compound) solution).cdr,cframe,env,globals);
						else return KStream.theEmptyStream;
        } // MatchPattern()
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two operands: for (g x y), z15255 = x and z15241 = y; any other length gives
            // the empty stream and the default branch.
            if(exp.Length()==2){
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,exp.car));
						// Moves past the first operand so the second binding reads the next
						// element.
						exp = (Compound) exp.cdr;
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
						exp = (Compound) exp.cdr;
						return cframe;}
						else return KStream.theEmptyStream;
        } // BindArguments()
        
    }
}
