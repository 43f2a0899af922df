/*
 * Matches the closure's arguments, tests whether their head is a compound with functor xxxx.m5258
 * and exactly two operands, and if so binds the operands and makes two calls on values from the
 * environment. apply builds an environment from the pattern match, and m7154 picks a branch. m7156
 * and z17155 produce the binding frame, and z17157 makes the calls. The frame is adjoined to env
 * before z17157 looks up xxxx.z15255, so the match must succeed first. When it does not, z17159 is
 * tried, and the result is Compound.nil or Globals.FALSE.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// Declares no fields of its own; env and globals are passed explicitly through every method, so
 /// nothing per call is stored on the instance.
 /// </summary>
 public class com_ms_win32_JOYINFO_wYpos : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  public com_ms_win32_JOYINFO_wYpos(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
/// <summary>
/// Matches args against pattern xxxx.m5224 in the environment held by the base ClosureAtom, and
/// hands the environment returned by mmpat to m7154.
/// </summary>
public    override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
     Zenletia.Kablok.Runtime.evaluator.environments.Environment _var0= null;
    _var0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m5224, args, env);
    return m7154(  _var0 ,  globals );
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7154 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // The expression tested is the head of the value the match bound to xxxx.m5224.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(xxxx.m5224).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable responseZ17159 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeZ17159 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The functor match is tried before z17159; a branch fails only when it returns
// KStream.theEmptyStream.
if ((responseZ17159= m7156( result , cframeZ17159 , env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // Adjoins the frame held in the response's head to env, so z17157 can read the operands
      // bound as xxxx.z15255 and xxxx.z15241.
      env = env.adjoin((Frame)responseZ17159.getHead());
      return z17157(env , globals);
    }
else  if ((responseZ17159= z17159( result , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      env = env.adjoin((Frame)responseZ17159.getHead());
      // The fallback branch makes no call and yields the empty compound.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
else
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
  }
  /// <summary>
  /// Fallback matcher: it returns cframe as given and never reads expr; its only caller passes
  /// PairFrame.nil.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17159 ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
  return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17157 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // Calls the value of xxxx.z15229 on a list made by crossing the value of xxxx.m7118 onto nil
    // with consFunc; forceAllSolutions runs the full stream, and its result is dropped, so this
    // completes before the returned call.
    env.lookupVariable(xxxx.z15229
).apply(env.lookupVariable(xxxx.m7118
).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    // Returns the value of xxxx.z15231 applied to a list of two items: xxxx.m5260 applied to the
    // operand bound as xxxx.z15255, followed by the constant xxxxx.m7158.
    return env.lookupVariable(xxxx.z15231
).apply(env.lookupVariable(xxxx.m5260
).apply(env.lookupVariable(xxxx.z15255
).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.m7158
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
;
  }
  /// <summary>
  /// Passes on only if wfeFunctorCheckExpression finds functor xxxx.m5258; the compound's cdr, its
  /// operand list, goes to z17155, and a null result gives the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7156 ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5258
)) != null)
      return z17155((( Compound)exp).cdr , cframe , env , globals);
    else
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17155 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // Exactly two operands are required: (f a b) binds a and b, while (f a) or (f a b c) yields
    // the empty stream with cframe unchanged.
    if (exp.Length()== 2)
      {
	// Binds the first operand to xxxx.z15255, which z17157 later feeds to xxxx.m5260, then
	// advances to the remaining operand.
	cframe= cframe.addBinding(new Binding(xxxx.z15255
, (Flowable) exp.car));
	exp= exp.cdr;
	// Binds the second operand to xxxx.z15241; reassigning cframe keeps the frame returned by
	// addBinding.
	cframe= cframe.addBinding(new Binding(xxxx.z15241
, (Flowable) exp.car));
	exp= exp.cdr;
	return cframe;
      }
    else
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
}
