/*
 * Matches the head of m5224's value against functor m5258 with exactly two operands, binding them
 * to z15255 and z15241, then builds its result from closures looked up in the environment. apply
 * sets up the environment and Evaluate picks MatchPattern or MatchDefault. Translate runs only
 * after the match frame is adjoined, so the bound first operand is visible to its lookups. Input
 * that does not match gives Compound.nil, or Globals.FALSE if the default branch also yields the
 * empty stream.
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

    public class com_ms_win32_IMAGELISTDRAWPARAMS_himl : ClosureAtom
    {
        public com_ms_win32_IMAGELISTDRAWPARAMS_himl(Environment env):base(env)
        {}

        /// <summary>
        /// Binds args against m5224 over this closure's captured environment; Evaluate reads
        /// everything from the environment returned here.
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
							// On a match, the head of the returned frame is adjoined to env before
							// Translate, which depends on z15255 being bound.
							if((solution0=MatchPattern(j,initialFrame,env,globals))!=KStream.theEmptyStream) {
								env = env.adjoin((Frame) solution0.getHead()); 
								return Translate(env,globals);}
							else if((solution0=MatchDefault(j,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
								env = env.adjoin((Frame) solution0.getHead()); 
								return Compound.nil;}
							else return Globals.FALSE;
        } // Evaluate()
        
        /// <summary>
        /// Catch-all pattern that binds nothing and returns the incoming frame.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {	
            return cframe;
        } // MatchDefault()
        
        public Flowable Translate(Environment env, Globals globals)
        {
            // Runs z15229 on a one-element list of m6244's value, forcing all solutions for their
            // effects only.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc,Compound.nil), null, globals ).forceAllSolutions( );
            // m5260 is applied to a one-element list of the first operand, read back through
            // z15255. z15231 is then applied to that result followed by the constant z13993. For
            // (g x y) this is z15231 on (m5260's result for x, z13993).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13993).cross(Compound.consFunc,Compound.nil)), null, globals);
        } // Translate()
        
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp solution=null;
						// A null from wfeFunctorCheckExpression means the functor is not m5258;
						// otherwise its cdr holds the operands.
						if((solution=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null) return BindArguments(((Compound) solution).cdr,cframe,env,globals);
						else return KStream.theEmptyStream;
        } // MatchPattern()
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Length() must be exactly 2. For (g x y) the frame gets z15255 = x, then z15241 = y;
            // one or three operands return the empty stream.
            if(exp.Length()==2){
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,exp.car));
						// Advance to the rest of the list so the next binding takes the second
						// operand.
						exp = (Compound) exp.cdr;
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
						exp = (Compound) exp.cdr;
						return cframe;}
						else return KStream.theEmptyStream;
        } // BindArguments()
        
    }
}
