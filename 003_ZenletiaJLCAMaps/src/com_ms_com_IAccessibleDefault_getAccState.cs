/*
 * Runs a callable closure that matches one expression against three clauses, tried in order, and
 * evaluates the body of the first clause that matches. apply binds the incoming arguments into an
 * environment. z115151 then takes the head of the m13096 binding and gives it to each clause
 * matcher, starting from an empty frame. Each matcher checks a functor, binds sub-terms into a
 * Frame, and returns that frame or KStream.theEmptyStream. The first clause splits its matching
 * across a flatmap, whose continuation comes back into this object through call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Holds the closure's defining environment through the base class; each apply rebuilds
	/// bindings from it.
	/// </summary>
	public class com_ms_com_IAccessibleDefault_getAccState:ClosureAtom
	{
		public com_ms_com_IAccessibleDefault_getAccState(Environment env):base(env)
		{
			
		}
		
        /// <summary>
        /// Binds args against the m13096 pattern in the defining environment, then dispatches on
        /// the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, this.env);
            
            return z115151(env, globals);
        }
        
        /// <summary>
        /// The clauses run in a fixed order, so a term that fits the first clause never reaches the
        /// second. A matched clause's frame is adjoined to env before its body looks up the
        /// variables the matcher bound.
        /// </summary>
        public Flowable z115151(Environment env, Globals globals)
        {
            // Only the head of the m13096 value is matched; the rest of that value is ignored
            // here.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable rslt = null;
            // Each clause starts from the same empty frame, so bindings from a failed clause never
            // leak into the next one.
            Frame cframe = PairFrame.nil;
            if ((rslt = m15156(expr, cframe, env, globals))  != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)rslt.getHead());
                {
                    
                    // Calls m13124 on a two-element list built with cross and Compound.consFunc.
                    // The first element is m13164 applied to (z113129 of m13158) followed by
                    // z114867. The second element is m13126 applied to z113129 of m13132.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114867.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
                }
            }
            // Second clause: a z113167 term with exactly one argument, which is bound to m13132.
            if ((rslt = m15158(expr, cframe, env, globals))  != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)rslt.getHead());
                {
                    
                    // Calls m13168 on a five-element list: FALSE, z113169 of m13170(), z114867, an
                    // m13172 result and m13100 of m4976. The inner z113173 call takes three
                    // values, and the last of them also evaluates m13100 of m4976.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114867.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))))), null, globals);
                }
            }
            // The third clause's matcher returns the frame it receives, so it acts as the fallback
            // when the two earlier clauses fail.
            if ((rslt = z115159(expr, PairFrame.nil, env, globals))  != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)rslt.getHead());
                {
                    return Compound.nil;
                }
            }
            // Reached only if the fallback matcher's result equals the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Matches any expression and adds no bindings.
        /// </summary>
        public Flowable z115159(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable m15158(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                Compound m;
                // wfeFunctorCheckExpression gives back the compound when its functor is z113167;
                // its cdr holds the arguments.
                if ((m = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167))  != null)
                    return z115157(m.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable z115157(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a list of exactly one element; an empty list or a longer one gives the
            // empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, exp.car));                
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First clause: a m13122 term whose first argument is a z113161 pair and which has exactly
        /// one further argument. For example, (m13122 (z113161 a b) c) binds m13158=a, m13108=b and
        /// m13132=c.
        /// </summary>
        public Flowable m15156(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                Compound m;
                if ((m = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122))  != null)
                    return z115155(m.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable z115155(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the first argument alone; m15154 yields a single frame or the empty
                // stream.
                Flowable rslt = m15154(exp.car, cframe, env, globals);
                // Runs the rest of the arguments through call label 0 for each frame from the
                // first match, keeping the bindings of m13158 and m13108.
                return rslt.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation step. It binds m13132 only when exactly one argument remains after the
        /// z113161 term.
        /// </summary>
        public Flowable m15152(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, exp.car));                
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m15154(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                Compound m;
                // Checks that the first argument's functor is z113161 before its two arguments are
                // taken apart.
                if ((m = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))  != null)
                    return z115153(m.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable z115153(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length() must be exactly 2. With one argument, or with three, nothing is bound and
            // the empty stream is returned.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, exp.car));                
                exp = exp.cdr;
                // exp has already moved past the first element, so exp.car is now the second
                // argument.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, exp.car));                
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Dispatches flatmap continuations. The state array is laid out by the
        /// GenericInternalFunction built in z115155: remaining arguments, environment, globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case 0:
                    // arg is the frame produced by the preceding match step.
                    return m15152((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            // Any label other than 0 returns null.
            Flowable rslt = null;
            return rslt;
        }
	}
	
}
