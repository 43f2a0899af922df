/*
 * Places the caller's arguments in an environment and matches their first element against a
 * functor pattern that takes exactly two arguments. If that succeeds, both arguments are bound in
 * a frame adjoined to the environment. The body then runs one call for its effect and returns a
 * second call's result. If it fails, a fallback that adds no bindings is consulted: a non-empty
 * result gives Compound.nil, and the empty stream gives Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using MapSymbols=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using MapConstants=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace   Zenletia.JLCA.Maps 
{

    /// <summary>
    /// com.ms.win32.MCI_SEQ_SET_PARMS.dwTimeFormat
    /// </summary>
  public class com_ms_win32_MCI_SEQ_SET_PARMS_dwTimeFormat : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public com_ms_win32_MCI_SEQ_SET_PARMS_dwTimeFormat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env){}
    /// <summary>
    /// Map method:
    /// public void setdwTimeFormat(int n){this.dwTimeFormat = n;}
    /// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                                   Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                                   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      // The arguments are bound under MapSymbols.m12756, which z115879 reads back, so the symbol
      // must match in both places.
      env = MUtils.mmpat(MapSymbols.m12756, args,this.env);
      return z115879(env, globals);
    }
    /// <summary>
    /// from method setdwTimeFormat(int n) {this.dwTimeFormat = n;}
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115879(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(MapSymbols.m12756).getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // z115881 must come before m15884, because the fallback returns its starting frame for any
      // input.
      if((match = z115881(head, cframe, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
       // The match result's getHead is cast to Frame and adjoined, so the bindings reach m15882
       // through env.
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
       return m15882(env, globals);
      }
      else
      if((match = m15884(head, cframe, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
       return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else
      {
       // Returned when both matchers yield KStream.theEmptyStream, meaning no clause applied.
       return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    /// <summary>
    /// The fallback matcher ignores expr and returns cframe unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15884 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
          return cframe;
    }
    /// <summary>
    /// from method m15882 {this.dwTimeFormat = n;}
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15882 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    	Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // Applies the value of MapSymbols.z112761 to a one-element list of MapSymbols.z115803's
       // value. forceAllSolutions runs it to completion before the return step, and its result is
       // discarded.
       env.lookupVariable(MapSymbols.z112761).apply(env.lookupVariable(MapSymbols.z115803).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
       // Passes the value of MapSymbols.z112763 a two-element list: MapSymbols.z112779 applied to
       // the first matched argument (z112773), then MapConstants.z115883. The resulting stream is
       // returned unforced.
       return env.lookupVariable(MapSymbols.z112763).apply(env.lookupVariable(MapSymbols.z112779).apply(env.lookupVariable(MapSymbols.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)MapConstants.z115883).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115881 (Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A null result from wfeFunctorCheckExpression means exp failed the check against
      // MapSymbols.z112777. Otherwise the result is cast to Compound, whose cdr carries the
      // arguments.
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.z112777)) != null)
      {
        return m15880(((Compound)exp).cdr, cframe, env,globals);
      }
      else
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15880(Compound exp,
        Frame cframe, Environment env,
        Globals globals) {
      // Only a two-element list passes. (a b) binds z112773 to a and m12774 to b, while (a) or (a
      // b c) returns the empty stream and z115879 falls back to m15884.
      if(exp.Length() == 2)
      {
          cframe=cframe.addBinding(new Binding(MapSymbols.z112773, exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(MapSymbols.m12774, exp.car));
          exp=exp.cdr;
          return cframe;
      }
      else
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
}
