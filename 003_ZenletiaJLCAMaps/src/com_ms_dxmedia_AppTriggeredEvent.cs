/*
 * Chooses one of three results for a call by matching its arguments. apply matches the incoming
 * argument compound against xxxx.z166705 with MUtils.mmpat, then passes the resulting environment
 * to z166707. z166707 reads the head of the value bound to xxxx.z166705 and tries two matchers in
 * a fixed order. The first success returns the value of xxxx.z166709, the second returns
 * Compound.nil, and if neither matches the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    //
    //////////////////////////////////////////////////////////////
    // 
    //           Maps to C#
    //////////////////////////////////////////////////////////////
    //
    
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;

    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
    using xxxxww = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
    

	public class com_ms_dxmedia_AppTriggeredEvent 
        :  ClosureAtom
    {
        
        public com_ms_dxmedia_AppTriggeredEvent(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment boundEnv = null;
            // The closure's captured env is the starting scope for the pattern match, so bindings
            // made here sit on top of it.
            boundEnv=MUtils.mmpat(xxxx.z166705, args,env);
            return z166707(boundEnv,globals);
        }
        public  Flowable z166707(Environment env, Globals globals) 
        {
            
            // Only the first element of the bound value is tested; the rest is not looked at.
            Sexp obj = env.lookupVariable((Sexp) xxxx.z166705).getHead();
            Flowable match= null;
            Frame cframe = PairFrame.nil;
            // Both matchers start from an empty frame, and m66710 is tried only when m66708
            // returns the empty stream.
            if ((match=m66708(obj,PairFrame.nil,env,globals)) !=KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined, so later alternatives in
                // that stream are dropped.
                env=env.adjoin((Frame) match.getHead());
                return env.lookupVariable((Sexp) xxxx.z166709);
            }
            else if((match=m66710(obj,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
        {
            env=env.adjoin((Frame) match.getHead());
            return Compound.nil;
    }
        else return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns the frame it receives unchanged, so it adds no bindings and gives the empty
        /// stream only if that frame is the empty stream.
        /// </summary>
        public Flowable m66710(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
        
        /// <summary>
        /// Same pass-through as m66710, so this first branch is taken whenever the frame passed in
        /// is not the empty stream.
        /// </summary>
        public Flowable m66708(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
        
    }
}
