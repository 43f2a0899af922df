/*
 * Implements a callable closure with the same matching path as its NMDATETIMEFORMAT_st
 * counterpart. apply binds the argument list to Variables.z118155. MatchRules takes its head, and
 * MatchFunctor requires the functor Variables.m18176 followed by exactly two operands, which
 * BindArguments binds into a frame. On a match, the frame extends the environment and
 * EvaluateMatch runs three forced calls before returning a final call on the first operand. That
 * final call is paired with Literals.z119499, which is the only difference from the
 * NMDATETIMEFORMAT_st class. Without a functor match, MatchDefault decides between Compound.nil
 * and Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Variables = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;


namespace Zenletia.JLCA.Maps
{
  public class com_ms_win32_NMDATETIMEFORMAT_szDisplay : ClosureAtom
  {
    public com_ms_win32_NMDATETIMEFORMAT_szDisplay(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment e=null;

      // A new environment holding args under Variables.z118155 is created; the original env is
      // left as it was.
      e = MUtils.mmpat(Variables.z118155, args, env);

      return this.MatchRules(e,globals);


    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRules (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only the head of the argument list takes part in matching.
      Sexp expr = env.lookupVariable(Variables.z118155).getHead();
      Flowable f2=null,f1=null;
      Frame cframe = PairFrame.nil;
      // KStream.theEmptyStream means no match; any other result carries the binding frame as its
      // head.
      if ((f1 = MatchFunctor( expr, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {

        env = env.adjoin((Frame)f1.getHead());

        return this.EvaluateMatch(env,globals);
      }
      else if ((f2 = MatchDefault( expr, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {

        // Default path: nothing from EvaluateMatch runs, and Compound.nil is returned.
        env = env.adjoin((Frame)f2.getHead());

        return Compound.nil;
      }
      else
  	    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
	

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      do
      {

        // Each call to Variables.m18160 receives a one-element argument list. forceAllSolutions
        // drains its stream so the three calls take effect in order before the final expression,
        // and their results are dropped.
        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.z119441).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.m19306).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.m19394).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

      	// The first operand, found under Variables.m18172, is passed through Variables.m18178. Its
      	// result and Literals.z119499 form the two arguments to Variables.m18162, whose stream is
      	// returned from this single-pass loop.
      	return env.lookupVariable(Variables.m18162).apply(env.lookupVariable(Variables.m18178).apply(env.lookupVariable(Variables.m18172).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Literals.z119499.cross(Compound.consFunc,Compound.nil)), null, globals);
      } while (false);

    }


    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
	    // A null from wfeFunctorCheckExpression means the functor is not Variables.m18176, and the
	    // empty stream is returned. Otherwise the operands after the functor are passed on to
	    // BindArguments.
	    return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Variables.m18176))!=null)? this.BindArguments(((Compound)exp).cdr,cframe,env,globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      do
      {
        // Only a two-operand list matches. For (a b), a goes to Variables.m18172 and b to
        // Variables.z118173; any other length returns the empty stream.
        if (exp.Length()==2)
        {

          cframe = cframe.addBinding(new Binding(Variables.m18172,exp.car));
      // exp advances after each binding so that exp.car always refers to the operand being bound.
      exp=exp.cdr;
      



          cframe = cframe.addBinding(new Binding(Variables.z118173,exp.car));
      exp=exp.cdr;
      


            // Returning the frame signals success to MatchRules, which adjoins its head to the
            // environment.
            return cframe;
        }
    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } while (false);

    }
  }


}
