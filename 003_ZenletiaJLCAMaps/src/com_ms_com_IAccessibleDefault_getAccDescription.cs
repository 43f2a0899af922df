/*
 * A closure that matches its call arguments against a single pattern variable, then rewrites the
 * bound expression by trying three shape matchers in a fixed order and building a new expression
 * from whichever one succeeds first. Each matcher returns either a binding frame or
 * KStream.theEmptyStream. The first success is adjoined to the environment so the builder can read
 * the captured parts by name. The two-level shape is matched in two steps, joined by flatmap and
 * the label-0 dispatch in call.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    #region class:?com_ms_com_IAccessibleDefault_getAccDescription
    /// <summary>
    ///  Source:
    ///  public String getAccDescription() throws { ... }
    /// </summary>	
    public class com_ms_com_IAccessibleDefault_getAccDescription : ClosureAtom
    {
      
        #region constructor
        /// <summary>
        /// Only forwards the environment to ClosureAtom. The class keeps no state of its own.
        /// </summary>
        public com_ms_com_IAccessibleDefault_getAccDescription(Environment env) : base(env)
		{
        
		}
        #endregion constructor

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment extenv = null;    

            // Binds the incoming argument list to the pattern variable m13096 in an environment
            // extended from the closure's own env. m15036 then reads that binding back.
            extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return this.m15036(extenv, globals);
        }



        /// <summary>
        /// Only the head of the m13096 binding is examined. Every matcher starts from the empty
        /// PairFrame.nil, so no binding from one attempt carries over to the next.
        /// </summary>
        public Flowable m15036(Environment env, Globals globals)
        {
        	Sexp xm13096 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
        	Flowable xres115041 = null;
        	Frame xres115042 = PairFrame.nil;
        	
        	if ((xres115041=z115041(xm13096,xres115042,env,globals)) != KStream.theEmptyStream) {
        		// getHead takes the first frame of the matcher's stream, and adjoining it makes
        		// m13158 and m13132 visible to the lookups below.
        		env = env.adjoin((Frame)xres115041.getHead());
        		// Builds the value m13124 applied to a two-element list. The first element is
        		// m13164 applied to (z113129 of m13158, z114743). The second is m13126 applied to
        		// z113129 of m13132. The binding m13108 captured by m15038 is not used here.
        		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114743.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        	} else if ((xres115041=z115043(xm13096,xres115042,env,globals)) != KStream.theEmptyStream) {
        		env = env.adjoin((Frame)xres115041.getHead());
        		// Calls m13168 with a five-element list. In order, it holds FALSE, z113169 applied
        		// to the result of m13170, the constant z114743, m13172 applied to a three-part
        		// z113173 call, and m13100 applied to m2582. The bound m13132 reaches the output
        		// only through MUtils.theexecuting.
        		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114743.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
        	} else if ((xres115041=m15044(xm13096,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
        		env = env.adjoin((Frame)xres115041.getHead());
        		// m15044 does not look at the expression, so this branch yields the empty compound
        		// with an empty frame.
        		return Compound.nil;
        	} else return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns the frame it receives, unchanged, without checking the expression.
        /// </summary>
        public Flowable m15044(Sexp expr,Frame cframe,Environment env,Globals globals) {
        
        	return cframe;
        }


        /// <summary>
        /// Matches a z113167 functor and passes its argument list on to m15042.
        /// </summary>
        public Flowable z115043(Sexp exp,Frame cframe,Environment env,Globals globals) {
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return this.m15042((Compound)exp.cdr,cframe,env,globals);
        	else return KStream.theEmptyStream;
        }


        public Flowable m15042(Compound exp,Frame cframe,Environment env,Globals globals) {
        	// Requires exactly one argument. For example, the argument list (x) binds m13132 to x,
        	// while () or (x y) fails.
        	if (exp!=Compound.nil && exp.cdr==Compound.nil) {
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,(Flowable)exp.car));
        		return cframe;
        	} else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Matches the outer m13122 functor. The inner shape is checked by m15040.
        /// </summary>
        public Flowable z115041(Sexp exp,Frame cframe,Environment env,Globals globals) {
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return this.m15040((Compound)exp.cdr,cframe,env,globals);
        	else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Needs at least one argument. The first one must be a z113161 term, and the rest are
        /// handled later by z115037.
        /// </summary>
        public Flowable m15040(Compound exp,Frame cframe,Environment env,Globals globals) {
        	if (exp!=Compound.nil) {
        		Flowable xr = this.z115039(exp.car,cframe,env,globals);
        		// Each frame from z115039 is passed, together with the remaining arguments, env
        		// and globals, to call with label 0. The result is therefore a stream of frames
        		// that also hold m13132.
        		return xr.flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
        		} else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the inner z113161 functor and passes its arguments to m15038.
        /// </summary>
        public Flowable z115039(Sexp exp,Frame cframe,Environment env,Globals globals) {
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return this.m15038((Compound)exp.cdr,cframe,env,globals);
        	else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Runs after the inner match. The arguments after the z113161 term must be exactly one,
        /// and that one is bound as m13132. Overall, m13122(z113161(a, b), c) yields m13158=a,
        /// m13108=b and m13132=c.
        /// </summary>
        public Flowable z115037(Compound exp,Frame cframe,Environment env,Globals globals) {
        	if (exp!=Compound.nil && exp.cdr==Compound.nil) {
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,(Flowable)exp.car));
        		return cframe;
        	} else return KStream.theEmptyStream;
        }


        public Flowable m15038(Compound exp,Frame cframe,Environment env,Globals globals) {
        	// Requires exactly two inner arguments. They are bound in order to m13158 and m13108,
        	// and anything else fails.
        	if (exp.Length()==2) {
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));
        		exp = exp.cdr;
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));
        		exp = exp.cdr;
        		return cframe;
        	} else return KStream.theEmptyStream;
        }



        /// <summary>
        /// Continuation entry used by the GenericInternalFunction built in m15040. The state array
        /// must be laid out as remaining arguments, then env, then globals, and arg is the frame
        /// produced so far.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
        	Flowable result = null;
        	switch(label) {
        		case 0: result = this.z115037((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;

        	}
        	// Labels other than 0 leave result as null.
        	return result;
        }

    }
    #endregion class:?com_ms_com_IAccessibleDefault_getAccDescription
}
