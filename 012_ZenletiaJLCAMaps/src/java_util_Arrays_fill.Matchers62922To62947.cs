/*
 * Pattern-matching helpers for a list-based runtime: each matcher takes an expression and a frame
 * of bindings, and returns either an extended frame or the empty stream on failure. Head matchers
 * (m62946, z162935, m62932) first check the expression's functor, then pass its argument list to
 * list matchers. A list matcher matches the first element, then uses flatmap to hand each
 * resulting frame, with the rest of the list, env and globals, to a numbered
 * GenericInternalFunction. Element matchers bind a name to the element. Guards then evaluate a
 * condition in env adjoined with that frame, keeping the frame only if the condition is not FALSE.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using System;
using ArtKablokJLCAMapJava = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq;

namespace Zenletia.JLCA.Maps
{
  public partial class java_util_Arrays_fill
  : ClosureAtom
  {
    
    /// <summary>
    /// Evaluates two calls in env: the first runs only for its effects, and the second's result
    /// stream is returned.
    /// </summary>
    public Flowable z162947(Environment env,Globals globals)
    {
      {
        // forceAllSolutions drives the whole result stream, so this call takes effect before the
        // second expression is built; its result is discarded.
        env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m59588).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m62212).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // Arguments are cons lists built with cross(Compound.consFunc, ...) and ending in
        // Compound.nil; for example, x.cross(consFunc, nil) is the one-element list (x). Inner
        // applications run first, and their results become elements of the outer argument lists.
        return env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58888).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z158889).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z158823).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z159585).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)ArtKablokJLCAMapJava.xxxxx.z162465).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58890).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58844).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58916).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58844).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z158917).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
      }
    }
    
    /// <summary>
    /// Succeeds only when exp carries the functor z158839; wfeFunctorCheckExpression returns null
    /// otherwise, and the result is the empty stream.
    /// </summary>
    public Flowable m62946(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      {
        // Taking the cdr drops the functor and leaves the argument list.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ArtKablokJLCAMapJava.xxxx.z158839)) != null) return z162945(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Matches a non-empty argument list one element at a time; an empty list fails here instead of
    /// matching.
    /// </summary>
    public Flowable z162945(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if (exp != Compound.nil)
        {
          // z162935 matches the first argument; if it fails, the stream is empty and flatmap
          // produces nothing.
          Flowable __13 = z162935(exp.car, cframe, env, globals);
          java_util_Arrays_fill __12 = this;
          int __14 = 159;
          object[] __11 = new object[3];
          __11[0] = exp.cdr;
          __11[1] = env;
          __11[2] = globals;
          // The function numbered 159 captures exp.cdr, env and globals, so the remaining
          // arguments can be matched against each frame the first match produced.
          return __13.flatmap(new GenericInternalFunction(__12, __14, __11));
        }
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same shape as z162945, but the first element is bound to m58916 and filtered by the m62940
    /// guard; function 158 takes the rest of the list.
    /// </summary>
    public Flowable z162933(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if (exp != Compound.nil)
        {
          Flowable __7 = m62940(m62938(exp.car, cframe, env, globals), env, globals);
          java_util_Arrays_fill __6 = this;
          int __8 = 158;
          object[] __5 = new object[3];
          __5[0] = exp.cdr;
          __5[1] = env;
          __5[2] = globals;
          return __7.flatmap(new GenericInternalFunction(__6, __8, __5));
        }
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Matches a list of exactly one element: (x) passes, while nil and (x y) yield the empty
    /// stream.
    /// </summary>
    public Flowable m62936(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if (exp != Compound.nil && exp.cdr == Compound.nil) return m62944(m62942(exp.car, cframe, env, globals), env, globals);
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Guard applied after binding: returns matchresult when the z162941 condition holds, and the
    /// empty stream otherwise.
    /// </summary>
    public Flowable m62944(Flowable matchresult, Environment env, Globals globals)
    {
      {
        // A failed match skips evaluating the condition entirely.
        if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable condval;
        // The condition sees the new bindings because the frame is adjoined to env before
        // evaluation.
        condval = z162941(env.adjoin((Frame)(matchresult)), globals);
        // Each else pairs with the nearest if. A single non-FALSE value keeps the frame, a single
        // FALSE drops it, and an empty condition also drops it.
        if (condval == KStream.theEmptyStream) condval = KStream.theEmptyStream;
        else if (condval.isSingletonStream()) if (condval != Globals.FALSE) condval = matchresult;
        else condval = KStream.theEmptyStream;
        else
        {
          // A condition with several values is passed through flatmap to function 157, which
          // carries the original frame.
          Flowable __1 = condval;
          java_util_Arrays_fill __0 = this;
          int __2 = 157;
          object[] __ = new object[1];
          __[0] = matchresult;
          condval = __1.flatmap(new GenericInternalFunction(__0, __2, __));
        }
        
        return condval;
      }
    }
    
    /// <summary>
    /// Condition for m62944: applies m58936 to the value bound to z158917 and to the result of
    /// calling z162333 with no arguments.
    /// </summary>
    public Flowable z162941(Environment env,Globals globals)
    {
      {
        return env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58936).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z162333).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
      }
    }
    
    /// <summary>
    /// Binds z158917 to the element without any test; the extended frame itself is the match
    /// result, so this never returns the empty stream.
    /// </summary>
    public Flowable m62942(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      {
        // addBinding returns a new frame, so the result must be reassigned to cframe.
        cframe = cframe.addBinding(new Binding(ArtKablokJLCAMapJava.xxxx.z158917, (Flowable)(exp)));
        return cframe;
      }
    }
    
    /// <summary>
    /// Same guard as m62944, but using condition z162937 and function 156.
    /// </summary>
    public Flowable m62940(Flowable matchresult, Environment env, Globals globals)
    {
      {
        if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable condval;
        condval = z162937(env.adjoin((Frame)(matchresult)), globals);
        if (condval == KStream.theEmptyStream) condval = KStream.theEmptyStream;
        else if (condval.isSingletonStream()) if (condval != Globals.FALSE) condval = matchresult;
        else condval = KStream.theEmptyStream;
        else
        {
          Flowable __1 = condval;
          java_util_Arrays_fill __0 = this;
          int __2 = 156;
          object[] __ = new object[1];
          __[0] = matchresult;
          condval = __1.flatmap(new GenericInternalFunction(__0, __2, __));
        }
        
        return condval;
      }
    }
    
    /// <summary>
    /// Applies m58936 to the m58916 binding and to z161989, which is applied to z162333's result
    /// and the constant m984.
    /// </summary>
    public Flowable z162937(Environment env,Globals globals)
    {
      {
        return env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58936).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z161989).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z162333).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)ArtKablokJLCAMapJava.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
      }
    }
    
    /// <summary>
    /// Always yields a frame, binding m58916 to the element.
    /// </summary>
    public Flowable m62938(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(ArtKablokJLCAMapJava.xxxx.m58916, (Flowable)(exp)));
        return cframe;
      }
    }
    
    /// <summary>
    /// Accepts only expressions with functor z158835, then matches their arguments with m62934.
    /// </summary>
    public Flowable z162935(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ArtKablokJLCAMapJava.xxxx.z158835)) != null) return m62934(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Needs exactly two arguments, binding the first to z158831 and the second to m58832. For
    /// example, (a b) yields both bindings, while (a) or (a b c) yields the empty stream.
    /// </summary>
    public Flowable m62934(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if (exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Binding(ArtKablokJLCAMapJava.xxxx.z158831, (Flowable)(exp.car)));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(ArtKablokJLCAMapJava.xxxx.m58832, (Flowable)(exp.car)));
          exp = exp.cdr;
          return cframe;
        }
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Accepts only expressions with functor z158847, then matches their arguments with z162931.
    /// </summary>
    public Flowable m62932(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ArtKablokJLCAMapJava.xxxx.z158847)) != null) return z162931(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable z162931(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if (exp != Compound.nil)
        {
          // The first element goes through m62924 and the m62926 guard; function 155 then takes
          // the rest of the list.
          Flowable __13 = m62926(m62924(exp.car, cframe, env, globals), env, globals);
          java_util_Arrays_fill __12 = this;
          int __14 = 155;
          object[] __11 = new object[3];
          __11[0] = exp.cdr;
          __11[1] = env;
          __11[2] = globals;
          return __13.flatmap(new GenericInternalFunction(__12, __14, __11));
        }
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// One-element list matcher like m62936, but guarded by m62930 after binding through m62928.
    /// </summary>
    public Flowable m62922(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      {
        if (exp != Compound.nil && exp.cdr == Compound.nil) return m62930(m62928(exp.car, cframe, env, globals), env, globals);
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Guard using condition z162927; a condition with several values goes to function 154 along
    /// with the frame.
    /// </summary>
    public Flowable m62930(Flowable matchresult, Environment env, Globals globals)
    {
      {
        if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable condval;
        condval = z162927(env.adjoin((Frame)(matchresult)), globals);
        if (condval == KStream.theEmptyStream) condval = KStream.theEmptyStream;
        else if (condval.isSingletonStream()) if (condval != Globals.FALSE) condval = matchresult;
        else condval = KStream.theEmptyStream;
        else
        {
          Flowable __1 = condval;
          java_util_Arrays_fill __0 = this;
          int __2 = 154;
          object[] __ = new object[1];
          __[0] = matchresult;
          condval = __1.flatmap(new GenericInternalFunction(__0, __2, __));
        }
        
        return condval;
      }
    }
    
    /// <summary>
    /// Applies m58936 to the z158917 binding and to the result of calling m62118 with no arguments.
    /// </summary>
    public Flowable z162927(Environment env,Globals globals)
    {
      {
        return env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m58936).apply(env.lookupVariable(ArtKablokJLCAMapJava.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(ArtKablokJLCAMapJava.xxxx.m62118).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
      }
    }
    
    /// <summary>
    /// Always yields a frame, binding z158917 to the element.
    /// </summary>
    public Flowable m62928(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(ArtKablokJLCAMapJava.xxxx.z158917, (Flowable)(exp)));
        return cframe;
      }
    }
  }
}
