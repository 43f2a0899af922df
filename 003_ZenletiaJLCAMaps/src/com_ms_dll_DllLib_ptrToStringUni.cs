/*
 * Implements a closure that matches one argument expression against three rules in order and
 * builds a result by applying functions found in the environment. apply binds the caller's
 * arguments to the pattern xxxx.m64544. evaluate then takes the head of that binding and tries
 * matchFirstRule, matchSecondRule and matchAnyRule, stopping at the first that does not return
 * KStream.theEmptyStream. Each match method returns either a frame of new bindings or the empty
 * stream. The first rule's nested call pattern goes through flatmap, whose continuation comes back
 * through call with label 0. On a match the frame is adjoined to the environment, and the rule's
 * body looks up functions by name and applies them.
 */
using compounds=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using environments=Zenletia.Kablok.Runtime.evaluator.environments;
using matcher=Zenletia.Kablok.Runtime.matcher;
using parser=Zenletia.Kablok.Runtime.parser;
using sexpressions=Zenletia.Kablok.Runtime.parser.sexpressions;
using streams=Zenletia.Kablok.Runtime.evaluator.streams;
using system=System;
using utils=Zenletia.Kablok.Runtime.utils;
using xxxx=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using xxxxx=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Subclasses ClosureAtom so the runtime can invoke it through apply and resume flatmap
    /// continuations through call.
    /// </summary>
    public  class com_ms_dll_DllLib_ptrToStringUni:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment goes to ClosureAtom; apply reads it back as env, which this class does
        /// not declare itself.
        /// </summary>
        public com_ms_dll_DllLib_ptrToStringUni(environments.Environment env):
            base((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env)
        {
        }
        
        /// <summary>
        /// Entry point: the arguments are first bound to a pattern, then evaluate does the rule
        /// dispatch with the resulting environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 =  null;
    				// mmpat binds args against pattern m64544 starting from the captured env;
    				// evaluate depends on this binding, since its first step looks up m64544.
    				env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m64544, args, env);
    				return evaluate(env1, globals);
        }
          
        /// <summary>
        /// Returns the first matching rule's result, Compound.nil from the catch-all, or
        /// Globals.FALSE when nothing matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // Only the head of the bound value is matched by the rules below.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression =  env.lookupVariable(xxxx.m64544).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result0 =  null;
    // The first two rules both start from this empty frame; the catch-all is passed PairFrame.nil
    // directly.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cFrame =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // First rule: the expression has functor z164561, and its first argument is an m64576 call
      // with two arguments (bound as z164573 and m64556). Exactly one more argument must follow,
      // which is bound as m64626.
      if ((result0 = matchFirstRule(expression, cFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
              // Adjoining the matched frame makes the rule's bindings, such as z164573 and m64626,
              // visible to the lookups in the body.
              env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result0.getHead());
              // Each x.cross(Compound.consFunc, tail) puts x in front of tail, so these calls
              // build argument lists. The shape is z164563 applied to two items. The first is
              // z164579 applied to [m64566(z164573), z165667]. The second is z164565 applied to
              // [m64656(m64548(z18107), m64566(m64626))].
              return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.z164563).apply(env.lookupVariable(xxxx.z164579).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.m64566).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.z164573).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.z165667.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z164565).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.m64656).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.m64548).apply(xxxxx.z18107.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.m64566).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment )env).lookupVariable(xxxx.m64626).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
          }
          else{
              // Second rule: the expression has functor z164583 and exactly one argument, bound as
              // m64626.
              if ((result0 = matchSecondRule(expression, cFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result0.getHead());
                      // Calls m64584 with a five-item list. The items are Globals.TRUE;
                      // z164585(m64586(), m64660()); z165667; z164587(z164661(m64662(),
                      // z164663(theexecuting result), m64548(z18107))); and m64548(m2582). Calls
                      // passed Compound.nil get an empty argument list. The theexecuting call gets
                      // a one-element compound holding m64664, together with the value bound to
                      // m64626.
                      return env.lookupVariable(xxxx.m64584).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z164585).apply(env.lookupVariable(xxxx.m64586).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m64660).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.z165667.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z164587).apply(env.lookupVariable(xxxx.z164661).apply(env.lookupVariable(xxxx.m64662).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z164663).apply(matcher.MUtils.theexecuting(new compounds.Compound(xxxx.m64664, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(xxxx.m64626)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m64548).apply(xxxxx.z18107.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m64548).apply(xxxxx.m2582.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
                  }
                  else{
                      // matchAnyRule returns the frame it is given, so this branch runs whenever
                      // PairFrame.nil differs from theEmptyStream. FALSE is returned only when it
                      // does not.
                      if ((result0 = matchAnyRule(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                              env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result0.getHead());
                              return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                          }
                          else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                      }
                  }
}

 /// <summary>
 /// Returns cframe unchanged without inspecting expr, which makes this the fallback rule.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnyRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return cframe;
}

/// <summary>
/// Matches the second rule's outer functor and delegates the argument list to
/// bindSecondRuleArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // wfeFunctorCheckExpression gives null when exp lacks functor z164583. Otherwise its result is
    // cast to Compound, and the cdr, which is the argument list, is passed on for binding.
    if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z164583)) != null) return bindSecondRuleArguments(((compounds.Compound) exp).cdr, cframe, env, globals);
    else return streams.KStream.theEmptyStream;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSecondRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // True only for a one-element list: (a) has cdr nil, so m64626 is bound to a. An empty list ()
    // or a longer list such as (a b) returns the empty stream.
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  &&  ((compounds.Compound) exp).cdr == compounds.Compound.nil)
    {
        cframe = cframe.addBinding(new environments.Binding(xxxx.m64626, exp.car));
        return cframe;
    }
    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // Same check as the second rule, but for functor z164561, with a more complex argument match.
    if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z164561)) != null) return matchFirstRuleArguments(((compounds.Compound) exp).cdr, cframe, env, globals);
    else return streams.KStream.theEmptyStream;
}

