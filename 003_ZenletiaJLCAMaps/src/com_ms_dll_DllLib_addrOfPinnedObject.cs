/*
 * Provides a closure whose argument expression is tested against two rule shapes, and the first
 * shape that fits decides the return value. apply matches the arguments with MUtils.mmpat, and
 * MatchRules reads the head of what is bound under m64544. Every matching step returns either a
 * Frame of bindings or KStream.theEmptyStream, and MatchRules branches by comparing the result
 * with that empty stream. For the first rule, the head match and the tail check are joined by
 * flatmap, which re-enters this object through call with label 0.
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

    public class com_ms_dll_DllLib_addrOfPinnedObject: ClosureAtom
    {
      public com_ms_dll_DllLib_addrOfPinnedObject(Environment env): base(env){}
    
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
        Environment temp= null;
        
        // The environment from mmpat is the one MatchRules searches for m64544, so both places
        // must use the same key.
        temp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
        return MatchRules(temp, globals);
      }
      
      
      public Flowable MatchRules(Environment env, Globals globals)
      {
        Sexp atobuscar = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
        Flowable resultado = null;
        Frame cFrame = PairFrame.nil;
        // Order matters: the first rule is checked before the second, so an expression matching
        // both shapes never reaches the second branch.
        if((resultado = MatchFirstRule(atobuscar, cFrame, env, globals)) != KStream.theEmptyStream)
        {
          // Only the head of the result stream, a single frame, is adjoined to the environment.
          env = env.adjoin((Frame)resultado.getHead());
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164609);
        }
        else if((resultado = MatchSecondRule(atobuscar, cFrame, env, globals)) != KStream.theEmptyStream)
        {
          env = env.adjoin((Frame)resultado.getHead());
          // The value bound under z164631 is invoked with no arguments and a null expression.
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
        // A non-null result means the functor matched, and the result is then treated as a
        // Compound whose cdr is the argument list.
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
          // Each frame from the head match reaches call with label 0, which receives the rest of
          // the arguments, env and globals from this state array.
          return atomask.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
        }
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable BindFirstRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        // Exactly one trailing element is accepted. With F for z164561 and G for m64576, (F (G a
        // b) c) binds c under m64626, while an empty or longer tail gives the empty stream.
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
        // (G a b) binds a under z164573 and b under m64556, while any argument count other than
        // two fails.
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
          atomask = BindFirstRuleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
      }
        // Labels other than 0 leave the result null.
        return atomask;
      }
    
    }
}
