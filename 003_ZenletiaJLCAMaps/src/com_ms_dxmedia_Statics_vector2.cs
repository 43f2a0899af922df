/*
 * Rewrites one call form by trying four pattern rules in order and returning the first matching
 * rule's result. apply matches the incoming arguments against the pattern object xxxx.z166705, and
 * Rewrite takes the head of that binding and offers it to each rule's matcher in turn. Each
 * matcher checks a functor, binds arguments one at a time into a frame, and filters the frame
 * through a predicate. The steps are chained through stream flatmap with GenericInternalFunction
 * objects whose numeric labels select the next step inside call. The first rule that yields a
 * non-empty stream has its first frame adjoined to the environment before its rewrite runs.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
  /// <summary>
  /// Acts as a callable closure: apply is the entry point, and call is the continuation target of
  /// every GenericInternalFunction built here, so each label passed to those constructors must
  /// match its case in the switch in call.
  /// </summary>
  public class com_ms_dxmedia_Statics_vector2 : ClosureAtom
  {
    /// <summary>
    /// The environment goes to the base constructor; apply later reads this.env as the base
    /// environment for matching the arguments.
    /// </summary>
    public com_ms_dxmedia_Statics_vector2(Environment env) : base(env) { }

    /// <summary>
    /// The exp parameter is not read; only args is matched.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment env = null;
      // mmpat matches args against the pattern object xxxx.z166705 starting from this.env; Rewrite
      // then looks up xxxx.z166705 in the returned environment, so the pattern has to bind that
      // name.
      env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Pattern)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, (Sexp)args, this.env);
      return Rewrite(env, globals);
    }
    
    public Flowable Rewrite(Environment env, Globals globals)
    {
      // getHead takes the first value bound to xxxx.z166705; this one expression is what every
      // rule below inspects.
      Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
      Flowable matchresult = null;
      // Every rule attempt starts from the empty frame PairFrame.nil, so bindings made while one
      // rule fails never carry over into the next rule.
      Frame cframe = PairFrame.nil;
      // Rules are tried strictly in order 1, 2, 3, 4. Rules 1 and 3 share a functor and argument
      // shape, as do rules 2 and 4, so a call passing both rule 1's and rule 3's predicates always
      // takes rule 1, and likewise rule 2 over rule 4.
      if ((matchresult = MatchRule1Head(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
        // Only the first frame of the match stream is used; further solutions are dropped.
        // Adjoining it makes the names bound during matching (z166775, z166751, m67124, z167125)
        // visible to RewriteRule1.
        env = env.adjoin((Frame)matchresult.getHead());
        return RewriteRule1(env, globals);
      }
      else if ((matchresult = MatchRule2Head(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)matchresult.getHead());
        // Rule 2's rewrite reads none of the bound names: it calls the function bound to
        // xxxx.m66784 with an empty argument list.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil, (Flowable)null, globals);
      }
      else if ((matchresult = MatchRule3Head(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)matchresult.getHead());
        // The adjoined frame holds the same four names as for rule 1, which RewriteRule3 reads.
        return RewriteRule3(env, globals);
      }
      else if ((matchresult = MatchRule4Head(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)matchresult.getHead());
        // Rule 4 ends exactly like rule 2: m66784 applied to no arguments, whatever was bound.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil, (Flowable)null, globals);
      }
      else if ((matchresult = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        // MatchDefault returns the PairFrame.nil frame it is given, so this branch is taken
        // whenever that frame differs from KStream.theEmptyStream, and the result is Compound.nil.
        env = env.adjoin((Frame)matchresult.getHead());
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      // Returned only when all four rules and the default match yield KStream.theEmptyStream.
      return Globals.FALSE;
    }
    
    /// <summary>
    /// Fallback pattern: accepts any expression and binds nothing, returning the incoming frame
    /// unchanged.
    /// </summary>
    public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
			return cframe;
    }
    
    /// <summary>
    /// wfeFunctorCheckExpression gives null when exp does not have the functor xxxx.z166783, the
    /// same functor rule 2 checks; otherwise its result is treated as a Compound whose cdr is the
    /// argument list.
    /// </summary>
    public Flowable MatchRule4Head(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
        return MatchRule4FirstArg(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Needs at least one argument. The first is bound and filtered; flatmap passes each surviving
    /// frame to call label 13, which matches the rest of the list, saved here with env and globals,
    /// through MatchRule4SecondArg.
    /// </summary>
    public Flowable MatchRule4FirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matchresult = CheckRule4FirstArg(BindRule4FirstArg(exp.car, cframe, env, globals), env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Accepts exactly one remaining element, so rule 4 takes exactly two arguments in total: with
    /// a head f, (f a b) can match, while (f a) and (f a b c) yield the empty stream.
    /// </summary>
    public Flowable MatchRule4SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return CheckRule4SecondArg(BindRule4SecondArg(exp.car, cframe, env, globals), env, globals);
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Keeps or drops a candidate frame by the rule's predicate. An empty predicate stream drops
    /// it; a single value other than Globals.FALSE keeps it and a single FALSE drops it; a stream
    /// of several values is flatmapped through label 12, which returns the frame for each non-FALSE
    /// value and nothing for each FALSE, so values [x, FALSE, y] yield the frame twice.
    /// </summary>
    public Flowable CheckRule4SecondArg(Flowable matchresult, Environment env, Globals globals)
    {
			// An empty bind result leaves nothing to test, so the predicate is not evaluated.
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      
			Flowable iffree_resul = null;
			// The predicate reads z167125, so it runs in env with the candidate frame adjoined;
			// without the adjoin that binding would not be visible.
			iffree_resul = TestRule4SecondArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
			return iffree_resul;
    }
    
    /// <summary>
    /// Applies the function bound to m66744 to a two-element list: the value bound to z167125 and
    /// the result of calling z167177 with no arguments. Rule 3 uses the same predicate shape.
    /// </summary>
    public Flowable TestRule4SecondArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Adds the second argument under z167125 to the frame handed over by label 13, which already
    /// holds m67124 from the first argument.
    /// </summary>
    public Flowable BindRule4SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filtering as CheckRule4SecondArg, with multi-valued predicate results routed through
    /// label 11.
    /// </summary>
    public Flowable CheckRule4FirstArg(Flowable matchresult, Environment env, Globals globals)
    {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      
			Flowable iffree_resul = null;
			// The frame holds only m67124 at this point, which is all TestRule4FirstArg reads.
			iffree_resul = TestRule4FirstArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
			return iffree_resul;
    }
    
    /// <summary>
    /// Same predicate as TestRule4SecondArg but on the value bound to m67124.
    /// </summary>
    public Flowable TestRule4FirstArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Binds the first argument under m67124 on top of the incoming frame and returns that frame as
    /// the single candidate for CheckRule4FirstArg.
    /// </summary>
    public Flowable BindRule4FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Identical to RewriteRule1 except that the outermost z166731 wrap receives the literal
    /// xxxxx.m77172 instead of xxxxx.z177145; see RewriteRule1 for the structure.
    /// </summary>
    public Flowable RewriteRule3(Environment env, Globals globals)
    {
      // Result discarded; forceAllSolutions makes m66816 run on z166817 to completion before the
      // result is built.
      env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // Then z171483 runs on the receiver's first part, bound to z166775 by
      // MatchRule3ReceiverArgs.
      env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // The second list element combines the first argument (m67124) and the second (z167125),
      // each passed through z166795, under m66768.
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77172).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    
   
    
    /// <summary>
    /// Same functor xxxx.m66754 as rule 1, so only calls that failed one of rule 1's predicates
    /// reach this matcher.
    /// </summary>
    public Flowable MatchRule3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
        return MatchRule3Args(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The first argument must itself match the receiver pattern. Each receiver frame goes through
    /// label 10 to MatchRule3FirstArg with the rest of the list, so rule 3 takes exactly three
    /// arguments: receiver, first, second.
    /// </summary>
    public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matchresult = MatchRule3Receiver(exp.car, cframe, env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds and filters the argument after the receiver; surviving frames continue through label 9
    /// to MatchRule3SecondArg.
    /// </summary>
    public Flowable MatchRule3FirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matchresult = CheckRule3FirstArg(BindRule3FirstArg(exp.car, cframe, env, globals), env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one element must remain here; any other count makes rule 3 fail.
    /// </summary>
    public Flowable MatchRule3SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return CheckRule3SecondArg(BindRule3SecondArg(exp.car, cframe, env, globals), env, globals);
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same filter as CheckRule4SecondArg, using label 8 for multi-valued predicate results.
    /// </summary>
    public Flowable CheckRule3SecondArg(Flowable matchresult, Environment env, Globals globals)
    {
  		  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      
			Flowable iffree_resul = null;
			iffree_resul = TestRule3SecondArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
			return iffree_resul;

    }
    
    /// <summary>
    /// Rule 3 shares rule 4's predicate on z167125: m66744 applied to that value and the result of
    /// z167177(). Rule 1's predicate uses z166745 on the literal m67160 instead.
    /// </summary>
    public Flowable TestRule3SecondArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Adds the second argument under z167125 to the frame that already holds the receiver parts
    /// and m67124.
    /// </summary>
    public Flowable BindRule3SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filter as CheckRule4SecondArg, using label 7 for multi-valued predicate results.
    /// </summary>
    public Flowable CheckRule3FirstArg(Flowable matchresult, Environment env, Globals globals)
    {
  		  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      
			Flowable iffree_resul = null;
			iffree_resul = TestRule3FirstArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
			return iffree_resul;

    }
    
    /// <summary>
    /// Predicate on the value bound to m67124, in the same shape as TestRule3SecondArg.
    /// </summary>
    public Flowable TestRule3FirstArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Binds the argument after the receiver under m67124.
    /// </summary>
    public Flowable BindRule3FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
     cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// The receiver must be a compound with functor xxxx.m66778; anything else yields the empty
    /// stream.
    /// </summary>
    public Flowable MatchRule3Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
        return MatchRule3ReceiverArgs(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two receiver elements and binds them in order to z166775 and z166751, with
    /// no predicate; any other length gives the empty stream. The frame is returned directly as the
    /// single solution, so this step needs no flatmap label.
    /// </summary>
    public Flowable MatchRule3ReceiverArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same functor xxxx.z166783 as rule 4; tried earlier, so rule 4 only sees calls that failed
    /// one of rule 2's predicates.
    /// </summary>
    public Flowable MatchRule2Head(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
        return MatchRule2FirstArg(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Rule 2 has no receiver: the first element of the list is the first argument. Surviving
    /// frames go through label 6 to MatchRule2SecondArg.
    /// </summary>
    public Flowable MatchRule2FirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matchresult = CheckRule2FirstArg(BindRule2FirstArg(exp.car, cframe, env, globals), env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one element must remain, giving rule 2 exactly two arguments.
    /// </summary>
    public Flowable MatchRule2SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return CheckRule2SecondArg(BindRule2SecondArg(exp.car, cframe, env, globals), env, globals);
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same filter as CheckRule4SecondArg, using label 5 for multi-valued predicate results.
    /// </summary>
    public Flowable CheckRule2SecondArg(Flowable matchresult, Environment env, Globals globals)
    {
  		  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      
			Flowable iffree_resul = null;
			iffree_resul = TestRule2SecondArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			return iffree_resul;

    }
    
    /// <summary>
    /// Applies m66744 to the value bound to z167125 and the result of z166745 applied to the
    /// literal xxxxx.m67160; this is the test that separates rule 2 from rule 4.
    /// </summary>
    public Flowable TestRule2SecondArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Adds the second argument under z167125 to the frame already holding m67124.
    /// </summary>
    public Flowable BindRule2SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Same filter as CheckRule4SecondArg, using label 4 for multi-valued predicate results.
    /// </summary>
    public Flowable CheckRule2FirstArg(Flowable matchresult, Environment env, Globals globals)
    {
  		  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
     
			Flowable iffree_resul = null;
			iffree_resul = TestRule2FirstArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
			return iffree_resul;

    }
    
    /// <summary>
    /// Same test as TestRule2SecondArg, applied to the first argument bound to m67124.
    /// </summary>
    public Flowable TestRule2FirstArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Binds the first argument under m67124 on top of the incoming frame.
    /// </summary>
    public Flowable BindRule2FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
     cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    
 
    
    /// <summary>
    /// Two calls are run first only for their effects, in a fixed order, and then the returned
    /// value is built from the literals and from the bindings made by the rule 1 matchers.
    /// </summary>
    public Flowable RewriteRule1(Environment env, Globals globals)
    {
      // Result discarded; forceAllSolutions makes m66816 run on z166817 to completion before
      // anything else.
      env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // Next, z171483 runs on the receiver's first part, bound to z166775 by
      // MatchRule1ReceiverArgs; z166751 is bound but not read here.
      env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // Result is m66766 applied to two elements. The first element starts as m66732 applied to
      // z166821(), then is wrapped three times by z166731, each wrap adding one literal in turn:
      // xxxxx.m66822, xxxxx.z166823, xxxxx.z177145. The second element is m66768 applied to
      // z166795 of m67124 and z166795 of z167125.
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177145).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Head check for functor xxxx.m66754, shared with rule 3; on success the argument list goes to
    /// MatchRule1Args.
    /// </summary>
    public Flowable MatchRule1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
        return MatchRule1Args(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Needs at least one argument, matched as the receiver; each receiver frame goes through label
    /// 3 to MatchRule1FirstArg with the remaining list.
    /// </summary>
    public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matchresult = MatchRule1Receiver(exp.car, cframe, env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds and filters the argument after the receiver; surviving frames continue through label 2
    /// to MatchRule1SecondArg.
    /// </summary>
    public Flowable MatchRule1FirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matchresult = CheckRule1FirstArg(BindRule1FirstArg(exp.car, cframe, env, globals), env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one element must remain, so rule 1 takes exactly three arguments: receiver, first,
    /// second.
    /// </summary>
    public Flowable MatchRule1SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return CheckRule1SecondArg(BindRule1SecondArg(exp.car, cframe, env, globals), env, globals);
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same filter as CheckRule4SecondArg, using label 1 for multi-valued predicate results.
    /// </summary>
    public Flowable CheckRule1SecondArg(Flowable matchresult, Environment env, Globals globals)
    {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      
			Flowable iffree_resul = null;
			iffree_resul = TestRule1SecondArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			return iffree_resul;
    }
    
    /// <summary>
    /// Applies m66744 to the value bound to z167125 and the result of z166745 applied to the
    /// literal xxxxx.m67160, the same test rule 2 uses.
    /// </summary>
    public Flowable TestRule1SecondArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Adds the second argument under z167125 to a frame already holding z166775, z166751 and
    /// m67124.
    /// </summary>
    public Flowable BindRule1SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    
    /// <summary>
    /// Same filter as CheckRule4SecondArg, using label 0 for multi-valued predicate results.
    /// </summary>
    public Flowable CheckRule1FirstArg(Flowable matchresult, Environment env, Globals globals)
    {
  		  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
        
			Flowable iffree_resul = null;
			iffree_resul = TestRule1FirstArg(env.adjoin((Frame)matchresult), globals);
			if (iffree_resul == (KStream.theEmptyStream))
				iffree_resul = KStream.theEmptyStream;
			else
				if (iffree_resul.isSingletonStream())
				if (iffree_resul != (Globals.FALSE))
					iffree_resul = matchresult;
				else
					iffree_resul = KStream.theEmptyStream;
				else
				iffree_resul = iffree_resul.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			return iffree_resul;
    }
    
    /// <summary>
    /// Same test as TestRule1SecondArg, on the value bound to m67124.
    /// </summary>
    public Flowable TestRule1FirstArg(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Binds the argument after the receiver under m67124.
    /// </summary>
    public Flowable BindRule1FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// The receiver must be a compound with functor xxxx.m66778, checked the same way as in
    /// MatchRule3Receiver.
    /// </summary>
    public Flowable MatchRule1Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
        return MatchRule1ReceiverArgs(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same as MatchRule3ReceiverArgs: exactly two elements, bound in order to z166775 and z166751,
    /// otherwise the empty stream.
    /// </summary>
    public Flowable MatchRule1ReceiverArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }


     /// <summary>
     /// Continuation for every flatmap above; the label picks the step. Labels 0, 1, 4, 5, 7, 8, 11
     /// and 12 are predicate filters: arg is one predicate value and state[0] the candidate frame.
     /// Labels 2, 3, 6, 9, 10 and 13 continue matching: arg is a frame and state holds the
     /// remaining argument list, env and globals.
     /// </summary>
     public override Flowable call(int label, object[] state, Sexp arg)
    {
      // Stays null for a label outside 0 to 13, and that null is what is returned.
      Flowable result = null;
      switch (label) {
      // Filter labels 0 and 1 (rule 1): a non-FALSE predicate value keeps the saved frame; FALSE
      // returns the empty stream at once.
      case 0: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      case 1: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      // Label 2: after rule 1's first argument, match what remains as the second argument.
      case 2: result = MatchRule1SecondArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
      // Label 3: after rule 1's receiver, match the rest starting from the first argument.
      case 3: result = MatchRule1FirstArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
      // Filter labels 4 and 5 belong to rule 2, with the same keep-or-drop rule.
      case 4: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      case 5: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      // Label 6: after rule 2's first argument, match the second.
      case 6: result = MatchRule2SecondArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
      // Filter labels 7 and 8 belong to rule 3.
      case 7: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      case 8: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      // Label 9: after rule 3's first argument, match the second.
      case 9: result = MatchRule3SecondArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
      // Label 10: after rule 3's receiver, match from the first argument.
      case 10: result = MatchRule3FirstArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
      // Filter labels 11 and 12 belong to rule 4.
      case 11: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      case 12: if ( arg != Globals.FALSE ) {result = (Flowable)state[0];
                } else return KStream.theEmptyStream; break;
      // Label 13: after rule 4's first argument, match the second.
      case 13: result = MatchRule4SecondArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
      }
      return result;
    }
  }
}
