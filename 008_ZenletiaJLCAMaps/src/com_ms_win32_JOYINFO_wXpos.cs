/*
 * Matches the closure's arguments, tests whether their head is a compound with functor xxxx.m5258
 * and exactly two operands, and if so binds those operands and makes two calls on values looked up
 * in the environment. apply builds an environment from the pattern match, and m7144 chooses a
 * branch. m7146 and z17145 build the binding frame, and z17147 makes the calls. The frame from the
 * matching branch is adjoined to env before z17147 reads xxxx.z15255, so that lookup depends on
 * the match succeeding first. If the functor or operand count does not match, control falls to
 * z17149, and the result is Compound.nil or Globals.FALSE.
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
 /// Declares no fields of its own; each method passes env and globals explicitly, so no per-call
 /// state is stored on the instance.
 /// </summary>
 public class com_ms_win32_JOYINFO_wXpos : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  public com_ms_win32_JOYINFO_wXpos(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
/// <summary>
/// Matches args against pattern xxxx.m5224 in the environment captured by the base ClosureAtom,
/// then passes the environment returned by mmpat to m7144.
/// </summary>
public    override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
     Zenletia.Kablok.Runtime.evaluator.environments.Environment _var0= null;
    _var0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m5224, args, env);
    return m7144(  _var0 ,  globals );
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7144 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // The expression under test is the head of whatever the match bound to xxxx.m5224.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(xxxx.m5224).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable responseZ17149 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeZ17149 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Branches are tried in order, the functor match first and z17149 second; a branch fails only when
// it returns KStream.theEmptyStream.
if ((responseZ17149= m7146( result , cframeZ17149 , env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // Layers the frame held in the response's head over env, so the bindings for xxxx.z15255 and
      // xxxx.z15241 are visible to z17147.
      env = env.adjoin((Frame)responseZ17149.getHead());
      return z17147(env , globals);
    }
else  if ((responseZ17149= z17149( result , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      env = env.adjoin((Frame)responseZ17149.getHead());
      // In the fallback branch no call is made, and the result is the empty compound.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
else
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
  }
  /// <summary>
  /// Fallback matcher: it ignores expr and returns cframe unchanged, which is PairFrame.nil in its
  /// one call site.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17149 ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
  return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17147 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // Calls the value of xxxx.z15229 with an argument list built by crossing the value of
    // xxxx.m7118 onto nil with consFunc; forceAllSolutions evaluates the whole stream, and the
    // result is discarded, so this runs before the value-producing call below.
    env.lookupVariable(xxxx.z15229
).apply(env.lookupVariable(xxxx.m7118
).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    // Returns the value of xxxx.z15231 applied to a list whose first item is xxxx.m5260 applied to
    // the operand bound as xxxx.z15255 and whose second item is the constant xxxxx.m7148.
    return env.lookupVariable(xxxx.z15231
).apply(env.lookupVariable(xxxx.m5260
).apply(env.lookupVariable(xxxx.z15255
).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.m7148
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
;
  }
  /// <summary>
  /// Proceeds only if wfeFunctorCheckExpression finds functor xxxx.m5258, in which case the
  /// compound's cdr, the operand list, goes to z17145; a null check result gives the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7146 ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5258
)) != null)
      return z17145((( Compound)exp).cdr , cframe , env , globals);
    else
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17145 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
  {
    // Requires exactly two operands: (f a b) binds a and b, while (f a) or (f a b c) returns the
    // empty stream and adds nothing to cframe.
    if (exp.Length()== 2)
      {
	// Binds the first operand to xxxx.z15255, the name whose value z17147 passes to xxxx.m5260,
	// then steps to the rest of the list.
	cframe= cframe.addBinding(new Binding(xxxx.z15255
, (Flowable) exp.car));
	exp= exp.cdr;
	// Binds the second operand to xxxx.z15241; cframe is reassigned each time to keep the frame
	// returned by addBinding.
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
