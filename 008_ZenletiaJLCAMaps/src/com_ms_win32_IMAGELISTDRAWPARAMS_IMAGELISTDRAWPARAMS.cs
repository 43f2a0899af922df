/*
 * Matches the head of the value bound to m5224 against functor m5244 with exactly one operand,
 * then builds a result from nested calls of closures looked up in the environment. apply creates
 * the environment. Evaluate tries MatchPattern first, falling back to MatchDefault. BindArguments
 * records the operand under z15241 in a new frame. Translate runs only after that frame is
 * adjoined to env. Input that does not match gives Compound.nil from the default branch, or
 * Globals.FALSE if the default also yields the empty stream.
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

    public class com_ms_win32_IMAGELISTDRAWPARAMS_IMAGELISTDRAWPARAMS : ClosureAtom
    {
        public com_ms_win32_IMAGELISTDRAWPARAMS_IMAGELISTDRAWPARAMS(Environment env):base(env)
        {}

        /// <summary>
        /// Binds args against the pattern m5224 on top of this closure's own environment, so
        /// Evaluate reads its input from the returned env rather than from args.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env=null;
            env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
            return Evaluate(env, globals);
        } // apply()
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
        // Only the head of m5224's value is matched; later elements are not examined here.
        Sexp j=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
        Flowable solution0=null;
						Frame initialFrame= PairFrame.nil;
							// A result other than the empty stream is the frame returned by
							// BindArguments; its head is adjoined to env so Translate's lookups
							// see the new binding.
							if((solution0=MatchPattern(j,initialFrame,env,globals))!=KStream.theEmptyStream) {
								env = env.adjoin((Frame) solution0.getHead()); 
								return Translate(env,globals);}
							else if((solution0=MatchDefault(j,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
								env = env.adjoin((Frame) solution0.getHead()); 
								return Compound.nil;}
							else return Globals.FALSE;
        } // Evaluate()
        
        /// <summary>
        /// Accepts any expression and adds no bindings: the given frame is returned as is.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {	
            return cframe;
        } // MatchDefault()
        
        public Flowable Translate(Environment env, Globals globals)
        {
            // Applies z15229 to a one-element list holding m6244's value and forces every
            // solution, so its effects happen before the result is built; the solutions themselves
            // are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc,Compound.nil), null, globals ).forceAllSolutions( );
            // Read inside out: z15233 is applied to an empty list, m5232 to a list of that result,
            // z15231 to that value followed by the constant z16245, z15247 to that value followed
            // by m5248's result on an empty list, and m5246 to a one-element list of z15247's
            // result, which is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16245).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil), null, globals);
        } // Translate()
        
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp solution=null;
						// wfeFunctorCheckExpression gives null when exp lacks functor m5244;
						// otherwise the solution's cdr, the operand list, goes to BindArguments.
						if((solution=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244))!=null) return BindArguments(((Compound) solution).cdr,cframe,env,globals);
						else return KStream.theEmptyStream;
        } // MatchPattern()
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one operand is required: an empty list or a second element yields the empty
            // stream, which sends Evaluate to MatchDefault. For (f a) the frame gains z15241 bound
            // to a.
            if(exp!=Compound.nil && exp.cdr==Compound.nil){
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
						return cframe;}
						else return KStream.theEmptyStream;
        } // BindArguments()
        
    }
}
