/*
 * Handles one call form for the Kablok runtime. apply stores the arguments under m8, and z149
 * reads them back and tries z151, which requires a functor that passes the m30 check followed by
 * exactly two elements. When that matches, the frame from m50 binding m26 and z127 is adjoined and
 * m52 makes its calls. Otherwise m54 is tried as the default clause, giving Compound.nil, and
 * Globals.FALSE is returned if neither yields a frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_OPENFILENAME_hwndOwner : ClosureAtom
    {
        
        
        // constructor  
        public com_ms_win32_OPENFILENAME_hwndOwner(Environment env) : 
                base(env)
        {
        }
        
        // the main dispatching interface  
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // mmpat's resulting environment is where z149 and the helpers it calls find m8 and
            // every later variable.
            Environment newEnv = null;
            /* matching arg_exp against the parameters */
            newEnv = (Environment)( MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env) );
            return z149(newEnv, globals);
        }
        // the entry for end-user.
        public Flowable z149(Environment env, Globals globals)
        {
            // Only the head of m8's value is used, so the full argument expression is matched as a
            // single value.
            Sexp args = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
    	
        Flowable result_flow = null;
        Frame frame = PairFrame.nil;
    
        /* is it defined? */
    
        if ((result_flow=z151(args, frame, env, globals)) != KStream.theEmptyStream)
        {
          // Adjoining must come before m52, which looks up m26 from this environment.
          env = ((Environment)env).adjoin((Frame)result_flow.getHead());
          return  m52(env, globals);
        }
        else if ((result_flow=m54(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
         env = ((Environment)env).adjoin((Frame)result_flow.getHead());
         return Compound.nil;
        }
        else
          return Globals.FALSE;
    
        }
        
        /// <summary>
        /// Default clause: it hands back the frame it receives, so the else-if succeeds whenever
        /// PairFrame.nil is not the empty stream.
        /// </summary>
        public Flowable m54 (Sexp expr, Frame cframe, Environment env, Globals globals)		/* default else clause	 */
          
        {
            return cframe;
        }
        /// <summary>
        /// Calls z113 twice, first on the value of m14 and then on the value of z115. It forces
        /// each call with forceAllSolutions and discards the results, so only their effects matter,
        /// and both finish before the last call. The return value is m16 applied to a list of m32's
        /// result on the value of m26, followed by the constant z153.
        /// </summary>
        public Flowable m52(Environment env, Globals globals)
        {
            ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            
            return ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(
                ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(
                ((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z153)).cross(Compound.consFunc, Compound.nil)), null, globals);
            
        } 
        public Flowable z151(Sexp exp, Frame cframe, Environment env, Globals globals)
        {	
            // A null from wfeFunctorCheckExpression means the m30 check failed. Otherwise the cdr,
            // the elements after the functor, goes to m50.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)			 
                return m50(((Compound)exp).cdr, cframe, env, globals);		
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable m50(Compound exp, Frame cframe, Environment env, Globals globals)		
        {
            // Example: (f a b) binds m26 to a and z127 to b. (f a) or (f a b c) returns the empty
            // stream, and z149 then tries the default clause.
            if(exp.Length() == 2)
              {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
                exp = exp.cdr;
                return cframe;
              }
            else
                return KStream.theEmptyStream;
        }
    }
}
