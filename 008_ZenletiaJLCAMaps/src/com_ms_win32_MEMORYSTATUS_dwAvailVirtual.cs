/*
 * Implements one rewrite rule as a closure atom, registered under the key "e" by the
 * assembly-level MapSymbol attribute. A call binds its arguments into a local environment.
 * Dispatch then takes the head of that binding and tests it against one functor that must carry
 * exactly two arguments. On a match, Rewrite builds the replacement from the first argument and a
 * fixed constant. Otherwise the default branch settles between Compound.nil and Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
[assembly: Zenletia.JLCA.Maps.MapSymbol(typeof(Zenletia.JLCA.Maps.com_ms_win32_MEMORYSTATUS_dwAvailVirtual), "e")]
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
public class com_ms_win32_MEMORYSTATUS_dwAvailVirtual : ClosureAtom
{
  
  public com_ms_win32_MEMORYSTATUS_dwAvailVirtual(Environment env) : base(env)
  {
  }
  
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Environment localEnv = null;
    // Dispatch later reads the argument list back under this same name, so the two must stay in
    // step. The head of that binding is the expression to be matched.
    localEnv = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    return Dispatch(localEnv, globals);
  }
  
  public  Flowable Dispatch(Environment env, Globals globals)
  {
    Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    Flowable result = null;
    Frame cframe = PairFrame.nil;
    // A successful match yields a stream whose head is a Frame holding both argument bindings.
    // Adjoining it lets Rewrite look those arguments up by name.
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
    // Reached only when both the pattern and the default return the empty stream.
    return Globals.FALSE;
  }
  
    public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public  Flowable Rewrite(Environment env, Globals globals)
    {
      // The function bound under z112761 is applied to the value of m16806 and all of its
      // solutions are forced. Its result is discarded, but this runs before the returned
      // expression is built.
      env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // The result is z112763 applied to a two-item list. The first item is z112779 applied to the
      // first matched argument, and the second item is the constant z116837.
      return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116837).cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    
    public  Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null result means the head is not the expected functor. Otherwise the cdr holds only the
      // arguments that follow the functor.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
        return BindArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    
    public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // For (f a b), the cdr (a b) has length 2, so a is bound to z112773 and b to m12774. Both (f
      // a) and (f a b c) give the empty stream.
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
