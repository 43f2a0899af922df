/*
 * Three closure atoms that each take a call expression, check it against one fixed functor with
 * exactly two arguments, and rewrite it. Control runs apply → Evaluate → MatchCall →
 * BindArguments, then Rewrite on a match. Each step after apply reads bindings from an environment
 * that extends the one captured at construction. Rewrite runs two calls first, for their effects
 * only, and then returns a third call. The three classes differ only in the constant passed as
 * that final call's last argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
  /// <summary>
  /// The environment given to the constructor is kept by the base class and becomes the parent of
  /// every per-call environment built in apply.
  /// </summary>
  public class com_ms_win32_oleacc_NAVDIR_LEFT : ClosureAtom
  {
    public com_ms_win32_oleacc_NAVDIR_LEFT(Environment env) : base(env) { }

    /// <summary>
    /// mmpat binds the incoming argument list to z118155 in an environment derived from this.env.
    /// Evaluate then reads the expression back from there, so apply passes on only that
    /// environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment env = null;
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
      return Evaluate(env, globals);
    }

    public Flowable Evaluate(Environment env, Globals globals)
    {

      // Only the head of the bound argument list is taken as the expression to match; any further
      // arguments are not examined.
      Sexp me = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
      Flowable fstream = null;
      Frame cframe = PairFrame.nil;
      // Three outcomes: a successful match returns the rewrite, a fallback match returns nil, and
      // anything else returns Globals.FALSE. theEmptyStream is the "no match" signal from both
      // matchers.
      if ((fstream = MatchCall(me, cframe, env, globals)) != KStream.theEmptyStream)
      {
        // Adjoining the matched frame is what lets Rewrite's lookups of m18172 and z118173 resolve
        // to the call's two arguments. Without this step those names would be looked up only in
        // the outer environment.
        env = (Environment)env.adjoin((Frame)fstream.getHead());
        return Rewrite(env, globals);
      }
      else if ((fstream = MatchFallback(me, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = (Environment)env.adjoin((Frame)fstream.getHead());
        // Returning nil here keeps the fallback case apart from the FALSE of a total mismatch.
        return Compound.nil;
      }
      else
        return Globals.FALSE;
    }

    /// <summary>
    /// Hands back the frame it was given without inspecting expr. Whether the fallback branch in
    /// Evaluate fires therefore depends only on how PairFrame.nil compares with theEmptyStream.
    /// </summary>
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env,
      Globals globals)
    {
      return cframe;
    }

    public Flowable Rewrite(Environment env, Globals globals)
    {
      // Each argument list is built by crossing a value with consFunc and nil, giving a
      // one-element list. forceAllSolutions drives each lazy result to completion before the next
      // line runs, so both calls take effect before the return value is built. The first call
      // passes the value of m22328.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // The second effect-only call receives the call's first argument, bound to m18172 by
      // BindArguments.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // The result of m18164 applied to an empty list is wrapped in a list and passed to z118163.
      // m18162 is then applied to a two-element list: that result followed by the constant
      // z123029.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123029).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }

    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env,
      Globals globals)
    {
      // wfeFunctorCheckExpression yields null when the expression does not fit functor m18176. On
      // success, the cdr of the returned compound is the argument list.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
        return BindArguments(((Compound)exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env,
      Globals globals)
    {
      // The arity check is strict. For (f a b) the cdr (a b) has length 2, so a is bound to m18172
      // and b to z118173. (f a) or (f a b c) yields the empty stream, and Evaluate moves on to the
      // fallback.
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Behaves like the class above in every step; only the constant in Rewrite's final call differs.
  /// </summary>
  public class com_ms_win32_oleacc_NAVDIR_MAX : ClosureAtom
  {
    public com_ms_win32_oleacc_NAVDIR_MAX(Environment env) : base(env) { }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment env = null;
      // Same argument binding as the first class: the whole argument list goes under z118155, with
      // this.env as parent.
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
      return Evaluate(env, globals);
    }

    public Flowable Evaluate(Environment env, Globals globals)
    {

      Sexp me = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
      Flowable fstream = null;
      Frame cframe = PairFrame.nil;
      // A successful match leads to the rewrite, the fallback leads to nil, and otherwise FALSE is
      // returned.
      if ((fstream = MatchCall(me, cframe, env, globals)) != KStream.theEmptyStream)
      {
        // This adjoin makes the bound arguments visible to Rewrite's lookups.
        env = (Environment)env.adjoin((Frame)fstream.getHead());
        return Rewrite(env, globals);
      }
      else if ((fstream = MatchFallback(me, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = (Environment)env.adjoin((Frame)fstream.getHead());
        return Compound.nil;
      }
      else
        return Globals.FALSE;
    }

    /// <summary>
    /// Returns its input frame unchanged, exactly as in the first class.
    /// </summary>
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env,
      Globals globals)
    {
      return cframe;
    }

    public Flowable Rewrite(Environment env, Globals globals)
    {
      // Forced so its effects happen before the returned call is built.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // The same nested call shape as the first class, with z123039 as the last argument.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123039).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }

    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env,
      Globals globals)
    {
      // A null result here means the functor did not match, and the empty stream is returned.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
        return BindArguments(((Compound)exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env,
      Globals globals)
    {
      // Any arity other than two fails the match.
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Third variant of the same pattern; only the constant in Rewrite's final call differs from the
  /// other two.
  /// </summary>
  public class com_ms_win32_oleacc_NAVDIR_MIN : ClosureAtom
  {
    public com_ms_win32_oleacc_NAVDIR_MIN(Environment env) : base(env) { }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment env = null;
      // The argument list is bound under z118155 in an environment whose parent is this.env.
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
      return Evaluate(env, globals);
    }

    public Flowable Evaluate(Environment env, Globals globals)
    {

      Sexp me = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
      Flowable fstream = null;
      Frame cframe = PairFrame.nil;
      // Evaluate's branch order is the same as in the other variants: call match first, then
      // fallback, then FALSE.
      if ((fstream = MatchCall(me, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = (Environment)env.adjoin((Frame)fstream.getHead());
        return Rewrite(env, globals);
      }
      else if ((fstream = MatchFallback(me, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        // The frame is adjoined even though this branch only returns nil.
        env = (Environment)env.adjoin((Frame)fstream.getHead());
        return Compound.nil;
      }
      else
        return Globals.FALSE;
    }

    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env,
      Globals globals)
    {
      return cframe;
    }

    public Flowable Rewrite(Environment env, Globals globals)
    {
      // The first effect-only call, forced before anything else in Rewrite runs.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // Differs from the sibling classes only in passing z123049 as the second element of the
      // final argument list.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123049).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }

    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env,
      Globals globals)
    {
      // On a functor match, only the arguments after the functor are handed to BindArguments.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
        return BindArguments(((Compound)exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env,
      Globals globals)
    {
      // Exactly two arguments are required; on success the first is bound to m18172 and the second
      // to z118173, and the frame is returned.
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }
  }
}
