/*
 * Rewrites one pattern-matched argument into a new call expression, acting as a closure in an
 * environment-based rule evaluator. apply binds the incoming arguments under m33076. m36532 then
 * takes the head of that binding and tries three matchers in turn: a nested two-level pattern, a
 * one-argument pattern, then a catch-all. Each matcher returns either a Frame of bindings or
 * KStream.theEmptyStream, and the first non-empty result is adjoined to the environment before its
 * branch looks up the bound names.
 */
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	
		public class com_ms_directX_DirectDrawPalette_initialize : ClosureAtom
	     {
	       /// <summary>
	       /// The constructor hands env to ClosureAtom, and apply later matches arguments against
	       /// that captured environment.
	       /// </summary>
	       public com_ms_directX_DirectDrawPalette_initialize(Environment env):base(env){}
	
	    /// <summary>
	    /// args is matched against pattern m33076 in the captured env, producing newenv; exp is not
	    /// read here.
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
                 Environment newenv = null;
                 
                
    	    	//Method parameter binder
    	    	newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
    	    	
    
               // All of the case analysis and rewriting happens in m36532, on the environment that
               // holds the m33076 binding.
               return m36532(newenv,globals);
          
        }
    
        public Flowable m36532(Environment env, Globals globals)
        {
          // evalParameter is the head of the value bound to m33076, and fr starts as the empty
          // PairFrame, so each matcher builds its bindings from scratch.
          Sexp evalParameter = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();Flowable fvalue;Frame fr = PairFrame.nil;
                // First case: the head has functor z133097 and two arguments, where the first is
                // an m33092 term with exactly two arguments. Example: z133097(m33092(a, b), c)
                // yields m33088=a, z133089=b and z133227=c.
                if ((fvalue = z136537(evalParameter,fr,env,globals)) != KStream.theEmptyStream) {
                            // Adjoining the head of the returned stream makes those bindings
                            // visible; without it, the lookups of m33088 and z133227 below would
                            // not see the matched values.
                            env = env.adjoin(((Frame)fvalue.getHead()));
                            // Calls m33098 with two arguments. The first is z133099 over m33100(a)
                            // and the constant m25988. The second is z133101 over z133147 applied
                            // to m33080(m27210) and m33100(c). Each cross with Compound.consFunc
                            // puts a value in front of the list built so far, ending in
                            // Compound.nil.
                            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m25988).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m27210).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                        }
                        else if ((fvalue = z136539(evalParameter,fr,env,globals)) != KStream.theEmptyStream) {
                            // This branch is reached only when the first case fails; the single
                            // argument of an m33104 term is now bound to z133227.
                            env = env.adjoin(((Frame)fvalue.getHead()));
                            // Calls z133105 with TRUE and one composite list built from the
                            // results of z133107 and m33108, the constant m25988, and a z133109
                            // term. Inside that term, the z133227 value goes to
                            // MUtils.theexecuting with z133113, and m33080 is applied to m27210
                            // and m7352.
                            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m25988).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m27210).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
                        }
                        else if ((fvalue = m36540(evalParameter,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
                            // m36540 returns PairFrame.nil unchanged, so this adjoin adds no
                            // bindings.
                            env = env.adjoin(((Frame)fvalue.getHead()));
                            // Any head that matches neither pattern above yields an empty Compound
                            // rather than a rewritten call.
                            return Compound.nil;
                        }else return Globals.FALSE;}
    
          /// <summary>
          /// Catch-all matcher: it ignores expr and returns cframe as given, which is how the third
          /// branch accepts any head.
          /// </summary>
          public Flowable m36540(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe;}
    
          /// <summary>
          /// wfeFunctorCheckExpression yields null unless exp has functor m33104; on success, only
          /// the argument list (cdr) is passed on.
          /// </summary>
          public Flowable z136539(Sexp exp, Frame cframe, Environment env,Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null){return m36538(((Compound)exp).cdr,cframe,env,globals);}else return KStream.theEmptyStream;}
          public Flowable m36538(Compound exp, Frame cframe, Environment env,Globals globals)
    
    {
              // Exactly one argument is required: a non-nil list whose tail is nil. Zero
              // arguments, or two or more, fail.
              if ((exp != Compound.nil && exp.cdr == Compound.nil))
              {
                // addBinding returns the extended frame, so the result is reassigned before it is
                // returned.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227,(Flowable)(exp.car)));return cframe;
                
              }
              else return KStream.theEmptyStream;}
    
          /// <summary>
          /// The same functor check as z136539 but for z133097; the argument list then goes to
          /// m36536.
          /// </summary>
          public Flowable z136537(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null){return m36536(((Compound)exp).cdr,cframe,env,globals);}else return KStream.theEmptyStream;}
          public Flowable m36536(Compound exp, Frame cframe, Environment env,Globals globals)
    
    {
              // An empty argument list fails at once; otherwise the first argument is matched and
              // the rest is deferred.
              if (exp != Compound.nil)
              {
                // The continuation state holds the remaining arguments, env and globals in that
                // order, and call reads them back by index 0, 1 and 2.
                Flowable f0 =  z136535(exp.car,cframe,env,globals);com_ms_directX_DirectDrawPalette_initialize myself = this;int _expLabel = 0;object [] _expState = new object[]{exp.cdr,env,globals};InternalFunction _expFunctor;
                // flatmap hands the frame from the first argument's match to call with label 0,
                // which checks the rest of the list.
                return f0.flatmap(_expFunctor = new GenericInternalFunction(myself,_expLabel,_expState));
                
              }
              else return KStream.theEmptyStream;}
    
          /// <summary>
          /// Continuation step for the first pattern: it requires exactly one remaining argument
          /// and binds it to z133227 in the frame from the first argument. For z133097(m33092(a,
          /// b), c) it receives (c) and adds z133227=c.
          /// </summary>
          public Flowable z136533(Compound exp, Frame cframe, Environment env,Globals globals)
    
    {
              if ((exp != Compound.nil && exp.cdr == Compound.nil))
              {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227,(Flowable)(exp.car)));return cframe;
                
              }
              else return KStream.theEmptyStream;}
    
          /// <summary>
          /// Matches the first argument of the outer pattern against functor m33092.
          /// </summary>
          public Flowable z136535(Sexp exp, Frame cframe, Environment env,Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null){return m36534(((Compound)exp).cdr,cframe,env,globals);}else return KStream.theEmptyStream;}
          public Flowable m36534(Compound exp, Frame cframe, Environment env,Globals globals)
    
    {
              // Exactly two arguments are required; any other length fails.
              if (exp.Length() == 2)
              {
                // Binds the first argument to m33088 and the second to z133089, stepping exp to
                // its cdr after each.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,(Flowable)(exp.car)));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,(Flowable)(exp.car)));exp = exp.cdr;return cframe;
                
              }
              else return KStream.theEmptyStream;}
         
          /// <summary>
          /// Dispatch point for continuations created in m36536; label 0 is the only case, and any
          /// other label returns null.
          /// </summary>
          public override Flowable call(int label, object[] state, Sexp arg)
          {
            	// state[0] and arg are cast back to the types stored in m36536: the remaining
            	// argument list, and the frame from the first match.
            	Flowable tvalue = null;switch (label) {case 0 : tvalue = z136533(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));break;default: break;}
            	return tvalue;
          }
         
	  }
}
