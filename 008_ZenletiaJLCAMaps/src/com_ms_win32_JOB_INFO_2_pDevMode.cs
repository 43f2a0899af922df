/*
 * Matches one argument expression and, on success, runs three calls looked up in the environment.
 * apply binds args under m5224, and z16625 reads the head of that binding and tries the matcher
 * pair z16627/m6626. It then adjoins the resulting frame so that m6628 can read z15255. If nothing
 * matches, z16629 returns the empty frame, and the closure yields Compound.nil.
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
    public class com_ms_win32_JOB_INFO_2_pDevMode : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_2_pDevMode(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The body reads the args back only through the m5224 name, so this binding must
            // happen before z16625 runs.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
        return z16625(env, globals);  
    }

	//Now the inner (3rd level ) method for the body of the functor.

		public Flowable z16625(Environment env, Globals globals)
		{	Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable retVal = null;
			Frame cframe = PairFrame.nil;
			// A successful match returns a frame whose head is adjoined here. For the arguments (a
			// b), it binds z15255 to a and z15241 to b.
			if ((retVal = z16627(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{	env = env.adjoin((Frame)retVal.getHead());
				return m6628(env, globals);
			}
			else if ((retVal = z16629(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{	env = env.adjoin((Frame)retVal.getHead());return Compound.nil;}
			else return Globals.FALSE;
		}		   


      /// <summary>
      /// Fallback clause: it returns the frame it was given, PairFrame.nil, so any non-matching
      /// expression ends in Compound.nil.
      /// </summary>
      public Flowable z16629(Sexp expr , Frame cframe, Environment env ,Globals globals) { return cframe;}


// next level
        public Flowable m6628(Environment env, Globals globals)
        {
            // forceAllSolutions drives each of these two calls to completion before the final
            // call, and their results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z15231 applied to a two-element list: m5260 applied to the bound
            // z15255, followed by the constant xxxxx.z12913.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z12913.cross(Compound.consFunc, Compound.nil)), null, globals);    
        }

//The matcher header method
		public Flowable z16627(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	Sexp tmp;
			// Only expressions that pass the functor check against m5258 go on, and cdr drops the
			// functor so only its arguments remain.
			if ((tmp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return m6626(((Compound) tmp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

	//Now the inner method for the matcher

          public Flowable m6626(Compound exp,Frame cframe,Environment env,Globals globals)
          {
            // Exactly two arguments are required. The inputs (a) and (a b c) both give the empty
            // stream.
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
