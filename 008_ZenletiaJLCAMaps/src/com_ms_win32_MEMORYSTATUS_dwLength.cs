/*
 * Implements a rewrite rule as a closure atom, registered under the key "f" through the MapSymbol
 * assembly attribute. apply binds the incoming arguments, and Dispatch matches the head of that
 * binding against a single functor with exactly two arguments. When it matches, Rewrite returns an
 * expression built from the first argument and a fixed constant. When it does not, the default
 * branch chooses between Compound.nil and Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
[assembly: Zenletia.JLCA.Maps.MapSymbol(typeof(Zenletia.JLCA.Maps.com_ms_win32_MEMORYSTATUS_dwLength), "f")]
namespace Zenletia.JLCA.Maps
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
public class com_ms_win32_MEMORYSTATUS_dwLength : ClosureAtom
{
  
  public com_ms_win32_MEMORYSTATUS_dwLength(Environment env) : base(env)
  {
  }
  
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Environment localEnv = null;
    // The name used for this binding is the one Dispatch looks up. Changing one without the other
    // breaks matching.
    localEnv = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    return Dispatch(localEnv, globals);
  }
  
  public  Flowable Dispatch(Environment env, Globals globals)
  {
    Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    Flowable result = null;
    Frame cframe = PairFrame.nil;
    // The matched stream's head is the Frame of argument bindings. Adjoining it exposes z112773
    // and m12774 to Rewrite.
    if(!((result = MatchPattern(exp, cframe, env, globals)) == KStream.theEmptyStream))
    {
      env = env.adjoin((Frame) result.getHead());
      return Rewrite(env, globals);
    }
    else if(!((result = MatchDefault(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
    {
      env = env.adjoin((Frame) result.getHead());
      return Compound.nil;
    }
    // Only reached when neither the pattern nor the default produced a non-empty stream.
    return Globals.FALSE;
  }
  
    public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public  Flowable Rewrite(Environment env, Globals globals)
    {
      // Applies z112761 to the value of m16806 and drains every solution with forceAllSolutions.
      // This happens only for its effect, and the result is ignored.
      env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // Returns z112763 applied to a list of two items. The first is z112779 applied to the first
      // matched argument, and the second is the constant z116847.
      return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116847).cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    
    public  Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Null signals a different functor. On success, the cdr of the returned compound is the
      // argument list.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
        return BindArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    
    public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Arity check: (f x y) has cdr (x y) of length 2, binding x to z112773 and y to m12774. Any
      // other count gives the empty stream.
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
}
}
