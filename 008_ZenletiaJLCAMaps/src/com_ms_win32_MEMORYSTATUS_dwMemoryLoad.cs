/*
 * Implements a rewrite rule as a closure atom, which the MapSymbol assembly attribute registers
 * under the key "d". Arguments passed to apply are bound in a local environment. Dispatch then
 * checks the head of that binding for one functor carrying exactly two arguments. A match is
 * handed to Rewrite, which combines the first argument with a fixed constant. A miss falls to the
 * default branch, which returns either Compound.nil or Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
[assembly: Zenletia.JLCA.Maps.MapSymbol(typeof(Zenletia.JLCA.Maps.com_ms_win32_MEMORYSTATUS_dwMemoryLoad), "d")]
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
public class com_ms_win32_MEMORYSTATUS_dwMemoryLoad : ClosureAtom
{
  
  public com_ms_win32_MEMORYSTATUS_dwMemoryLoad(Environment env) : base(env)
  {
  }
  
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Environment localEnv = null;
    // Dispatch reads the argument list back under this name and matches its head.
    localEnv = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    return Dispatch(localEnv, globals);
  }
  
  public  Flowable Dispatch(Environment env, Globals globals)
  {
    Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    Flowable result = null;
    Frame cframe = PairFrame.nil;
    // On a match, the head of the result stream is a Frame with both argument bindings. Adjoining
    // it is what makes them visible to Rewrite.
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
    // Only reached when both the pattern and the default produce the empty stream.
    return Globals.FALSE;
  }
  
    public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public  Flowable Rewrite(Environment env, Globals globals)
    {
      // The function under z112761 runs on the value of m16806, and all its solutions are forced
      // before the result is built. Its return value is dropped.
      env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // The result is z112763 applied to a pair-style list. It holds z112779 applied to the first
      // matched argument, followed by the constant z116857.
      return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116857).cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    
    public  Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null return means the functor differs. Otherwise the arguments are the cdr of the
      // returned compound.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
        return BindArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    
    public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Example: (f p q) leaves (p q) of length 2, so p is bound to z112773 and q to m12774. One
      // or three arguments return the empty stream.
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
