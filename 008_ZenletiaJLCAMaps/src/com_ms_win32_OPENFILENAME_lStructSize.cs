/*
 * Rewrites one call form inside the Kablok rule runtime. apply binds the incoming arguments under
 * m8, and Evaluate tries MatchPattern on the head of that value. A match needs the m30 functor
 * with exactly two arguments, which BindArguments stores in a frame under m26 and z127. That frame
 * is adjoined to the environment, and ApplyRule then builds the result. If there is no match,
 * Evaluate falls back to MatchDefault or returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_OPENFILENAME_lStructSize : ClosureAtom
    {
        public com_ms_win32_OPENFILENAME_lStructSize (Environment env) : base(env) { }

        /// <summary>
        /// MUtils.mmpat matches args against the m8 pattern in the environment this closure
        /// captured, so Evaluate always reads m8 from the environment it returns.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return Evaluate(env, globals);
        }
        
        public Flowable  Evaluate (Environment env, Globals globals)
        {
            Sexp head; Flowable matched, fallback ; Frame frame;
            Environment bound;
            // Only the head of the m8 value is matched here.
            head = ( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead() );
            matched = KStream.theEmptyStream ; frame = PairFrame.nil;
            // KStream.theEmptyStream means no match. On success, the head of the returned stream
            // is the binding frame that gets adjoined.
            if( (matched = MatchPattern(head, frame , env  ,  globals))!= KStream.theEmptyStream ) 
            { bound = env.adjoin(  (Frame)matched.getHead() ); 
            	return ApplyRule ( bound  , globals );  }
            else if( (fallback = MatchDefault(head, PairFrame.nil, env  ,  globals))!= KStream.theEmptyStream ) 
            { bound = env.adjoin(  (Frame)fallback.getHead() ); 
            	// MatchDefault hands back the nil frame, so this branch adds no bindings and
            	// yields Compound.nil. It runs whenever PairFrame.nil is not the same object as
            	// KStream.theEmptyStream.
            	return Compound.nil ;  }
            else return Globals.FALSE ;
        }
        
        public Flowable  MatchDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe ;
        }
        
        /// <summary>
        /// Calls z113 on the m14 value and then on the z115 value. Both results are forced and
        /// discarded before the return value is built, so only their effects matter and their order
        /// stays as written.
        /// </summary>
        public Flowable  ApplyRule (Environment env, Globals globals)
        {
            ( (InternalFunction)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113) ).apply( ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14)).cross( Compound.consFunc, (Flowable) Compound.nil ) , null, globals ).forceAllSolutions() ;
            ( (InternalFunction)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113) ).apply( ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115)).cross( Compound.consFunc, (Flowable) Compound.nil ) , null, globals ).forceAllSolutions() ;
            // The result is m16 applied to a two-element list: first, m32 applied to the bound m26
            // argument; then the constant z1163.
            return ( (InternalFunction)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16) ).apply( ((Flowable)( (InternalFunction)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32) ).apply( ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross( Compound.consFunc, (Flowable) Compound.nil ) , null, globals )).cross( Compound.consFunc, ((Flowable)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1163).cross( Compound.consFunc, (Flowable) Compound.nil ) ) , null, globals );
        }
        
        public Flowable  MatchPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // WfeHelper returns null unless the expression carries the m30 functor; otherwise its
            // cdr, the argument list, is passed to BindArguments.
            if( (exp=WfeHelper.wfeFunctorCheckExpression(  exp,  (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 )) != null ) return BindArguments  (((Compound)exp).cdr , cframe, env , globals ); else return KStream.theEmptyStream ;
        }
        
        public Flowable  BindArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        {
             
            // For (f a b), the list (a b) binds m26 to a and z127 to b. Both (f a) and (f a b c)
            // give the empty stream.
            if( exp.Length() == 2 )
            { cframe = cframe.addBinding(  new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car ) );
            	exp = exp.cdr;
            	cframe = cframe.addBinding(  new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car ) );
            	exp = exp.cdr;
            	 return cframe;  } else return KStream.theEmptyStream ;
        }
    }
}
