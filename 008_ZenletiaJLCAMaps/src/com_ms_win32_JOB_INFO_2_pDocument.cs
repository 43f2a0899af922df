/*
 * Matches one argument expression and, on success, runs three calls looked up in the environment.
 * apply binds args under m5224, and m6634 takes the head of that binding and tries the matcher
 * pair m6636/z16635. It adjoins the frame they return so that z16637 can read z15255. If nothing
 * matches, m6638 returns the empty frame unchanged, and the closure yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_JOB_INFO_2_pDocument : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_2_pDocument(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The body reads the args back only through the m5224 name, so this binding must come
            // before m6634.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
        return m6634(env, globals);  
    }

	//Now the inner (3rd level ) method for the body of the functor.

		public Flowable m6634(Environment env, Globals globals)
		{	Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable retVal = null;
			Frame cframe = PairFrame.nil;
            // A match returns a frame whose head is adjoined here. For the arguments (a b), that
            // frame binds z15255 to a and z15241 to b.
            if ((retVal = m6636(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{	env = env.adjoin((Frame)retVal.getHead());
				return z16637(env, globals);
			}
            else if ((retVal = m6638(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{	env = env.adjoin((Frame)retVal.getHead());return Compound.nil;}
			else return Globals.FALSE;
		}		   


        /// <summary>
        /// Fallback clause: it hands back the frame it received, PairFrame.nil, so an expression
        /// that fails m6636 ends in Compound.nil.
        /// </summary>
        public Flowable m6638(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }


        // next level
        public Flowable z16637(Environment env, Globals globals)
        {
            // forceAllSolutions runs each of these two z15229 calls fully before the final call,
            // and their results are not used.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z15231 receives a two-element list: m5260 applied to the bound z15255, then the
            // constant xxxxx.m6486.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6486.cross(Compound.consFunc, Compound.nil)), null, globals);    
        }

//The matcher header method
		public Flowable m6636(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	Sexp tmp;
			// Only expressions passing the functor check against m5258 go on, and cdr strips the
			// functor and leaves its arguments.
			if ((tmp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return z16635(((Compound) tmp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

	//Now the inner method for the matcher

          public Flowable z16635(Compound exp,Frame cframe,Environment env,Globals globals)
          {
            // Exactly two arguments are accepted. The inputs (a) and (a b c) give the empty
            // stream, which sends m6634 to its fallback.
            if (exp.Length() == 2)
             {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
                exp = exp.cdr;
                return cframe;
               }
               return KStream.theEmptyStream;
           }
    }
}
