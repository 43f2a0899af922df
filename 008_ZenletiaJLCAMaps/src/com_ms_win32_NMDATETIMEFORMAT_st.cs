/*
 * Implements a callable closure that matches its first argument against a functor form with
 * exactly two operands. On success it evaluates a fixed sequence of calls that uses the first
 * operand. apply stores the argument list under Variables.z118155, and MatchRules takes its head.
 * MatchFunctor checks the functor against Variables.m18176, and BindArguments puts the two
 * operands into a frame. When that frame is produced, it is adjoined to the environment and
 * EvaluateMatch runs. Otherwise MatchDefault is tried, and if that also yields the empty stream,
 * Globals.FALSE is returned.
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
  public class com_ms_win32_NMDATETIMEFORMAT_st : ClosureAtom
  {
    public com_ms_win32_NMDATETIMEFORMAT_st(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment e=null;

      // The argument list is bound to Variables.z118155 in a fresh environment; MatchRules reads
      // it from there.
      e = MUtils.mmpat(Variables.z118155, args, env);

      return this.MatchRules(e,globals);


    }



    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRules (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only the first argument is matched; later arguments are ignored.
      Sexp expr = env.lookupVariable(Variables.z118155).getHead();
      Flowable f2=null,f1=null;
      Frame cframe = PairFrame.nil;
      // cframe starts as the empty PairFrame and BindArguments extends it, so on success the
      // operand bindings reach EvaluateMatch through the head of f1.
      if ((f1 = MatchFunctor( expr, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {

        env = env.adjoin((Frame)f1.getHead());

        return this.EvaluateMatch(env,globals);
      }
      else if ((f2 = MatchDefault( expr, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {

        // Reached only when the functor match fails. This path returns Compound.nil without
        // running any of the calls in EvaluateMatch.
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

        // The three calls to Variables.m18160 run in order, each with a one-element argument list.
        // forceAllSolutions drains every result so its effects complete before the next step, and
        // the values are discarded.
        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.z119441).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.m19306).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.m19394).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

      	// Variables.m18172 now holds the first operand bound by BindArguments. It is passed
      	// through Variables.m18178 and paired with Literals.m19432 as the two arguments to
      	// Variables.m18162, whose result is returned. The loop body runs once.
      	return env.lookupVariable(Variables.m18162).apply(env.lookupVariable(Variables.m18178).apply(env.lookupVariable(Variables.m18172).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Literals.m19432.cross(Compound.consFunc,Compound.nil)), null, globals);
      } while (false);

    }


    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
	    // wfeFunctorCheckExpression returns null when the expression does not have the functor
	    // Variables.m18176. Otherwise the cdr, which is the operand list after the functor, goes
	    // to BindArguments; a form with functor and operands a and b yields the list (a b).
	    return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Variables.m18176))!=null)? this.BindArguments(((Compound)exp).cdr,cframe,env,globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      do
      {
        // Exactly two operands are required. A list of one or three operands yields the empty
        // stream, and MatchRules falls through to MatchDefault.
        if (exp.Length()==2)
        {

          // For (a b), a is bound to Variables.m18172; exp then advances so that car is the next
          // operand.
          cframe = cframe.addBinding(new Binding(Variables.m18172,exp.car));
      exp=exp.cdr;
      



          // The second operand, b in the example, is bound to Variables.z118173.
          cframe = cframe.addBinding(new Binding(Variables.z118173,exp.car));
      exp=exp.cdr;
      


            // The frame is returned as the match result, and MatchRules takes its head as the
            // frame to adjoin.
            return cframe;
        }
    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } while (false);

    }
  }


}
