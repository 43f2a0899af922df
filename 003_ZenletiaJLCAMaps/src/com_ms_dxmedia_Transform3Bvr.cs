/*
 * Implements a callable closure that binds its argument list to m77840 and then chooses between
 * two calls by inspecting the first value of a separate variable, z178583. When that value is a
 * list whose first element equals z178585 or m78586, either directly or as the expression inside a
 * typed expression, the result is z177847 applied to m77848(z166733) and m78798. For any other
 * value, m76732 takes the place of m78798. Matching is stream-based: the two candidate heads are
 * interleaved alternatives, each head match is flat-mapped into binding the remaining tail as a
 * segment, and the deferred steps re-enter the class through call with integer labels. Pattern
 * methods return a frame on success and KStream.theEmptyStream on failure.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure over the constructor's environment; besides apply it overrides call, whose labels
    /// and state layouts match the GenericPromise and GenericInternalFunction objects this class
    /// creates with itself as target.
    /// </summary>
    public class com_ms_dxmedia_Transform3Bvr : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    	
    	public com_ms_dxmedia_Transform3Bvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            		    : base( env)
    	{
    	}
        
    	    	
    	/// <summary>
    	/// Binds args to m77840 in the captured environment through MUtils.mmpat and evaluates
    	/// m78786 there.
    	/// </summary>
    	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( 
    		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
    		Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
	    	Zenletia.Kablok.Runtime.evaluator.environments.Environment tEnv;
	    	
			tEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, this.env);
	        return m78786(tEnv, globals);
   	    }

        
        /// <summary>
        /// Outer match on the value of m77840: z178787 accepts anything without binding, so control
        /// goes on to z178789 with nframe adjoined; the m78800 branch and Globals.FALSE are reached
        /// only if z178787 returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78786( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp same;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // Only the first element of m77840's value is taken, and no branch below examines it further.
   same = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
   if ((r = z178787( same, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
                    return z178789(env, globals);
    } else 
    if ((r = m78800( same , nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    } else {
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
}


        /// <summary>
        /// Catch-all for the outer match, tried only after z178787 fails; it binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78800( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        

        /// <summary>
        /// Second-level match, this time on the head of z178583 rather than the argument list.
        /// z178797 is tried first and the catch-all z178799 second, so the two results differ only
        /// in their last argument: m78798 after a successful head match, m76732 otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178789( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp same;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // Example: if z178583 holds (z178585 a b), z178797 matches and the result uses m78798; if it
   // holds (q a) or an empty list, z178797 yields the empty stream and m76732 is used.
   same = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178583).getHead();
   if ((r = z178797( same, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		// r can carry more than one frame when both head alternatives match, and only its first
   		// frame is adjoined.
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
                    // Arguments are built by cross with consFunc: z166733 consed onto nil is the
                    // single argument to m77848, whose result is consed in front of (m78798) to
                    // form the two-element list passed to z177847; every apply gets null as its
                    // exp.
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(
                            Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733.cross(
                                (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                null, 
                                globals).cross(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m78798.cross(
                                        (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        null,
                        globals);
    } else 
    if ((r = z178799( same , nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(
                            Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733.cross(
                                (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                null, 
                                globals).cross(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m76732.cross(
                                        (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        null,
                        globals);
    } else {
        // Returned only if the catch-all z178799 yields the empty stream.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
}


        /// <summary>
        /// Accepts any expr and binds nothing, returning the frame it was passed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178799( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        

        /// <summary>
        /// Succeeds only when wfeCheckExpression returns non-null for exp; that result is cast to
        /// Compound and matched element by element in m78796, and otherwise the empty stream means
        /// no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178797( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp op_h114487;
            if ((op_h114487=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp)) != null)
                return m78796((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)op_h114487, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


		/// <summary>
		/// Matches the first element with z178791, which may produce several frames, and flat-maps
		/// each frame through a GenericInternalFunction with label 1. call routes that label to
		/// m78790, taking the frame from arg and the tail exp.cdr, env and globals from the state
		/// array in that order. An empty list returns the empty stream, so a first element must
		/// exist.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78796( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Vemos si vale la pena hacer algo con este valor
            // no hacemos nada si es null (es una expresion confirmada)
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return z178791(exp.car, cframe, env, globals)
                        .flatmap(
                            new GenericInternalFunction(
                                this,
                                (int)1,
                                new object[]{exp.cdr, env, globals}));
                }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        

        /// <summary>
        /// Continuation for label 1: hands the tail to z178795 as both the segment start and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78790( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return z178795( exp, exp, cframe, env, globals);
        }


		/// <summary>
		/// Binds m78592 to a SegmentAtom running from exp to Compound.nil, i.e. the entire
		/// remaining tail, and never fails. Example: for the head list (z178585 a b) the tail (a b)
		/// becomes the segment; for (z178585) the segment is the empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178795( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
													Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78592, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }


		/// <summary>
		/// Produces frames for the two accepted first elements. z178793 tests for z178585 at once,
		/// while the m78586 test is wrapped in a GenericPromise with label 0 and state {exp,
		/// tFrame, env, globals}, which interleave evaluates through call. Both alternatives start
		/// from the same incoming frame, since tFrame holds the cframe reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178791( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame tFrame;
                    tFrame = cframe;
              return z178793(exp, cframe, env, globals)
                        .interleave(
                            new GenericPromise(
                                this,
                                (int)0,
                                new object[]{exp, tFrame, env, globals}));

        }
        
        
 
        /// <summary>
        /// Label 0 alternative: exp matches if it is equalp to m78586, or if it is a typed
        /// expression whose getExpression is equalp to m78586. On a match the frame is returned
        /// unchanged, so the first element adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78794( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586)) 
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    
            return cframe;
        }

         /// <summary>
         /// Same test as m78794 with z178585 as the expected value. Example: a typed expression
         /// wrapping z178585 passes through getExpression and matches, while any other atom returns
         /// the empty stream.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178793( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585)) 
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    
            return cframe;
        }
        

        /// <summary>
        /// Matches any expr without adding a binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178787( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
      
        /// <summary>
        /// Dispatch for deferred work. Label 0 resumes the m78586 test with the four values
        /// captured in z178791 and ignores arg; label 1 continues after a head match, taking the
        /// frame from arg and the tail, env and globals from state. Each case casts state by
        /// position, so the array layouts at the creation sites and here must change together; any
        /// other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
        {
            switch (label)
            {
                case 0:
                    return m78794((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 1:
                    return m78790(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                default:
                    break;
            }
            return null;
        }
   
    }


}