/// <summary>
/// Matches the first argument as a call pattern, then binds the remaining arguments within every
/// frame that match yields.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // With no arguments there is nothing for the call pattern to match, so the rule fails.
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {

        // The first argument must itself be a compound with functor m64576 and exactly two
        // arguments.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches =  matchCallPattern(exp.car, cframe, env, globals);
    // The state array is {rest, env, globals}, in the order call unpacks as state[0], state[1] and
    // state[2]. Label 0 sends the continuation to bindFirstRuleRest.
    streams.InternalFunction ifz =  new utils.GenericInternalFunction(this, 0, new object [] {exp.cdr, env, globals}) ;
    
        // flatmap runs ifz on each frame that matches yields, handing the frame to call as arg. An
        // empty stream from matchCallPattern produces no calls.
        return matches.flatmap(ifz);
    }
    else return streams.KStream.theEmptyStream;
}

/// <summary>
/// Continuation dispatcher used by GenericInternalFunction; the label selects which step resumes,
/// with the captured state and the newly produced value.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result0;
    switch (label)
    {
        case 0: 
            // Here arg is a frame that already holds z164573 and m64556, and bindFirstRuleRest
            // adds m64626 on top of it.
            result0 = bindFirstRuleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
            break;
        
        default: 
            // Labels other than 0 return null rather than a stream; only label 0 is created in
            // this class.
            result0 = null;
            break;
    
    }
    return result0;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstRuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // Example: for (z164561 (m64576 x y) z) the rest is (z), so m64626 is bound to z. With nothing
    // after the call pattern, or with two items after it, the result is the empty stream.
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  &&  ((compounds.Compound) exp).cdr == compounds.Compound.nil)
    {
        cframe = cframe.addBinding(new environments.Binding(xxxx.m64626, exp.car));
        return cframe;
    }
    else return streams.KStream.theEmptyStream;
}

/// <summary>
/// Checks for functor m64576 and passes its argument list to bindCallArguments; otherwise the
/// result is the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCallPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m64576)) != null) return bindCallArguments(((compounds.Compound) exp).cdr, cframe, env, globals);
    else return streams.KStream.theEmptyStream;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // Requires exactly two arguments: for (m64576 p q), z164573 is bound to p and m64556 to q.
    // Lists of length 1 or 3 return the empty stream.
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new environments.Binding(xxxx.z164573, exp.car));
        exp = exp.cdr;
        // The cdr step above has moved exp onto the second argument, so car here is that argument.
        cframe = cframe.addBinding(new environments.Binding(xxxx.m64556, exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else return streams.KStream.theEmptyStream;
}
    }
}
