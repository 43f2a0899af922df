/*
 * Binds the incoming argument list into an environment and tries to match its first element
 * against a functor pattern with exactly two arguments. On a match, the two arguments are bound in
 * a frame that is adjoined to the environment. The body then runs one call for its effect and
 * returns the result of a second call. Otherwise a fallback matcher is tried: the method returns
 * Compound.nil if that matcher's result is not the empty stream, and Globals.FALSE if it is.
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
    /// com.ms.win32.MCI_SEQ_SET_PARMS.dwSlave
    /// </summary>
  public class com_ms_win32_MCI_SEQ_SET_PARMS_dwSlave : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public com_ms_win32_MCI_SEQ_SET_PARMS_dwSlave(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env){}
    /// <summary>
    /// Map method:
    /// public void setdwSlave(int n){this.dwSlave = n;}
    /// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                                   Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                                   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      // MUtils.mmpat stores args under MapSymbols.m12756 on top of this.env, and z115859 reads
      // that same symbol back, so the two must stay in step.
      env = MUtils.mmpat(MapSymbols.m12756, args,this.env);
      return z115859(env, globals);
    }
    /// <summary>
    /// from method setdwSlave(int n) {this.dwSlave = n;}
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115859(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(MapSymbols.m12756).getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Clause order matters: z115861 is tried first because the fallback m15864 ignores its input
      // entirely.
      if((match = z115861(head, cframe, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
       // The matcher's result is read through getHead and cast to Frame, which makes its bindings
       // visible to m15862 through env.
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
       return m15862(env, globals);
      }
      else
      if((match = m15864(head, cframe, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
       return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else
      {
       // Reached only when both matchers return KStream.theEmptyStream, meaning no clause applied.
       return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    /// <summary>
    /// Fallback matcher: it hands back cframe unchanged and adds no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15864 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
          return cframe;
    }
    /// <summary>
    /// from method m15862 {this.dwSlave = n;}
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15862 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    	Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // Applies the value of MapSymbols.z112761 to a one-element list holding the value of
       // MapSymbols.z115803. forceAllSolutions runs it to completion before the return step, and
       // its result is dropped.
       env.lookupVariable(MapSymbols.z112761).apply(env.lookupVariable(MapSymbols.z115803).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
       // Builds a two-element list from MapSymbols.z112779 applied to the first matched argument
       // (bound as z112773), followed by MapConstants.z115863. That list is passed to the value of
       // MapSymbols.z112763, and the resulting stream is returned without forcing.
       return env.lookupVariable(MapSymbols.z112763).apply(env.lookupVariable(MapSymbols.z112779).apply(env.lookupVariable(MapSymbols.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)MapConstants.z115863).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115861 (Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A null from wfeFunctorCheckExpression means exp failed the check against
      // MapSymbols.z112777. Otherwise the result is cast to Compound and its cdr holds the
      // arguments.
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.z112777)) != null)
      {
        return m15860(((Compound)exp).cdr, cframe, env,globals);
      }
      else
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15860(Compound exp,
        Frame cframe, Environment env,
        Globals globals) {
      // For example, a cdr of (a b) binds z112773 to a and m12774 to b. A cdr of (a) or (a b c)
      // yields the empty stream, so z115859 moves on to m15864.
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
