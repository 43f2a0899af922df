/*
 * Matches one argument expression and, on success, runs three calls looked up in the environment.
 * apply binds args under m5224, and z16643 reads that binding's head and tries the matcher pair
 * z16645/m6644. It adjoins the returned frame so that m6646 can look up z15255. When nothing
 * matches, z16647 returns the empty frame as given, and the closure yields Compound.nil.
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
    public class com_ms_win32_JOB_INFO_2_pDriverName : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_2_pDriverName(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The args are reachable only through the m5224 name afterwards, so this binding must
            // precede z16643.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
        return z16643(env, globals);  
    }

	//Now the inner (3rd level ) method for the body of the functor.

		public Flowable z16643(Environment env, Globals globals)
		{	Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable retVal = null;
			Frame cframe = PairFrame.nil;
			// On a match, the head of the returned frame is adjoined. For the arguments (a b),
			// z15255 is bound to a and z15241 to b.
			if ((retVal = z16645(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{	env = env.adjoin((Frame)retVal.getHead());
				return m6646(env, globals);
			}
			else if ((retVal = z16647(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{	env = env.adjoin((Frame)retVal.getHead());return Compound.nil;}
			else return Globals.FALSE;
		}		   


      /// <summary>
      /// Fallback clause: it returns its input frame, PairFrame.nil, so every expression that fails
      /// z16645 ends in Compound.nil.
      /// </summary>
      public Flowable z16647(Sexp expr , Frame cframe, Environment env ,Globals globals) { return cframe;}


// next level
        public Flowable m6646(Environment env, Globals globals)
        {
            // forceAllSolutions completes each of these two calls before the final one runs, and
            // their results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z15231 is applied to two elements: m5260 applied to the bound z15255, followed by
            // the constant xxxxx.m3086.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m3086.cross(Compound.consFunc, Compound.nil)), null, globals);    
        }

//The matcher header method
		public Flowable z16645(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	Sexp tmp;
			// Only expressions that pass the functor check against m5258 proceed, and cdr drops
			// the functor so only its arguments remain.
			if ((tmp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return m6644(((Compound) tmp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

	//Now the inner method for the matcher

          public Flowable m6644(Compound exp,Frame cframe,Environment env,Globals globals)
          {
            // Exactly two arguments are required. The inputs (a) and (a b c) yield the empty
            // stream, which sends z16643 to its fallback.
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
