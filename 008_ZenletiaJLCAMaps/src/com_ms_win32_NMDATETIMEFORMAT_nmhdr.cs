/*
 * Matches an expression with functor z118176 and exactly two arguments, binding them to z118172
 * and z118173. apply stores the incoming arguments under z118155, and dispatch tries this functor
 * match first. On success the frame is adjoined to the environment before rewrite runs, because
 * rewrite reads the first argument back from that environment. Any other expression falls through
 * matchDefault to Compound.nil.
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
  public class com_ms_win32_NMDATETIMEFORMAT_nmhdr : ClosureAtom {
    public com_ms_win32_NMDATETIMEFORMAT_nmhdr(Environment env) : base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals) { Environment env = null;
      env = MUtils.mmpat(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118155, args, this.env);
      return dispatch(env, globals); } 
    public Flowable dispatch(Environment env,
     Globals globals) { Sexp expr = env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118155).getHead();
      Flowable url = null; Frame cframe = PairFrame.nil;
      
        // The specific functor match must come first, since matchDefault accepts everything.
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
      // Only returned if both matchers yield KStream.theEmptyStream.
      return Globals.FALSE; }
    public Flowable matchDefault(Sexp expr, Frame cframe,
     Environment env, Globals globals)
    { return cframe; }
    /// <summary>
    /// The three calls to z118160 run for their effects only, in the order z119441, z119306,
    /// z119394. forceAllSolutions evaluates each one fully and discards the result.
    /// </summary>
    public Flowable rewrite(Environment env,
     Globals globals)
    { env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118160).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119441).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118160).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119306).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118160).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z119394).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // Returns z118162(z118178(value of z118172), z4192). This needs the binding for z118172 that
      // dispatch adjoined before calling rewrite.
      return env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118162).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118178).apply(env.lookupVariable(Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118172).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
          ((Sexp)Map_com_ms_win32_NMDATETIMEFORMAT_Names.z4192).cross((InternalFunction)Compound.consFunc,
           (Flowable)Compound.nil)),
           null, globals); } 
    public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env,
     Globals globals)
    { Sexp fexp;
      
      if((fexp = WfeHelper.wfeFunctorCheckExpression(exp,
        (Sexp)Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118176)) != null)
      { return bindArguments(((Compound)fexp).cdr, cframe,
        env, globals);
    }
    else { return KStream.theEmptyStream; } } 
    /// <summary>
    /// For (f a b), z118172 is bound to a and z118173 to b. Any argument count other than two fails
    /// with the empty stream.
    /// </summary>
    public Flowable bindArguments(Compound exp, Frame cframe,
     Environment env, Globals globals)
    { if(exp.Length() == 2)
      { cframe = cframe.addBinding(new Binding(
           Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118172,
           (Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(
           Map_com_ms_win32_NMDATETIMEFORMAT_Names.z118173,
           (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream; } } }
