/*
 * Rewrites a call expression into a nested chain of calls to functions looked up in the
 * environment. apply binds the incoming arguments to pattern variable z118155, and dispatch takes
 * the head of that binding as the expression to match. If matchFunctor accepts it (functor
 * z118188, exactly one argument), the argument frame is adjoined to the environment and rewrite
 * builds the result. Otherwise the matchDefault fallback returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
  using System;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  public class com_ms_win32_NMDATETIMEFORMAT_NMDATETIMEFORMAT : ClosureAtom {
    public com_ms_win32_NMDATETIMEFORMAT_NMDATETIMEFORMAT(Environment env) : base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals) { Environment env = null;
      // mmpat layers the z118155 binding over the closure's captured environment; dispatch reads
      // that binding back.
      env = MUtils.mmpat(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118155, args, this.env);
      return dispatch(env, globals); } 
    public Flowable dispatch(Environment env,
     Globals globals) { Sexp expr = env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118155).getHead();
      Flowable url = null; Frame cframe = PairFrame.nil;
      
        if( (url = matchFunctor(expr, cframe, env, globals))
            != KStream.theEmptyStream)
        { env = env.adjoin((Frame)url.getHead());
          return rewrite(env, globals);
          
        }
        else if( (url = matchDefault(expr, PairFrame.nil, env, globals))
            != KStream.theEmptyStream)
        { env = env.adjoin((Frame)url.getHead());
          return Compound.nil;
          
        }
      // Reached only when both matchers return KStream.theEmptyStream.
      return Globals.FALSE; }
    /// <summary>
    /// Accepts any expression by returning the frame it was given unchanged, so dispatch falls back
    /// to Compound.nil for whatever matchFunctor rejects.
    /// </summary>
    public Flowable matchDefault(Sexp expr, Frame cframe,
     Environment env, Globals globals)
    { return cframe; }
    /// <summary>
    /// Each of the three leading calls passes one value (z119441, then z119306, then z119394) as a
    /// single-element argument list to the function bound at z118160. forceAllSolutions drives each
    /// call to completion and the results are dropped, so only their effects and their order
    /// matter.
    /// </summary>
    public Flowable rewrite(Environment env,
     Globals globals)
    { env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118160).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119441).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118160).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119306).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118160).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119394).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // Nesting of the returned call: z118190(z118191(z118162(z118163(z118164()), z119442),
      // z118192())). Here z118164 and z118192 get empty argument lists.
      return env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118190).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118191).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118162).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118163).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118164).apply((Compound)Compound.nil,
           null, globals).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil),
           null, globals).cross((InternalFunction)Compound.consFunc,
          ((Sexp)Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119442).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil)),
           null, globals).cross((InternalFunction)Compound.consFunc,
          env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118192).apply((Compound)Compound.nil,
           null, globals).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil)),
           null, globals).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals); } 
    public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env,
     Globals globals)
    { Sexp fexp;
      
      // wfeFunctorCheckExpression returns null unless the functor is z118188; the cdr of its
      // result is the argument list.
      if((fexp = WfeHelper.wfeFunctorCheckExpression(exp,
        (Sexp)Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118188)) != null)
      { return bindArguments(((Compound)fexp).cdr, cframe,
        env, globals);
    }
    else { return KStream.theEmptyStream; } } 
    public Flowable bindArguments(Compound exp, Frame cframe,
     Environment env, Globals globals)
    { if( !object.ReferenceEquals(exp, Compound.nil)
        && object.ReferenceEquals(exp.cdr, Compound.nil) )
      { cframe = cframe.addBinding(new Binding(
           Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118173,
           (Flowable)exp.car));
        return cframe;
      }
      return KStream.theEmptyStream; } } }
