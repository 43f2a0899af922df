/*
 * Matches its arguments and then tests a second bound value against a list pattern to pick one of
 * two calls. apply binds args against xxxx.z166705 and hands the environment to z166715. From
 * there, m66718 reads the value bound to xxxx.z166719 and tests whether it is a list whose first
 * element equals xxxx.z166721 or xxxx.m66722. The rest of that list is bound to xxxx.m66728 as a
 * segment. Either outcome applies the function bound to xxxx.z166731, and only the last argument
 * differs. The matcher chains its stages through lazy streams, and call dispatches the delayed
 * steps back into this instance by label.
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
    

	public class com_ms_dxmedia_ArrayBvr 
        :  ClosureAtom
    {
        public com_ms_dxmedia_ArrayBvr(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment boundEnv = null;
            boundEnv=MUtils.mmpat(xxxx.z166705, args,env);
            // Uses the same first step as the other map classes: match the pattern, then continue
            // with the new environment.
            return z166715(boundEnv,globals);
}
        public  Flowable z166715(Environment env, Globals globals) 
        {

            Sexp obj = env.lookupVariable((Sexp) xxxx.z166705).getHead();
            Flowable match= null;
            Frame cframe = PairFrame.nil;
            if ((match=m66716(obj,PairFrame.nil,env,globals)) !=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame) match.getHead());
                // m66716 passes its frame through unchanged, so control normally continues to
                // m66718, with Compound.nil as the fallback branch.
                return m66718(env,globals);
            }
            else if((match=z166737(obj,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
	{
	    env=env.adjoin((Frame) match.getHead());
	    return Compound.nil;
	}
	else return Globals.FALSE;
        }
        
        public Flowable z166737(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
        
        public  Flowable m66718(Environment env,  Globals globals)
        {
                // The head of this binding is the value tested against the list pattern that
                // m66730 runs.
                Sexp obj = env.lookupVariable((Sexp) xxxx.z166719).getHead();
                Flowable match= null;
                Frame cframe = PairFrame.nil;
if ((match=m66730(obj,cframe,env,globals)) !=KStream.theEmptyStream)
            {
	    env=env.adjoin((Frame) match.getHead());
                // Builds the call xxxx.z166731 applied to a list made with Compound.consFunc. The
                // list's first item is the result of applying xxxx.m66732 to a one-item list
                // holding xxxxww.z166733, and its second item is xxxxww.m66734.
                return env.lookupVariable((Sexp) xxxx.z166731).apply(
                    env.lookupVariable((Sexp) xxxx.m66732).apply(
                        ((Sexp) xxxxww.z166733).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                        (Flowable)null, globals)
                    .cross((InternalFunction)Compound.consFunc,
                        ((Sexp) xxxxww.m66734).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                    (Flowable)null, globals);
            }
else if((match=z166735(obj,cframe,env,globals)) != KStream.theEmptyStream)
	    {
	env=env.adjoin((Frame) match.getHead());
	// Same call as the first branch, except that xxxxww.m66736 takes the place of xxxxww.m66734.
	// This branch is reached when the list pattern fails, because z166735 passes its frame
	// through.
	return env.lookupVariable((Sexp) xxxx.z166731).apply(
	    env.lookupVariable((Sexp) xxxx.m66732).apply(
	        ((Sexp) xxxxww.z166733).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
	        (Flowable)null, globals)
	    .cross((InternalFunction)Compound.consFunc,
	        ((Sexp) xxxxww.m66736).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
	    (Flowable)null, globals);
	    }
	    else return Globals.FALSE;
        }
        
        public Flowable z166735(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
        
        public Flowable m66730(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeCheckExpression means the value cannot be matched as a list, so the
            // match gives no frames.
            if((exp=WfeHelper.wfeCheckExpression(exp)) != null) 
                return z166729((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable z166729(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // An empty list cannot match, because the pattern needs at least a first element.
            if(exp != Compound.nil)
            {
                Flowable matches = z166723(exp.car, cframe, env, globals);
                // Each frame that matched the first element goes through call with label 1, which
                // binds the list's tail. For example, with a value (T a b) where T equals
                // xxxx.z166721, one frame comes out, with xxxx.m66728 bound to the segment (a b).
                return matches.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        public  Flowable z166723(Sexp exp, Frame cframe, Environment env,  Globals globals) 
        {
            Frame st=cframe;
            Flowable matches=null;
            matches=z166725(exp,cframe,env,globals);
            // The check against xxxx.z166721 runs now, and the check against xxxx.m66722 is
            // wrapped in a promise that call runs under label 0. Interleaving merges the frames of
            // both alternatives.
            return matches.interleave((Forzable) new GenericPromise(this, 0, new Object[] { exp, st, env, globals })); 
        }
        
        public Flowable m66720(Compound exp, Frame cframe, Environment env, Globals globals) { return z166727(exp,exp,cframe,env,globals); }
               
        /// <summary>
        /// Binds the whole remaining tail as a single segment value, so a tail of any length, even
        /// empty, always succeeds.
        /// </summary>
        public  Flowable z166727(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals) 
         { return cframe = cframe.addBinding(new Binding(xxxx.m66728, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));}
        
        public Flowable m66726(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            // Matches either the atom itself or a typed expression whose inner expression equals
            // it, and otherwise gives the empty stream.
            if(!exp.equalp(xxxx.m66722))
                if(!exp.typedExpressionp() || !exp.getExpression().equalp(xxxx.m66722))
            return KStream.theEmptyStream;
            return cframe;
            }
            
            public Flowable z166725(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The same test as m66726, against xxxx.z166721, which gives the first alternative for
            // the list's head.
            if(!exp.equalp(xxxx.z166721))
                if(!exp.typedExpressionp() || !exp.getExpression().equalp(xxxx.z166721))
            return KStream.theEmptyStream;
            return cframe;
        }
        
        public Flowable m66716(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
        
        
        
        /// <summary>
        /// Runs the deferred steps created by the GenericPromise and GenericInternalFunction
        /// objects above. state holds the values captured when each was created, and arg carries
        /// the frame being extended.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            switch(label)
            {
                case 0:
                return m66726((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                
                case 1:
                // For flatmap, arg is a frame produced by z166723, and state[0] is the list tail
                // to bind.
                return m66720((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                
            }
            // Any label other than 0 or 1 gives null.
            return null;
        }
    }
}
