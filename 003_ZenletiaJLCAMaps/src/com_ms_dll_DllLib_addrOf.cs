/*
 * Implements a callable closure that tests its argument expression against two rule shapes in
 * order and, for the first that fits, adjoins the resulting binding frame to the environment and
 * returns that rule's result. apply passes the arguments to MUtils.mmpat, and MatchRules takes the
 * head of the value bound under m64544 as the expression to test. Each matching method returns
 * either a Frame of new bindings or KStream.theEmptyStream on mismatch. The first rule's nested
 * match is chained through flatmap, which calls back into call with label 0 to check the trailing
 * argument.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;

    public class com_ms_dll_DllLib_addrOf: ClosureAtom
    {
      public com_ms_dll_DllLib_addrOf(Environment env): base(env){}
    
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
        Environment temp= null;
        
        // MatchRules looks up m64544 in the environment returned here, so this key and the one
        // used there must stay the same.
        temp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
        return MatchRules(temp, globals);
      }
      
      
      public Flowable MatchRules(Environment env, Globals globals)
      {
        Sexp atobuscar = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
        Flowable resultado = null;
        Frame cFrame = PairFrame.nil;
        // The rules are tried in a fixed order and the first non-empty result wins, so an
        // expression that fits both shapes takes the first branch.
        if((resultado = MatchFirstRule(atobuscar, cFrame, env, globals)) != KStream.theEmptyStream)
        {
          // Only the first frame of the result stream is adjoined, and any further matches are
          // ignored.
          env = env.adjoin((Frame)resultado.getHead());
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164609);
        }
        else if((resultado = MatchSecondRule(atobuscar, cFrame, env, globals)) != KStream.theEmptyStream)
        {
          env = env.adjoin((Frame)resultado.getHead());
          // The value under z164631 is applied with an empty argument list and a null expression,
          // so it must accept being called with no arguments.
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
        }
        else if((resultado = MatchDefault(atobuscar, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
          env = env.adjoin((Frame)resultado.getHead());
          return Compound.nil;
        }
        else
          return Globals.FALSE;
      }
      
      
      public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
        return  cframe;
      }
      
      public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
          return BindSecondRuleArgument(((Compound)exp).cdr, cframe, env, globals);
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable BindSecondRuleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
          cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp.car));
          return cframe;
        }
        else
          return KStream.theEmptyStream;
      }
      
      
      public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
          return MatchFirstRuleArguments(((Compound)exp).cdr, cframe, env, globals);
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable MatchFirstRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if(exp != Compound.nil)
        {
          Flowable atomask = MatchFirstRuleHead(exp.car, cframe, env, globals);
          // flatmap passes each frame from the head match to call with label 0. The state array
          // carries the remaining arguments, env and globals so that the tail check extends that
          // same frame.
          return atomask.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
        }
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable BindFirstRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        // Take F as the z164561 functor and G as the m64576 functor. For (F (G a b) c) the tail is
        // (c), and c is bound under m64626. Both (F (G a b)) and (F (G a b) c d) yield the empty
        // stream.
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
          cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp.car));
          return cframe;
        }
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable MatchFirstRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
          return BindFirstRuleHeadArguments(((Compound)exp).cdr, cframe, env, globals);
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable BindFirstRuleHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        // Exactly two arguments are required. For (G a b), a goes under z164573 and b under
        // m64556, while (G a) fails.
        if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
          exp = exp.cdr; 
          cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
          exp = exp.cdr;
          return cframe;
        }
        else
          return KStream.theEmptyStream;
      }
      
      
      public override Flowable call(int label, object[] state, Sexp arg)
      {
        Flowable atomask = null;
      switch(label)
      {
        case 0:
          // The state slots follow the order built in MatchFirstRuleArguments: remaining
          // arguments, environment, then globals. The frame from the head match arrives as arg.
          atomask = BindFirstRuleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
      }
        return atomask;
      }
    
    }
}
