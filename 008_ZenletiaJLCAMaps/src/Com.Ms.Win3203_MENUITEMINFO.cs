/*
 * Three closure atoms share one two-clause pattern-dispatch shape and differ only in the constant
 * passed in their final call. Each apply binds the incoming arguments to the pattern variable
 * xxxx.m12756 and reads the head of that value. If the head passes the functor check for
 * xxxx.z112777 and has exactly two arguments, those arguments are bound in a fresh frame. The body
 * then runs a side-effect call followed by a nested call that builds the result. Any other head
 * falls to a second clause that returns Compound.nil.
 */
using System;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

  /// <summary>
  /// Only the constant xxxxx.z13747 in m16924 sets this atom apart from the two classes below it.
  /// </summary>
  public class com_ms_win32_MENUITEMINFO_cch: ClosureAtom {
    public com_ms_win32_MENUITEMINFO_cch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

    /// <summary>
    /// The args parameter is matched, but the exp parameter is ignored. The environment built here
    /// descends from the environment captured at construction (this.env), so the body can see the
    /// bindings of that environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      // mmpat binds the whole argument compound to the pattern variable xxxx.m12756. z116921 reads
      // that variable back by name, so both sides must use the same symbol.
      env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m12756, args, this.env);
      return z116921(env, globals);
    }

    /// <summary>
    /// The clauses are tried in order, and the first one whose matcher does not return
    /// KStream.theEmptyStream wins. Each matcher starts from the empty PairFrame.nil, so bindings
    /// from a failed first clause never reach the second clause.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116921(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Only the first element of the bound value is matched. Any later elements are ignored.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pat4 = env.lookupVariable(xxxx.m12756).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos1exp = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame pos1frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((pos1exp = z116923(pat4, pos1frame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // The head of the returned stream is the frame built by m16922. It is adjoined to env, so
        // the body can look up xxxx.z112773 and xxxx.m12774.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos1exp.getHead());
        return m16924(env, globals);
      }
      else 
      if ((pos1exp = z116925(pat4, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos1exp.getHead());
        // The fallback frame was adjoined but holds no bindings, and no body reads it. The result
        // is simply Compound.nil.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// The expr, env and globals parameters are ignored. The clause's result depends only on
    /// cframe.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116925(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe;
    }

    /// <summary>
    /// This body runs only after the first clause matched, so xxxx.z112773 and xxxx.m12774 are
    /// bound in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m16924(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The function bound to xxxx.z112761 is applied to a list built from the value of
      // xxxx.z116905. forceAllSolutions drives every solution for its effects, and the result is
      // discarded. This call runs before the returned expression is evaluated.
      env.lookupVariable(xxxx.z112761).apply(
      	env.lookupVariable(xxxx.z116905).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	,null,globals).forceAllSolutions();
      
      // xxxx.z112779 is applied to the value bound from the matched head's first argument. Its
      // result, followed by the constant xxxxx.z13747, is consed into a two-element argument list
      // for xxxx.z112763, whose result is returned. The second bound value, xxxx.m12774, is never
      // read here.
      return 
      env.lookupVariable(xxxx.z112763).apply(
      	env.lookupVariable(xxxx.z112779).apply(
      	env.lookupVariable(xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	,null,globals)
      	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,xxxxx.z13747
      	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	)
      	,null,globals);
    }

    /// <summary>
    /// wfeFunctorCheckExpression returns null when the expression fails the check for xxxx.z112777.
    /// A non-null result is treated as a Compound, and its cdr (the argument list) is handed on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116923(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z112777))!=null)
      return m16922(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe, env, globals);
      
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The arity must be exactly 2. For a head whose argument list is (a b), the frame gains
    /// z112773→a and then m12774→b. An argument list such as (a b c) or (a) yields the empty
    /// stream, and the caller then tries its fallback clause.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m16922(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp.Length()==2)
      {
        // Bindings are added to the frame passed in. Each addBinding result replaces cframe, so
        // both bindings end up in the returned frame.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z112773, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m12774, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Same dispatch as the class above, but the result is built with the constant xxxxx.m16934.
  /// </summary>
  public class com_ms_win32_MENUITEMINFO_dwItemData: ClosureAtom {
    public com_ms_win32_MENUITEMINFO_dwItemData(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

    /// <summary>
    /// The exp parameter is unused. Arguments are bound to xxxx.m12756 in an environment extended
    /// from this.env.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m12756, args, this.env);
      return m16930(env, globals);
    }

    /// <summary>
    /// The two-argument functor clause runs z116933 with the arguments bound. Any other head
    /// returns Compound.nil through the fallback z116935.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m16930(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pat4 = env.lookupVariable(xxxx.m12756).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos1exp = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame pos1frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // m16932 returns KStream.theEmptyStream on a functor or arity mismatch. That sentinel is
      // what sends control to the else branch.
      if ((pos1exp = m16932(pat4, pos1frame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos1exp.getHead());
        return z116933(env, globals);
      }
      else 
      if ((pos1exp = z116935(pat4, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos1exp.getHead());
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Returns its input frame untouched, whatever expr holds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116935(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe;
    }

    /// <summary>
    /// The side-effect call to xxxx.z112761 must finish before the returned value is built, because
    /// forceAllSolutions evaluates it eagerly.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116933(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      env.lookupVariable(xxxx.z112761).apply(
      	env.lookupVariable(xxxx.z116905).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	,null,globals).forceAllSolutions();
      
      // The result is z112763 applied to a list of (z112779 applied to the first bound argument)
      // and the constant xxxxx.m16934.
      return 
      env.lookupVariable(xxxx.z112763).apply(
      	env.lookupVariable(xxxx.z112779).apply(
      	env.lookupVariable(xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	,null,globals)
      	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,xxxxx.m16934
      	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	)
      	,null,globals);
    }

    /// <summary>
    /// A null from the functor check means no match. Otherwise, the cdr of the matched compound
    /// goes to the arity check in z116931.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m16932(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z112777))!=null)
      return z116931(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe, env, globals);
      
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly two arguments are accepted, bound in order to xxxx.z112773 and xxxx.m12774. Any
    /// other length yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116931(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp.Length()==2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z112773, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m12774, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Third variant with the same shape, with xxxxx.m16944 as the constant in its result call.
  /// </summary>
  public class com_ms_win32_MENUITEMINFO_dwTypeData: ClosureAtom {
    public com_ms_win32_MENUITEMINFO_dwTypeData(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m12756, args, this.env);
      return m16940(env, globals);
    }

    /// <summary>
    /// The first clause requires the xxxx.z112777 functor check and exactly two arguments.
    /// Otherwise the fallback clause returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m16940(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pat4 = env.lookupVariable(xxxx.m12756).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos1exp = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame pos1frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((pos1exp = m16942(pat4, pos1frame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos1exp.getHead());
        return z116943(env, globals);
      }
      else 
      if ((pos1exp = z116945(pat4, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos1exp.getHead());
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116945(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe;
    }

    /// <summary>
    /// xxxx.z112761 is first forced over a list built from xxxx.z116905 for its effects. The
    /// returned value then comes from xxxx.z112763.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116943(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      env.lookupVariable(xxxx.z112761).apply(
      	env.lookupVariable(xxxx.z116905).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	,null,globals).forceAllSolutions();
      
      // The argument list for xxxx.z112763 is the result of z112779 on the first bound argument,
      // followed by xxxxx.m16944.
      return 
      env.lookupVariable(xxxx.z112763).apply(
      	env.lookupVariable(xxxx.z112779).apply(
      	env.lookupVariable(xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	,null,globals)
      	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,xxxxx.m16944
      	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      	)
      	,null,globals);
    }

    /// <summary>
    /// The functor check result decides the match. Null gives the empty stream, and non-null passes
    /// the cdr to z116941.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m16942(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z112777))!=null)
      return z116941(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe, env, globals);
      
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// For an argument list (a b), the result frame binds xxxx.z112773 to a and xxxx.m12774 to b.
    /// Any length other than 2 gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z116941(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp.Length()==2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z112773, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m12774, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
}
