/*
 * Implements a closure that matches its argument list against four clause patterns, tried in
 * order, and evaluates the body of the first clause that matches. apply binds the incoming
 * arguments under the symbol z166705 through MUtils.mmpat, and MatchClauses reads them back and
 * passes them to MatchClause1 through MatchClause4. Each of those returns either
 * KStream.theEmptyStream or a stream of Frames holding the variables that the clause bound.
 * Matching is written in continuation style: each step binds one argument into a Frame, checks it
 * by calling m66744 in an environment extended with that Frame, and sends the surviving Frames
 * through flatmap to a GenericInternalFunction whose integer label routes back into call. Only the
 * first Frame of a successful match is adjoined to the environment before the clause body runs.
 */
using System;
namespace Zenletia.JLCA.Maps {
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;

  /// <summary>
  /// call is the DelayedCallInterface target for every GenericInternalFunction this class creates.
  /// The integer labels 0 to 13 used by the match and test methods must therefore stay in step with
  /// the cases in call. Renumbering one side without the other sends a Frame to the wrong
  /// continuation.
  /// </summary>
  public class com_ms_dxmedia_Statics_spotLight : ClosureAtom{
    public com_ms_dxmedia_Statics_spotLight (Environment env) : base(env) {
    }
    /// <summary>
    /// Entry point when the closure is invoked. The exp parameter is not read here. The whole args
    /// Compound is bound under z166705 by MUtils.mmpat, using the inherited env. The Environment it
    /// returns is the one that MatchClauses, every check and every clause body later read variables
    /// from.
    /// </summary>
    override public Flowable apply(Compound args, Flowable exp,Globals globals) {

      Environment env_Statics_spotLight_dot_sig_c = null;
      // The cast assumes mmpat yields an Environment. Any other Flowable result throws
      // InvalidCastException here and never reaches the clauses.
      env_Statics_spotLight_dot_sig_c = (Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, (Sexp)args, env));
      return MatchClauses(env_Statics_spotLight_dot_sig_c, globals);
    }
    public Flowable MatchClauses(Environment env, Globals globals ) {
      // apply stored the arguments under z166705. getHead takes the first value of that binding,
      // and that value is the expression every clause matcher inspects, starting with its functor.
      Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
      Flowable ret = null;
      // Every clause starts from the empty PairFrame.nil, so bindings made by a clause that failed
      // partway never reach the next clause; each MatchClauseN builds its own Frame from nothing.
      // Clauses are tried strictly in the order 1, 2, 3, 4, default, and the first non-empty match
      // wins. Reordering them changes which body runs for an input that more than one clause
      // accepts.
      Frame cframe = (Frame)global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // A match result is a stream of Frames, and getHead keeps only the first one. If the checks
      // accept several Frames, the rest are ignored. The adjoined environment is the one the body
      // sees, which is how EvaluateClause1 finds z166775, m67124 and z167125.
      if ((ret=MatchClause1(args,cframe,env,globals)) != KStream.theEmptyStream){
        env = env.adjoin((Frame)ret.getHead());
        return EvaluateClause1(env,globals);
      }
      else if ((ret=MatchClause2(args,cframe,env,globals)) != KStream.theEmptyStream){
        env = env.adjoin((Frame)ret.getHead());
        // The body of clause 2 reads none of the variables the clause bound. It calls the value of
        // m66784 with an empty argument list and a null expression, and returns that result stream
        // as it is.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals);
      }
      else if ((ret=MatchClause3(args,cframe,env,globals)) != KStream.theEmptyStream){
        env = env.adjoin((Frame)ret.getHead());
        // Clause 3 is reached only after clauses 1 and 2 have both produced the empty stream for
        // this input. Its body then runs in an environment holding the clause 3 Frame.
        return EvaluateClause3(env,globals);
      }
      else if ((ret=MatchClause4(args,cframe,env,globals)) != KStream.theEmptyStream){
        env = env.adjoin((Frame)ret.getHead());
        // Clause 4 has the same body as clause 2. It differs only in the check on its second
        // argument, which compares against the result of z167177 rather than z166745 applied to
        // m67160. Taken together, the two clauses give the m66784 result to a second argument that
        // passes either check.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals);
      }
      else if ((ret=MatchDefaultClause(args,global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != KStream.theEmptyStream){
        env = env.adjoin((Frame)ret.getHead());
        return (Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else {
        // Reached only if the default clause also yields the empty stream. In that case the
        // closure answers Globals.FALSE instead of running a body.
        return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    /// <summary>
    /// Accepts any expression and binds nothing. The incoming Frame is returned as the match
    /// result.
    /// </summary>
    public Flowable MatchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals ) {
      return cframe;
    }
    /// <summary>
    /// Clause 4 pattern: a compound with functor z166783 and exactly two arguments. The first is
    /// bound to m67124 and the second to z167125, and each is checked with m66744 right after it is
    /// bound.
    /// </summary>
    public Flowable MatchClause4(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      // A null from wfeFunctorCheckExpression is treated as a failed functor test. Otherwise the
      // result is taken as a Compound, and its cdr, which is the argument list after the functor,
      // goes to the first argument step.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return MatchClause4Arg1(((Compound)exp).cdr,cframe,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// An empty argument list fails at once. Otherwise the first argument is bound and tested. Each
    /// Frame that survives is handed by label 13 to MatchClause4Arg2 together with the remaining
    /// arguments, env and globals.
    /// </summary>
    public Flowable MatchClause4Arg1(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause4Arg1(BindClause4Arg1(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,13,exp.cdr,env,globals));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// This is the last argument step, and it demands exactly one remaining element. With the
    /// two-element list (a b), Arg1 consumes a and leaves (b), so exp.cdr is nil and b is matched.
    /// With (a b c), exp.cdr is (c), so the clause fails.
    /// </summary>
    public Flowable MatchClause4Arg2(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause4Arg2(BindClause4Arg2(exp.car,cframe,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filters one candidate Frame through CheckClause4Arg2. There are three outcomes. An empty
    /// check drops the Frame. A single result keeps the Frame unless it is Globals.FALSE. Several
    /// results go through flatmap with label 12, which yields the Frame once for every non-FALSE
    /// result. For example, a check returning two non-FALSE values and one FALSE emits the same
    /// Frame twice.
    /// </summary>
    public Flowable TestClause4Arg2(Flowable matchresult, Environment env, Globals globals ) {
      // An empty match result means the binding step already failed. It is passed on without
      // running the check.
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      // The check runs in env extended by the candidate Frame, so it can read the variable that
      // was just bound along with any bound earlier in the same clause.
      ret = CheckClause4Arg2(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        // A single result is compared directly with Globals.FALSE. Any other value accepts the
        // candidate Frame unchanged, so the check's own value is not kept.
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,12,matchresult));;
      return ret;
    }
    /// <summary>
    /// Calls m66744 with two arguments: the value of z167125, which is the bound second argument,
    /// and the result of calling z167177 with no arguments. The argument list is built by cross
    /// with Compound.consFunc from the right and ends in Compound.nil.
    /// </summary>
    public Flowable CheckClause4Arg2(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// The binding is added without inspecting exp, so this step cannot fail by itself. The
    /// returned Frame serves directly as a one-Frame match result for TestClause4Arg2.
    /// </summary>
    public Flowable BindClause4Arg2(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the first argument through CheckClause4Arg1.
    /// Label 11 handles a check that returns several results.
    /// </summary>
    public Flowable TestClause4Arg1(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause4Arg1(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,11,matchresult));;
      return ret;
    }
    /// <summary>
    /// Calls m66744 on the value of m67124 and on the result of applying z166745 to the constant
    /// m67160. That constant is read from xxxxx, not looked up in env. The same check is applied to
    /// the second argument of clauses 1 and 3 and to the first argument of clauses 2 and 4.
    /// </summary>
    public Flowable CheckClause4Arg1(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the first argument of clause 4 whole under m67124. Clause 4 does not break this
    /// argument into fields.
    /// </summary>
    public Flowable BindClause4Arg1(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Body of clause 3. Its steps are the same as in EvaluateClause1, and the only difference is
    /// one constant. Inside the first argument of m66766, the outermost z166731 call receives
    /// m76124 here, where clause 1 passes z176097.
    /// </summary>
    public Flowable EvaluateClause3(Environment env, Globals globals ) {
      // The result of m66816 applied to the value of z166817 is forced with forceAllSolutions and
      // then discarded. This step and the next run for their effects before the returned value is
      // built.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).forceAllSolutions();
      // Second step run for its effect: m66818 is applied to one argument, which is z166795
      // applied to the value of z166775. z166775 is the first field taken from the m66778 compound
      // in the clause's first argument.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).forceAllSolutions();
      // Returns z166819 applied to two arguments. The first is z166731 applied to m66732 of the
      // constant z166733 and to the constant z168549. The second is m66766 applied to X and Y. X
      // is z166731(z166731(z166731(m66732(z166821()), m66822), z166823), m76124). Y is m66768
      // applied to z166795 of m67124 and z166795 of z167125, the clause's second and third
      // arguments.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168549.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76124.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Clause 3 repeats clause 1's functor test on m66754 and its first two argument steps. It
    /// differs only in the check on the third argument, which compares against z167177() instead of
    /// z166745 applied to m67160.
    /// </summary>
    public Flowable MatchClause3(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return MatchClause3Args(((Compound)exp).cdr,cframe,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The first argument is matched by structure rather than bound whole. Label 10 carries the
    /// remaining arguments, env and globals to MatchClause3Arg2 for each Frame that the first
    /// argument produces.
    /// </summary>
    public Flowable MatchClause3Args(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchClause3Arg1(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,10,exp.cdr,env,globals));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds and tests the second argument. Each accepted Frame moves on through label 9 to
    /// MatchClause3Arg3 with the list after it.
    /// </summary>
    public Flowable MatchClause3Arg2(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause3Arg2(BindClause3Arg2(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,9,exp.cdr,env,globals));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one element left, so clause 3 accepts exactly three arguments. A fourth
    /// argument leaves exp.cdr non-nil, and the whole clause produces the empty stream.
    /// </summary>
    public Flowable MatchClause3Arg3(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause3Arg3(BindClause3Arg3(exp.car,cframe,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the third argument through CheckClause3Arg3.
    /// Label 8 handles several check results.
    /// </summary>
    public Flowable TestClause3Arg3(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause3Arg3(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,8,matchresult));;
      return ret;
    }
    /// <summary>
    /// Identical to CheckClause4Arg2: m66744 is applied to the value of z167125 and to the result
    /// of z167177 called with no arguments.
    /// </summary>
    public Flowable CheckClause3Arg3(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the third argument whole under z167125, which both the check and the body of clause 3
    /// read.
    /// </summary>
    public Flowable BindClause3Arg3(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the second argument through CheckClause3Arg2.
    /// Label 7 handles several check results.
    /// </summary>
    public Flowable TestClause3Arg2(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause3Arg2(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,7,matchresult));;
      return ret;
    }
    /// <summary>
    /// Identical to CheckClause4Arg1: m66744 is applied to the value of m67124 and to z166745
    /// applied to the constant m67160.
    /// </summary>
    public Flowable CheckClause3Arg2(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the second argument whole under m67124. The Frame already holds z166775 and z166751
    /// from the first argument.
    /// </summary>
    public Flowable BindClause3Arg2(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// The first argument must itself be a compound with functor m66778. No m66744 check runs on
    /// it; only BindClause3Arg1Fields tests its field count.
    /// </summary>
    public Flowable MatchClause3Arg1(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return BindClause3Arg1Fields(((Compound)exp).cdr,cframe,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the two fields of the m66778 compound in order. For example, if its fields are a and
    /// b, the Frame gains z166775 = a and then z166751 = b. With one field or three fields the
    /// length test fails, and the clause yields the empty stream.
    /// </summary>
    public Flowable BindClause3Arg1Fields(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Clause 2 uses the same functor, z166783, as clause 4 and also takes exactly two arguments.
    /// Its second-argument check uses z166745 applied to m67160 where clause 4 uses z167177().
    /// </summary>
    public Flowable MatchClause2(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return MatchClause2Arg1(((Compound)exp).cdr,cframe,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds and tests the first argument under m67124. Each accepted Frame goes through label 6 to
    /// MatchClause2Arg2 with the remaining list.
    /// </summary>
    public Flowable MatchClause2Arg1(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause2Arg1(BindClause2Arg1(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,6,exp.cdr,env,globals));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Accepts exactly one remaining element. Any extra argument makes clause 2 fail, and
    /// MatchClauses then goes on to clause 3.
    /// </summary>
    public Flowable MatchClause2Arg2(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause2Arg2(BindClause2Arg2(exp.car,cframe,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the second argument through CheckClause2Arg2.
    /// Label 5 handles several check results.
    /// </summary>
    public Flowable TestClause2Arg2(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause2Arg2(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,5,matchresult));;
      return ret;
    }
    /// <summary>
    /// Calls m66744 on the value of z167125 and on z166745 applied to the constant m67160. This is
    /// the same test that clause 1 applies to its third argument.
    /// </summary>
    public Flowable CheckClause2Arg2(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the second argument of clause 2 whole under z167125.
    /// </summary>
    public Flowable BindClause2Arg2(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the first argument through CheckClause2Arg1.
    /// Label 4 handles several check results.
    /// </summary>
    public Flowable TestClause2Arg1(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause2Arg1(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,4,matchresult));;
      return ret;
    }
    /// <summary>
    /// Identical to CheckClause4Arg1, so clauses 2 and 4 accept or reject a first argument in the
    /// same way.
    /// </summary>
    public Flowable CheckClause2Arg1(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the first argument of clause 2 whole under m67124.
    /// </summary>
    public Flowable BindClause2Arg1(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Body of clause 1. It reads z166775 from the first argument's fields, m67124 from the second
    /// argument and z167125 from the third. All three must be present in the adjoined environment
    /// built by MatchClauses.
    /// </summary>
    public Flowable EvaluateClause1(Environment env, Globals globals ) {
      // First step run for its effect: m66816 is applied to the value of z166817, forced with
      // forceAllSolutions, and its value is dropped.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).forceAllSolutions();
      // Second step run for its effect: m66818 is applied to z166795 of the value of z166775, then
      // forced and dropped.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).forceAllSolutions();
      // Builds the same nested call as EvaluateClause3: z166819 applied to
      // z166731(m66732(z166733), z168549) and to m66766(X, Y). The one difference is that the
      // outermost z166731 inside X receives the constant z176097, where clause 3 passes m76124.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168549.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z176097.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Clause 1 pattern: a compound with functor m66754 and three arguments. The first argument is
    /// an m66778 compound with two fields, the second is bound to m67124 and the third to z167125.
    /// The last two are each checked with m66744.
    /// </summary>
    public Flowable MatchClause1(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return MatchClause1Args(((Compound)exp).cdr,cframe,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// An empty argument list fails. Otherwise the first argument is matched, and label 3 passes
    /// each resulting Frame to MatchClause1Arg2 along with the remaining list.
    /// </summary>
    public Flowable MatchClause1Args(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchClause1Arg1(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,3,exp.cdr,env,globals));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds and tests the second argument. Label 2 then hands each accepted Frame to
    /// MatchClause1Arg3 with the list after it.
    /// </summary>
    public Flowable MatchClause1Arg2(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause1Arg2(BindClause1Arg2(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,2,exp.cdr,env,globals));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one element may remain. For example, with arguments (p q r), after p and q the list
    /// is (r), so exp.cdr is nil and r is matched. With (p q) the list is already nil here, so the
    /// clause fails.
    /// </summary>
    public Flowable MatchClause1Arg3(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return TestClause1Arg3(BindClause1Arg3(exp.car,cframe,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the third argument through CheckClause1Arg3.
    /// Label 1 handles several check results.
    /// </summary>
    public Flowable TestClause1Arg3(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause1Arg3(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,1,matchresult));;
      return ret;
    }
    /// <summary>
    /// Calls m66744 on the value of z167125 and on z166745 applied to the constant m67160. Clause 3
    /// replaces the second of these arguments with z167177().
    /// </summary>
    public Flowable CheckClause1Arg3(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the third argument whole under z167125.
    /// </summary>
    public Flowable BindClause1Arg3(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filtering as TestClause4Arg2, applied to the second argument through CheckClause1Arg2.
    /// Label 0 handles several check results.
    /// </summary>
    public Flowable TestClause1Arg2(Flowable matchresult, Environment env, Globals globals ) {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable ret = null;
      ret = CheckClause1Arg2(env.adjoin((Frame)matchresult),globals);
      if (ret == KStream.theEmptyStream) ret = KStream.theEmptyStream;
      else if (ret.isSingletonStream()) {
        if (ret != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ret = matchresult;
        else ret = KStream.theEmptyStream;
      }
      else
      ret = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,0,matchresult));;
      return ret;
    }
    /// <summary>
    /// Identical to CheckClause4Arg1, so the second argument of clause 1 is held to the same test
    /// as the second argument of clause 3.
    /// </summary>
    public Flowable CheckClause1Arg2(Environment env, Globals globals ) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Flowable)null,globals).cross((InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null,globals);
    }
    /// <summary>
    /// Binds the second argument whole under m67124 into a Frame that already holds the two fields
    /// of the first argument.
    /// </summary>
    public Flowable BindClause1Arg2(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// The first argument must be a compound with functor m66778. Its cdr, which is the field list,
    /// goes to BindClause1Arg1Fields.
    /// </summary>
    public Flowable MatchClause1Arg1(Sexp exp, Frame cframe, Environment env, Globals globals ) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return BindClause1Arg1Fields(((Compound)exp).cdr,cframe,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same field binding as BindClause3Arg1Fields. Exactly two fields are required: the first is
    /// bound to z166775 and the second to z166751, and any other count yields the empty stream.
    /// </summary>
    public Flowable BindClause1Arg1Fields(Compound exp, Frame cframe, Environment env, Globals globals ) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Resumes a continuation. label is the integer passed to GenericInternalFunction, state holds
    /// the values passed after it in the same order, and arg is one element of the stream being
    /// flatmapped.
    /// </summary>
    override public Flowable call(int label, object[] state, Sexp arg) {
      Flowable flowable = null;
      switch (label) {
      // Test labels 0, 1, 4, 5, 7, 8, 11 and 12 all behave alike. arg is one result of a check and
      // state[0] is the candidate Frame. The Frame is returned for a non-FALSE result, and the
      // empty stream is returned for FALSE.
      case 0:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 1:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      // Argument-step labels 2, 3, 6, 9, 10 and 13 share one shape. arg is a Frame produced so
      // far, and state holds the remaining argument list, env and globals, so the next step
      // extends that Frame. For example, in clause 1, label 3 moves from the first argument to the
      // second and label 2 from the second to the third.
      case 2:
      flowable = MatchClause1Arg3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 3:
      flowable = MatchClause1Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 4:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 5:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 6:
      flowable = MatchClause2Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 7:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 8:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 9:
      flowable = MatchClause3Arg3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 10:
      flowable = MatchClause3Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 11:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 12:
      if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flowable = (Flowable)state[0];
      else return KStream.theEmptyStream;
      break;
      case 13:
      flowable = MatchClause4Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      }
      // A label outside 0 to 13 matches no case, and null is returned.
      return flowable;
    }
  }

}
