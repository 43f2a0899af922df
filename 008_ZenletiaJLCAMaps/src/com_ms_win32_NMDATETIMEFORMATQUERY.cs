/*
 * Implements a callable closure. apply stores the incoming argument list under Variables.z118155,
 * and MatchRules then takes the first element of that list as the expression to match. MatchRules
 * tries MatchPattern first and then MatchDefault. Only when a matcher returns something other than
 * the empty stream does it extend the environment and continue. EvaluateMatch looks up the
 * functions it calls in that extended environment, so those names must be bound there before it
 * runs.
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
  public class com_ms_win32_NMDATETIMEFORMATQUERY : ClosureAtom
  {
    public com_ms_win32_NMDATETIMEFORMATQUERY(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment e=null;

      // MUtils.mmpat returns a new environment in which args is bound to Variables.z118155;
      // MatchRules reads the arguments back from that binding rather than from args.
      e = MUtils.mmpat(Variables.z118155, args, env);

      return MatchRules(e,globals);


    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRules (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only the head of the bound argument list is matched; any further arguments are not looked
      // at here.
      Sexp expr = env.lookupVariable(Variables.z118155).getHead();
      Flowable f2=null,f1=null;
      Frame cframe = PairFrame.nil;
      // The matchers signal failure by returning KStream.theEmptyStream; any other result is
      // treated as a stream whose head is the frame of bindings.
      if ((f1 = MatchPattern( expr, PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {



        // The match frame is layered onto the environment so that EvaluateMatch can see whatever
        // bindings the match produced.
        env = env.adjoin((Frame)f1.getHead());

        return EvaluateMatch(env,globals);

      }
      else if ((f2 = MatchDefault( expr, PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {



        env = env.adjoin((Frame)f2.getHead());

        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

      }
      else
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
	/// <summary>
	/// Returns the frame it is given unchanged, without inspecting expr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
	

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      do
      {

        // The three calls to the function under Variables.m18160 run in this order, each with a
        // one-element argument list. forceAllSolutions drains each result stream, so its effects
        // finish before the next call, and the values are discarded.
        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.m19508).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.m19306).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

        env.lookupVariable(Variables.m18160).apply(env.lookupVariable(Variables.z119509).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();

      	// The result comes from Variables.m18162 applied to two arguments: Variables.z118163
      	// applied to the value of Variables.m18164 (itself called with no arguments), then
      	// Literals.m19510. The do-while(false) body runs once and always leaves through this
      	// return.
      	return env.lookupVariable(Variables.m18162).apply(env.lookupVariable(Variables.z118163).apply(env.lookupVariable(Variables.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Literals.m19510.cross(Compound.consFunc,Compound.nil)), null, globals);
      } while (false);

    }

	/// <summary>
	/// Hands back its frame argument unchanged with no test on expr, so which branch MatchRules
	/// takes depends only on the frame passed in.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
  }


}
