/*
 * Matches the closure's arguments, checks that their head is a compound with functor xxxx.m5258
 * and exactly two operands, and if so binds the operands and makes two calls on values from the
 * environment. apply builds an environment from the pattern match, and m7164 chooses a branch.
 * m7166 and z17165 build the binding frame, and z17167 makes the calls. The frame is adjoined
 * before z17167 reads xxxx.z15255, so the calls depend on a successful match. On a mismatch,
 * z17169 is tried, and the result is Compound.nil or Globals.FALSE.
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
 /// Has no fields of its own; each method receives env and globals as parameters, so no per-call
 /// state is kept on the instance.
 /// </summary>
 public class com_ms_win32_JOYINFO_wZpos : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  public com_ms_win32_JOYINFO_wZpos(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
/// <summary>
/// Matches args against pattern xxxx.m5224 in the environment captured by the base ClosureAtom,
/// then passes the environment produced by mmpat to m7164.
/// </summary>
public    override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
     Zenletia.Kablok.Runtime.evaluator.environments.Environment _var0= null;
    _var0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m5224, args, env);
    return m7164(  _var0 ,  globals );
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7164 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // The expression tested is the head of what the match bound to xxxx.m5224.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(xxxx.m5224).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable responseZ17169 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeZ17169 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The functor match runs first and z17169 second; only a return of KStream.theEmptyStream counts
// as a failed branch.
if ((responseZ17169= m7166( result , cframeZ17169 , env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // Layers the frame held in the response's head over env, making the operands bound as
      // xxxx.z15255 and xxxx.z15241 visible to z17167.
      env = env.adjoin((Frame)responseZ17169.getHead());
      return z17167(env , globals);
    }
else  if ((responseZ17169= z17169( result , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      env = env.adjoin((Frame)responseZ17169.getHead());
      // The fallback branch performs no call and returns the empty compound.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
else
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
  }
  /// <summary>
  /// Fallback matcher: it ignores expr and returns cframe unchanged, which is PairFrame.nil at its
  /// sole call.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17169 ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
  return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17167 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // Calls the value of xxxx.z15229 on a list made by crossing the value of xxxx.m7118 onto nil
    // with consFunc; forceAllSolutions evaluates every solution, and the result is discarded, so
    // this finishes before the returned call.
    env.lookupVariable(xxxx.z15229
).apply(env.lookupVariable(xxxx.m7118
).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    // Returns the value of xxxx.z15231 applied to a two-item list: xxxx.m5260 applied to the
    // operand bound as xxxx.z15255, then the constant xxxxx.m7168.
    return env.lookupVariable(xxxx.z15231
).apply(env.lookupVariable(xxxx.m5260
).apply(env.lookupVariable(xxxx.z15255
).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.m7168
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
;
  }
  /// <summary>
  /// Continues only if wfeFunctorCheckExpression finds functor xxxx.m5258, passing the compound's
  /// cdr, the operand list, to z17165; a null result yields the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7166 ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5258
)) != null)
      return z17165((( Compound)exp).cdr , cframe , env , globals);
    else
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17165 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // Needs exactly two operands: (f a b) binds a and b, while (f a) or (f a b c) returns the
    // empty stream and leaves cframe as it was.
    if (exp.Length()== 2)
      {
	// Binds the first operand to xxxx.z15255, the value z17167 later gives to xxxx.m5260, then
	// moves to the rest of the list.
	cframe= cframe.addBinding(new Binding(xxxx.z15255
, (Flowable) exp.car));
	exp= exp.cdr;
	// Binds the second operand to xxxx.z15241; each addBinding result is kept by reassigning
	// cframe.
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
