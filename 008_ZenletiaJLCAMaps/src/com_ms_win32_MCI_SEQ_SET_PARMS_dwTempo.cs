/*
 * Binds the caller's arguments into an environment and dispatches on the first of them. A matcher
 * accepts a functor expression with exactly two arguments and binds both in a frame. After that
 * frame is adjoined, the body runs one call for its effect and returns the result of another. If
 * the matcher fails, a fallback that adds no bindings decides between Compound.nil and
 * Globals.FALSE, depending on whether its result is the empty stream.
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
    /// com.ms.win32.MCI_SEQ_SET_PARMS.dwTempo
    /// </summary>
  public class com_ms_win32_MCI_SEQ_SET_PARMS_dwTempo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public com_ms_win32_MCI_SEQ_SET_PARMS_dwTempo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env){}
    /// <summary>
    /// Map method:
    /// public void setdwTempo(int n){this.dwTempo = n;}
    /// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                                   Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                                   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      // The arguments are bound under MapSymbols.m12756, the symbol z115869 later looks up, so
      // both sites must use the same symbol.
      env = MUtils.mmpat(MapSymbols.m12756, args,this.env);
      return z115869(env, globals);
    }
    /// <summary>
    /// from method setdwTempo(int n) {this.dwTempo = n;}
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115869(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(MapSymbols.m12756).getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The two-argument matcher z115871 is tried before m15874, since the latter returns its
      // starting frame whatever the input.
      if((match = z115871(head, cframe, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
       // getHead of the match result is cast to Frame and adjoined, so m15872 can look up the
       // bound arguments through env.
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
       return m15872(env, globals);
      }
      else
      if((match = m15874(head, cframe, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
       return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else
      {
       // Both matchers returned KStream.theEmptyStream, so no clause applied.
       return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    /// <summary>
    /// Ignores expr and returns cframe as passed in, without adding bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15874 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
          return cframe;
    }
    /// <summary>
    /// from method m15872 {this.dwTempo = n;}
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15872 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    	Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // Calls the value of MapSymbols.z112761 with a one-element list of the value of
       // MapSymbols.z115803. forceAllSolutions makes it run fully before the next statement, and
       // its result is discarded.
       env.lookupVariable(MapSymbols.z112761).apply(env.lookupVariable(MapSymbols.z115803).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
       // The value of MapSymbols.z112763 receives a two-element list: MapSymbols.z112779 applied
       // to the first matched argument (z112773), then MapConstants.z115873. Its stream is
       // returned as is.
       return env.lookupVariable(MapSymbols.z112763).apply(env.lookupVariable(MapSymbols.z112779).apply(env.lookupVariable(MapSymbols.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)MapConstants.z115873).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115871 (Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // wfeFunctorCheckExpression gives null when exp fails the check against MapSymbols.z112777.
      // A non-null result is cast to Compound, and its cdr holds the arguments.
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.z112777)) != null)
      {
        return m15870(((Compound)exp).cdr, cframe, env,globals);
      }
      else
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15870(Compound exp,
        Frame cframe, Environment env,
        Globals globals) {
      // Exactly two arguments are required. For (a b), z112773 is bound to a and m12774 to b. For
      // (a) or (a b c), the empty stream sends z115869 on to m15874.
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
