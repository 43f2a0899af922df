/*
 * Implements a callable closure that binds its call arguments through a pattern, takes the head of
 * the bound value, and tries five match clauses on it in a fixed order. The first clause that
 * yields a frame decides the result. Each clause checks the head's functor and walks its argument
 * list one element at a time. It binds each element to a pattern variable in a growing Frame and,
 * for most elements, runs a guard through the looked-up function z177587 right after binding.
 * Guards and continuations are chained with Flowable.flatmap using GenericInternalFunction objects
 * that carry an integer label and a saved state array, and call dispatches those labels back into
 * the matching methods or the guard filters. Failure anywhere is signalled by
 * KStream.theEmptyStream rather than by null or an exception.
 */
using System;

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
  using Zenletia.Kablok.Runtime.utils;

  /// <summary>
  /// Closure atom whose behaviour lives in apply and the chain of clause, binder and guard methods
  /// below. The labels 0 to 21 passed to GenericInternalFunction must stay in step with the switch
  /// in call.
  /// </summary>
  public class java_sql_ResultSet_updateCharacterStream : ClosureAtom
  {
    #region Constructors and Destructors

    /// <summary>
    /// Hands the defining environment to ClosureAtom; apply later reads it as this.env when
    /// matching the incoming arguments.
    /// </summary>
    public java_sql_ResultSet_updateCharacterStream(Environment env)
      : base(env)
    {
    }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Entry point when the closure is applied: args is matched against pattern m77392 in the
    /// defining environment, and the resulting environment goes to m79574 for clause selection.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment env = null;
      // MUtils.mmpat produces the environment in which m77392 is bound to the caller's arguments;
      // m79574 depends on that binding being present.
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, this.env);
      return this.m79574(env, globals);
    }

    /// <summary>
    /// Tries five clauses against the head of the value bound to m77392. The first clause to return
    /// anything other than the empty stream wins: its first frame (getHead) is adjoined to env, and
    /// the branch result is built in that extended environment. Later clauses are not reached once
    /// an earlier one matches, so order decides the result when clauses overlap.
    /// </summary>
    public Flowable m79574(Environment env, Globals globals)
    {
      // Only the head of the bound value is inspected; whatever follows it plays no part in clause
      // selection.
      Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
      Flowable match = null;
      // Every clause starts from this frame with no bindings, so a failed clause leaves nothing
      // behind for the next one to see.
      Frame emptyFrame = PairFrame.nil;
      // Clause one: a z177419 head whose first argument is an m77416 pair, followed by three more
      // arguments that are each guarded.
      if ((match = this.m79594(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
      {
        // Only the first frame of the match stream is used, even if the clause produced several
        // alternative frames.
        env = env.adjoin((Frame)match.getHead());
        // Clause one returns the value of m77420 as looked up in the extended environment, without
        // calling it.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
      }
      // Clause two shares the z177423 functor with clause four, but it guards its first argument
      // against m77588 applied to m880 rather than against m77604().
      if ((match = this.m79610(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)match.getHead());
        // The value of m77424 is called with an empty argument list and a null expression, so the
        // result is whatever that function returns under the new bindings.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
      }
      // Clause three has the same functor and shape as clause one. It is reached only when clause
      // one fails, and its second-argument guard uses m77604() instead of m77588(m880).
      if ((match = this.z179629(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)match.getHead());
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
      }
      // Clause four mirrors the shape and result of clause two, differing only in using m77604()
      // for the first-argument guard.
      if ((match = this.z179645(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)match.getHead());
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
      }
      // Catch-all clause: m79646 hands back the frame it is given, so any head is accepted without
      // bindings.
      if ((match = this.m79646(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)match.getHead());
        // This fallback yields Compound.nil rather than a looked-up value.
        return Compound.nil;
      }
      // Reached only if even the catch-all yields theEmptyStream.
      return Globals.FALSE;
    }

    /// <summary>
    /// Matches any expression by returning the incoming frame unchanged; there is no functor or
    /// length test.
    /// </summary>
    public Flowable m79646(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }

    /// <summary>
    /// Clause four matcher: accepts only expressions whose functor is z177423, then matches the
    /// part after the functor (its cdr) as an argument list.
    /// </summary>
    public Flowable z179645(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
      {
        return this.m79644(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// First argument of clause four: binds it to z177679 and filters it through the m77604() guard
    /// in m79634. Each surviving frame then continues with the remaining arguments via label 21
    /// (m79630). A head with no arguments fails here.
    /// </summary>
    public Flowable m79644(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.m79634(this.m79632(exp.car, cframe, env, globals), env, globals);
        // The state order (rest of list, env, globals) is what call unpacks as state[0], state[1]
        // and state[2].
        return matches.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Second argument of clause four: bound to m77694 by z179637 and filtered in z179639 against
    /// m77588(m79584). Survivors go on to z179635 through label 20.
    /// </summary>
    public Flowable m79630(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.z179639(this.z179637(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Last argument of clause four, which needs exactly one element left. For a head z177423(a, b,
    /// c), m79644 takes a, m79630 takes b, and this sees (c) and succeeds. With two arguments the
    /// list is nil here, and with four it is (c, d); both fail.
    /// </summary>
    public Flowable z179635(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
      {
        // Binds the element to z179207, then filters it with the m77604() guard in z179643.
        return this.z179643(this.z179641(exp.car, cframe, env, globals), env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Turns a guard result into a match result. An empty input stays empty; otherwise guard m79640
    /// is evaluated, and the frame survives only if the guard is not Globals.FALSE.
    /// </summary>
    public Flowable z179643(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      // The frame is adjoined so that the guard can read the variable just bound.
      check = this.m79640(env.adjoin((Frame)matchresult), globals);
      // A guard that yields nothing rejects the frame, just as FALSE does.
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        // For a single-valued result the stream itself is compared with Globals.FALSE; any other
        // single value accepts the frame.
        if (check != Globals.FALSE)
        {
          // The accepted result is the original frame, not the guard's value, so the guard adds no
          // bindings.
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        // A multi-valued guard keeps the frame once per non-FALSE value through label 19. For
        // example, guard values (x, FALSE, y) give the same frame twice.
        check = candidates.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard for clause four's last argument: calls the function bound to z177587 with a two-item
    /// list made of z179207's value and the result of calling m77604 with no arguments.
    /// </summary>
    public Flowable m79640(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      // cross with Compound.consFunc and a final Compound.nil builds the argument list. The inner
      // apply is an argument of the outer call, so m77604 runs before z177587 is applied.
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Adds a binding of z179207 to the element and returns the frame as a single match, with no
    /// test of its own.
    /// </summary>
    public Flowable z179641(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause four's second argument; it follows the same flow as z179643, using guard
    /// m79636 and continuation label 18.
    /// </summary>
    public Flowable z179639(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.m79636(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Calls z177587 with m77694's value and the result of applying m77588 to the one-item list
    /// holding xxxxx.m79584.
    /// </summary>
    public Flowable m79636(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m79584.cross(Compound.consFunc, Compound.nil), null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause four's second argument to m77694 without testing it.
    /// </summary>
    public Flowable z179637(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause four's first argument, with guard z179631 and label 17 for multi-valued
    /// guard results.
    /// </summary>
    public Flowable m79634(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179631(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Tests z177679's value together with m77604() through z177587.
    /// </summary>
    public Flowable z179631(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause four's first argument to z177679.
    /// </summary>
    public Flowable m79632(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
      return cframe;
    }

    /// <summary>
    /// Clause three matcher: accepts functor z177419 and hands its argument list to m79628.
    /// </summary>
    public Flowable z179629(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
      {
        return this.m79628(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument of clause three must itself be an m77416 expression of exactly two parts
    /// (checked by z179613), and it has no guard. Each resulting frame continues with the rest
    /// through label 16.
    /// </summary>
    public Flowable m79628(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.z179613(exp.car, cframe, env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Second argument of clause three: bound to z177679 and kept only if the m77604() guard in
    /// z179615 passes; it continues through label 15.
    /// </summary>
    public Flowable z179611(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.m79618(this.m79616(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Third argument of clause three: bound to m77694 and guarded with m77588(m79584) in m79620;
    /// it continues through label 14.
    /// </summary>
    public Flowable m79614(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.z179623(this.z179621(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Final argument of clause three. A head such as z177419(m77416(p, q), r, s, t) reaches here
    /// with the list (t), binds t to z179207 and applies the m77604() guard. One extra or one
    /// missing argument makes this test fail.
    /// </summary>
    public Flowable z179619(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
      {
        return this.z179627(this.z179625(exp.car, cframe, env, globals), env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filter for clause three's fourth argument, with guard m79624 and label 13.
    /// </summary>
    public Flowable z179627(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.m79624(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Same guard expression as m79640: z177587 over z179207's value and m77604().
    /// </summary>
    public Flowable m79624(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause three's last argument to z179207.
    /// </summary>
    public Flowable z179625(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause three's third argument, via guard m79620 and label 12.
    /// </summary>
    public Flowable z179623(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.m79620(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard pairing m77694's value with m77588 applied to xxxxx.m79584.
    /// </summary>
    public Flowable m79620(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m79584.cross(Compound.consFunc, Compound.nil), null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause three's third argument to m77694.
    /// </summary>
    public Flowable z179621(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause three's second argument, via guard z179615 and label 11.
    /// </summary>
    public Flowable m79618(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179615(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard pairing z177679's value with the no-argument result of m77604; this is where clause
    /// three departs from clause one.
    /// </summary>
    public Flowable z179615(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause three's second argument to z177679.
    /// </summary>
    public Flowable m79616(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
      return cframe;
    }

    /// <summary>
    /// Accepts only an m77416 expression and passes its parts to m79612.
    /// </summary>
    public Flowable z179613(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
      {
        return this.m79612(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires exactly two parts and binds them, in order, to m77412 and z177413. For example,
    /// m77416(p, q) adds m77412=p and z177413=q, while m77416(p) or m77416(p, q, r) yields
    /// theEmptyStream.
    /// </summary>
    public Flowable m79612(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Clause two matcher: accepts functor z177423 and hands the argument list to z179609.
    /// </summary>
    public Flowable m79610(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
      {
        return this.z179609(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// First argument of clause two: bound to z177679 and filtered in z179599 by the guard with
    /// m77588(m880); it continues through label 10.
    /// </summary>
    public Flowable z179609(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.z179599(this.z179597(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Second argument of clause two: bound to m77694 and filtered in m79604 against
    /// m77588(m79584); it continues through label 9.
    /// </summary>
    public Flowable z179595(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.m79604(this.m79602(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Third and last argument of clause two: exactly one element must remain. It is bound to
    /// z179207 and filtered in m79608 with the m77604() guard.
    /// </summary>
    public Flowable m79600(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
      {
        return this.m79608(this.m79606(exp.car, cframe, env, globals), env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filter for clause two's last argument, with guard z179605 and label 8.
    /// </summary>
    public Flowable m79608(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179605(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard over z179207's value and m77604().
    /// </summary>
    public Flowable z179605(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause two's last argument to z179207.
    /// </summary>
    public Flowable m79606(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause two's second argument, with guard z179601 and label 7.
    /// </summary>
    public Flowable m79604(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179601(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard over m77694's value and m77588(m79584).
    /// </summary>
    public Flowable z179601(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m79584.cross(Compound.consFunc, Compound.nil), null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause two's second argument to m77694.
    /// </summary>
    public Flowable m79602(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause two's first argument, with guard m79596 and label 6.
    /// </summary>
    public Flowable z179599(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.m79596(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard over z177679's value and m77588 applied to the one-item list holding xxxxx.m880;
    /// clause four uses m77604() at this position instead.
    /// </summary>
    public Flowable m79596(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Compound.consFunc, Compound.nil), null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause two's first argument to z177679.
    /// </summary>
    public Flowable z179597(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
      return cframe;
    }

    /// <summary>
    /// Clause one matcher: accepts functor z177419 and passes its arguments to z179593.
    /// </summary>
    public Flowable m79594(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
      {
        return this.z179593(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument of clause one must be an m77416 pair (checked via z179577) and has no
    /// guard. Each frame continues with the remaining arguments through label 5.
    /// </summary>
    public Flowable z179593(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.z179577(exp.car, cframe, env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Second argument of clause one: bound to z177679 and filtered in m79582 against m77588(m880);
    /// it continues through label 4.
    /// </summary>
    public Flowable z179575(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.m79582(this.m79580(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Third argument of clause one: bound to m77694 and filtered in m79588 against m77588(m79584);
    /// it continues through label 3.
    /// </summary>
    public Flowable m79578(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable matches = this.m79588(this.m79586(exp.car, cframe, env, globals), env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Fourth and last argument of clause one: exactly one element must remain. It is bound to
    /// z179207 and filtered in m79592 with m77604().
    /// </summary>
    public Flowable z179583(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
      {
        return this.m79592(this.m79590(exp.car, cframe, env, globals), env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filter for clause one's fourth argument, with guard z179589 and label 2.
    /// </summary>
    public Flowable m79592(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179589(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard over z179207's value and m77604().
    /// </summary>
    public Flowable z179589(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause one's fourth argument to z179207.
    /// </summary>
    public Flowable m79590(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179207, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause one's third argument, with guard z179585 and label 1.
    /// </summary>
    public Flowable m79588(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179585(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard over m77694's value and m77588(m79584).
    /// </summary>
    public Flowable z179585(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m79584.cross(Compound.consFunc, Compound.nil), null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause one's third argument to m77694.
    /// </summary>
    public Flowable m79586(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
      return cframe;
    }

    /// <summary>
    /// Filter for clause one's second argument, with guard z179579 and label 0.
    /// </summary>
    public Flowable m79582(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable check = null;
      check = this.z179579(env.adjoin((Frame)matchresult), globals);
      if (check == KStream.theEmptyStream)
      {
        check = KStream.theEmptyStream;
      }
      else if (check.isSingletonStream())
      {
        if (check != Globals.FALSE)
        {
          check = matchresult;
        }
        else
        {
          check = KStream.theEmptyStream;
        }
      }
      else
      {
        Flowable candidates = check;
        check = candidates.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
      }
      return check;
    }

    /// <summary>
    /// Guard over z177679's value and m77588(m880), the test that separates clause one from clause
    /// three.
    /// </summary>
    public Flowable z179579(Environment env, Globals globals)
    {
      Environment scope = env;
      Globals globalState = globals;
      return scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, scope.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Compound.consFunc, Compound.nil), null, globalState).cross(Compound.consFunc, Compound.nil)), null, globalState);
    }

    /// <summary>
    /// Binds clause one's second argument to z177679.
    /// </summary>
    public Flowable m79580(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
      return cframe;
    }

    /// <summary>
    /// Same m77416 test as z179613, feeding m79576.
    /// </summary>
    public Flowable z179577(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
      {
        return this.m79576(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same two-part binding as m79612: m77412 gets the first part and z177413 the second.
    /// </summary>
    public Flowable m79576(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Continuation dispatcher for GenericInternalFunction: arg is one element of the stream being
    /// flatmapped, and state is the array saved when the function was created. Guard labels (0-2,
    /// 6-8, 11-13, 17-19) return the saved frame for a non-FALSE value and theEmptyStream for
    /// FALSE. The other labels resume argument matching with arg as the current frame. A label
    /// outside 0 to 21 returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      switch (label)
      {
        // Labels 0, 1 and 2 filter the guards on clause one's second, third and fourth arguments.
        case 0:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 1:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 2:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        // Labels 3, 4 and 5 resume clause one at its fourth, third and second argument
        // respectively; arg must be a Frame.
        case 3:
          result = this.z179583((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 4:
          result = this.m79578((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 5:
          result = this.z179575((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        // Labels 6, 7 and 8 filter the guards on clause two's first, second and third arguments.
        case 6:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 7:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 8:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        // Labels 9 and 10 resume clause two at its third and second arguments.
        case 9:
          result = this.m79600((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 10:
          result = this.z179595((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        // Labels 11 to 13 filter the guards on clause three's second, third and fourth arguments.
        case 11:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 12:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 13:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        // Labels 14 to 16 resume clause three at its fourth, third and second arguments.
        case 14:
          result = this.z179619((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 15:
          result = this.m79614((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 16:
          result = this.z179611((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        // Labels 17 to 19 filter the guards on clause four's first, second and third arguments.
        case 17:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 18:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        case 19:
          if (arg != Globals.FALSE)
          {
            result = (Flowable)(state[0]);
            break;
          }
          else
          {
            return KStream.theEmptyStream;
          }

        // Labels 20 and 21 resume clause four at its third and second arguments.
        case 20:
          result = this.z179635((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 21:
          result = this.m79630((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
          break;
      }

      // Only accepting branches break out of the switch, so result holds the saved frame or the
      // continuation's stream. Rejecting branches return theEmptyStream directly.
      return result;
    }

    #endregion
  }
}
