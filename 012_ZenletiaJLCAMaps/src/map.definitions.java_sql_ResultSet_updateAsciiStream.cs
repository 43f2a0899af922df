/*
 * Picks a result by matching one expression against four shapes tried in order, with a fallback.
 * The expression is the first element of the value bound to m77392. apply binds the call's
 * arguments and m79192 runs each matcher over that expression. A matcher walks the argument list
 * one element at a time: it binds each element to a name in a Frame, tests it through the function
 * bound to z177587, and continues through flatmap callbacks whose integer labels are dispatched by
 * call. Matches are streams of frames, the empty stream meaning no match, and every label created
 * here must agree with its case in call.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
  /// <summary>
  /// The four real alternatives come in two pairs. Functor z177419 with four arguments, the first a
  /// two-argument m77416 term, yields the value of m77420. Functor z177423 with three arguments
  /// yields the result of calling m77424 with no arguments. Within each pair the two matchers
  /// differ only in what one argument is compared against: m77588 applied to m880, or m77604 called
  /// with nothing.
  /// </summary>
  public class java_sql_ResultSet_updateAsciiStream : ClosureAtom {
		
    /// <summary>
    /// The environment given here is kept by the base class as this.env, which apply uses as the
    /// outer scope when binding the call's arguments.
    /// </summary>
    public java_sql_ResultSet_updateAsciiStream(Environment env) : base(env){}
    
    #region Sexp impl
    
    /// <summary>
    /// Binds the argument list against the pattern named m77392, giving an environment built on
    /// this.env, and then lets m79192 choose the result from that environment.
    /// </summary>
    public override Flowable apply (Compound args,Flowable exp,Globals globals)
    {
      Environment env;
      // m79192 reads back the binding for the same key xxxx.m77392, so the pattern name and the
      // lookup must stay identical.
      env = MUtils.mmpat(xxxx.m77392,args,this.env);
      return m79192(@env,globals);
    }
    /// <summary>
    /// Tries five matchers in a fixed order and returns as soon as one yields a non-empty stream of
    /// frames. Order matters because the first and third matchers, and likewise the second and
    /// fourth, accept the same functor and arity and differ in one argument test. An argument that
    /// passes both tests therefore gets the earlier branch's result. Each matcher starts from an
    /// empty frame and this same environment.
    /// </summary>
    public Flowable m79192(Environment env,Globals globals)
    {
      Sexp expr;
      Flowable begStream;
      Frame cframe;
      // Only the head of the bound value is examined; if m77392 is bound to a one-element list
      // (T), expr is T and anything after it is ignored.
      expr = env.lookupVariable(xxxx.m77392).getHead();
      begStream = null;
      // PairFrame.nil is the empty frame that each matcher extends with its own bindings.
      cframe = PairFrame.nil;
      // The ternary maps the empty stream to case 1, which falls through to the next alternative,
      // and any match to case 0. On a match only the head frame is adjoined, so later solutions in
      // the stream are never examined.
      switch ((begStream = z179213(expr,cframe,@env,globals)) == KStream.theEmptyStream?1:0){
         case 0:
           env = env.adjoin((Frame)begStream.getHead());
           // Four-argument z177419 form whose second argument passed the test against m77588
           // applied to m880: the value bound to m77420 is returned as it is, without being
           // called.
           return env.lookupVariable(xxxx.m77420);
         case 1:
           break;
      }
      switch ((begStream = z179229(expr,cframe,@env,globals)) == KStream.theEmptyStream?1:0){
         case 0:
           env = env.adjoin((Frame)begStream.getHead());
           // Three-argument z177423 form whose first argument passed the test against m77588
           // applied to m880: the function bound to m77424 is called with an empty argument list
           // and its result returned.
           return env.lookupVariable(xxxx.m77424).apply(Compound.nil,null,globals);
         case 1:
           break;
      }
      // Same shape as the first branch, but the second argument is tested against the result of
      // calling m77604 with no arguments.
      switch ((begStream = m79248(expr,cframe,@env,globals)) == KStream.theEmptyStream?1:0){
         case 0:
           env = env.adjoin((Frame)begStream.getHead());
           return env.lookupVariable(xxxx.m77420);
         case 1:
           break;
      }
      // Same shape as the second branch, but the first argument is tested against m77604's result.
      switch ((begStream = m79264(expr,cframe,@env,globals)) == KStream.theEmptyStream?1:0){
         case 0:
           env = env.adjoin((Frame)begStream.getHead());
           return env.lookupVariable(xxxx.m77424).apply(Compound.nil,null,globals);
         case 1:
           break;
      }
      // z179265 hands back the frame it is given without looking at the expression, so this branch
      // matches whenever PairFrame.nil is not the empty stream and then yields Compound.nil.
      switch ((begStream = z179265(expr,PairFrame.nil,@env,globals)) == KStream.theEmptyStream?1:0){
         case 0:
           env = env.adjoin((Frame)begStream.getHead());
           return Compound.nil;
         case 1:
           break;
      }
      // Reached only when the fallback's frame itself compared equal to the empty stream.
      return Globals.FALSE;
    }
    /// <summary>
    /// Fallback matcher: it accepts any expression by returning the frame it was given, adding no
    /// bindings.
    /// </summary>
    public Flowable z179265(Sexp expr,Frame cframe,Environment env,Globals globals)
    {
      {
        return cframe;
      }
    }
    /// <summary>
    /// Matcher for the fourth branch. A non-null result from wfeFunctorCheckExpression is treated
    /// as a Compound whose functor is z177423, and its cdr, the argument list, goes to z179263. A
    /// null result fails the match.
    /// </summary>
    public Flowable m79264(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        switch ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z177423)) != null?1:0){
           case 1:
             return z179263(((Compound)exp).cdr,cframe,@env,globals);
           case 0:
             return KStream.theEmptyStream;
        }
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// First argument of the z177423 form. It is bound to z177679, and the frame is kept only if
    /// the test built by m79250 passes. Each surviving frame continues with the remaining arguments
    /// through label 21, which leads to z179249. An empty argument list fails.
    /// </summary>
    public Flowable z179263(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178902;
           int id_178903;
           Object[] s;
           id_178902 = z179253(z179251(exp.car,cframe,@env,globals),env,globals);
           // call receives only the frame as its argument, so the rest of the list, the
           // environment and the globals travel in the state array; case 21 casts them back in
           // exactly this order.
           id_178903 = 21;
           s = new Object[3];
           s[0] = exp.cdr;
           s[1] = env;
           s[2] = globals;
           return id_178902.flatmap(new GenericInternalFunction(this,id_178903,s));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Second argument of the fourth branch's form. It is bound to m77694 and tested by z179255
    /// against m77588 applied to m79202. Survivors continue through label 20 to m79254 for the last
    /// argument.
    /// </summary>
    public Flowable z179249(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178906;
           int id_178907;
           Object[] s;
           id_178906 = m79258(m79256(exp.car,cframe,@env,globals),env,globals);
           id_178907 = 20;
           s = new Object[3];
           s[0] = exp.cdr;
           s[1] = env;
           s[2] = globals;
           return id_178906.flatmap(new GenericInternalFunction(this,id_178907,s));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Last argument: exactly one element must remain, which fixes the form at three arguments.
    /// With arguments (a b c) this method sees (c) and proceeds, while (a b c d) leaves (c d) and
    /// fails. The element is bound to z179207 and tested against m77604's result.
    /// </summary>
    public Flowable m79254(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil && exp.cdr == Compound.nil)?1:0){
         case 1:
           return m79262(m79260(exp.car,cframe,@env,globals),env,globals);
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filters one candidate frame. The frame is adjoined to the environment so the test in z179259
    /// can see every binding made so far, and the test result decides whether the frame survives. A
    /// singleton result is compared with Globals.FALSE directly, and the frame is returned unless
    /// the result is FALSE. A multi-valued result is flatmapped through label 19, which yields the
    /// frame once per non-FALSE value, so one frame can come out several times.
    /// </summary>
    public Flowable m79262(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           // The cast relies on the incoming stream being a Frame, as the binding methods return.
           // The test always sees the original environment plus this accumulated frame.
           envAsTransitionStep = z179259(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     // A singleton stream is compared by reference here, so only the exact
                     // Globals.FALSE object rejects the frame; other values accept it.
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_178919;
                     int id_178920;
                     Object[] s108;
                     id_178919 = envAsTransitionStep;
                     id_178920 = 19;
                     s108 = new Object[1];
                     s108[0] = matchresult;
                     envAsTransitionStep = id_178919.flatmap(new GenericInternalFunction(this,id_178920,s108));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Builds the two-element list (value of z179207, result of calling m77604 with no arguments)
    /// with cross and consFunc, then applies the function bound to z177587 to that list. m77604 is
    /// called afresh every time the test runs.
    /// </summary>
    public Flowable z179259(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(Compound.consFunc,env.lookupVariable(xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Records the current element under z179207; the extended frame serves directly as the match
    /// stream handed to the filter.
    /// </summary>
    public Flowable m79260(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z179207,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Same filter as m79262, for the m77694 binding tested by z179255; multi-valued test results
    /// are fanned out through label 18.
    /// </summary>
    public Flowable m79258(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = z179255(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_178933;
                     int id_178934;
                     Object[] s121;
                     id_178933 = envAsTransitionStep;
                     id_178934 = 18;
                     s121 = new Object[1];
                     s121[0] = matchresult;
                     envAsTransitionStep = id_178933.flatmap(new GenericInternalFunction(this,id_178934,s121));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Test for the m77694 argument: the function bound to z177587 is applied to (value of m77694,
    /// m77588 applied to the one-element list (m79202)).
    /// </summary>
    public Flowable z179255(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(xxxxx.m79202.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the current element to m77694; the filter that follows reads it back from the adjoined
    /// environment, so both must use the same name.
    /// </summary>
    public Flowable m79256(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.m77694,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the first argument of the fourth branch, using the test from m79250 and label 17
    /// for multi-valued results.
    /// </summary>
    public Flowable z179253(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = m79250(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_178950;
                     int id_178951;
                     Object[] s233;
                     id_178950 = envAsTransitionStep;
                     id_178951 = 17;
                     s233 = new Object[1];
                     s233[0] = matchresult;
                     envAsTransitionStep = id_178950.flatmap(new GenericInternalFunction(this,id_178951,s233));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Compares the value of z177679 with m77604's result. This is the test that separates the
    /// fourth branch from the second, which compares against m77588 applied to m880 instead.
    /// </summary>
    public Flowable m79250(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the first argument of the z177423 form to z177679.
    /// </summary>
    public Flowable z179251(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z177679,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Matcher for the third branch: the expression must have functor z177419, and its argument
    /// list goes to z179247.
    /// </summary>
    public Flowable m79248(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        switch ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z177419)) != null?1:0){
           case 1:
             return z179247(((Compound)exp).cdr,cframe,@env,globals);
           case 0:
             return KStream.theEmptyStream;
        }
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first argument of the z177419 form must itself be a two-argument m77416 term, checked by
    /// m79232. No test function is applied to it; only its shape and arity count. Each resulting
    /// frame continues through label 16 to m79230 with the remaining arguments.
    /// </summary>
    public Flowable z179247(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178954;
           int id_178955;
           Object[] s305;
           id_178954 = m79232(exp.car,cframe,@env,globals);
           id_178955 = 16;
           s305 = new Object[3];
           s305[0] = exp.cdr;
           s305[1] = env;
           s305[2] = globals;
           return id_178954.flatmap(new GenericInternalFunction(this,id_178955,s305));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Second argument: bound to z177679 and kept if z179237's test against m77604's result passes;
    /// survivors go on through label 15 to z179233.
    /// </summary>
    public Flowable m79230(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178958;
           int id_178959;
           Object[] s311;
           id_178958 = z179237(z179235(exp.car,cframe,@env,globals),env,globals);
           id_178959 = 15;
           s311 = new Object[3];
           s311[0] = exp.cdr;
           s311[1] = env;
           s311[2] = globals;
           return id_178958.flatmap(new GenericInternalFunction(this,id_178959,s311));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Third argument: bound to m77694 and tested against m77588 applied to m79202; survivors go
    /// through label 14 to m79238.
    /// </summary>
    public Flowable z179233(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178962;
           int id_178963;
           Object[] s364;
           id_178962 = m79242(m79240(exp.car,cframe,@env,globals),env,globals);
           id_178963 = 14;
           s364 = new Object[3];
           s364[0] = exp.cdr;
           s364[1] = env;
           s364[2] = globals;
           return id_178962.flatmap(new GenericInternalFunction(this,id_178963,s364));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Fourth and last argument: exactly one element may remain, fixing the arity at four. It is
    /// bound to z179207 and tested against m77604's result.
    /// </summary>
    public Flowable m79238(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil && exp.cdr == Compound.nil)?1:0){
         case 1:
           return m79246(m79244(exp.car,cframe,@env,globals),env,globals);
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filter for the fourth argument of the third branch; multi-valued test results are fanned out
    /// through label 13.
    /// </summary>
    public Flowable m79246(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = z179243(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_178975;
                     int id_178976;
                     Object[] s416;
                     id_178975 = envAsTransitionStep;
                     id_178976 = 13;
                     s416 = new Object[1];
                     s416[0] = matchresult;
                     envAsTransitionStep = id_178975.flatmap(new GenericInternalFunction(this,id_178976,s416));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same test as z179259: z177587 applied to (value of z179207, result of m77604 called with no
    /// arguments).
    /// </summary>
    public Flowable z179243(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(Compound.consFunc,env.lookupVariable(xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the last argument of the third branch to z179207.
    /// </summary>
    public Flowable m79244(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z179207,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the third argument of the third branch, using z179239's test and label 12.
    /// </summary>
    public Flowable m79242(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = z179239(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_178989;
                     int id_178990;
                     Object[] s448;
                     id_178989 = envAsTransitionStep;
                     id_178990 = 12;
                     s448 = new Object[1];
                     s448[0] = matchresult;
                     envAsTransitionStep = id_178989.flatmap(new GenericInternalFunction(this,id_178990,s448));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same test as z179255: the m77694 value is compared against m77588 applied to (m79202).
    /// </summary>
    public Flowable z179239(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(xxxxx.m79202.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the third argument of the third branch to m77694.
    /// </summary>
    public Flowable m79240(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.m77694,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the second argument of the third branch, using m79234's test and label 11.
    /// </summary>
    public Flowable z179237(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = m79234(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable stream;
                     int label;
                     Object[] s;
                     stream = envAsTransitionStep;
                     label = 11;
                     s = new Object[1];
                     s[0] = matchresult;
                     envAsTransitionStep = stream.flatmap(new GenericInternalFunction(this,label,s));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Separates the third branch from the first: z177679 is compared against m77604's result
    /// rather than against m77588 applied to m880.
    /// </summary>
    public Flowable m79234(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the second argument of the third branch to z177679.
    /// </summary>
    public Flowable z179235(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z177679,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Checks that the first argument has functor m77416 and passes its arguments to z179231. Any
    /// other term makes the whole third-branch match fail.
    /// </summary>
    public Flowable m79232(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        switch ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m77416)) != null?1:0){
           case 1:
             return z179231(((Compound)exp).cdr,cframe,@env,globals);
           case 0:
             return KStream.theEmptyStream;
        }
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly two arguments and binds them in order to m77412 and z177413. For a term
    /// with arguments (p q), m77412 gets p and z177413 gets q; one or three arguments fail. The
    /// frame is returned directly as a one-frame match.
    /// </summary>
    public Flowable z179231(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch (exp.Length() == 2?1:0){
         case 1:
           cframe = cframe.addBinding(new Binding(xxxx.m77412,exp.car));
           exp = exp.cdr;
           cframe = cframe.addBinding(new Binding(xxxx.z177413,exp.car));
           exp = exp.cdr;
           return cframe;
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matcher for the second branch: the expression must have functor z177423, and its argument
    /// list goes to m79228.
    /// </summary>
    public Flowable z179229(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        switch ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z177423)) != null?1:0){
           case 1:
             return m79228(((Compound)exp).cdr,cframe,@env,globals);
           case 0:
             return KStream.theEmptyStream;
        }
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// First argument: bound to z177679 and tested by z179215 against m77588 applied to m880. It
    /// differs from z179263 only in that comparison value. Survivors continue through label 10 to
    /// m79214.
    /// </summary>
    public Flowable m79228(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178992;
           int id_178993;
           Object[] s478;
           id_178992 = m79218(m79216(exp.car,cframe,@env,globals),env,globals);
           id_178993 = 10;
           s478 = new Object[3];
           s478[0] = exp.cdr;
           s478[1] = env;
           s478[2] = globals;
           return id_178992.flatmap(new GenericInternalFunction(this,id_178993,s478));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Second argument: bound to m77694 and tested against m77588 applied to m79202, continuing via
    /// label 9 to z179219.
    /// </summary>
    public Flowable m79214(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_178996;
           int id_178997;
           Object[] s484;
           id_178996 = z179223(z179221(exp.car,cframe,@env,globals),env,globals);
           id_178997 = 9;
           s484 = new Object[3];
           s484[0] = exp.cdr;
           s484[1] = env;
           s484[2] = globals;
           return id_178996.flatmap(new GenericInternalFunction(this,id_178997,s484));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Last argument of the three-argument form: exactly one element must remain. It is bound to
    /// z179207 and tested against m77604's result.
    /// </summary>
    public Flowable z179219(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil && exp.cdr == Compound.nil)?1:0){
         case 1:
           return z179227(z179225(exp.car,cframe,@env,globals),env,globals);
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filter for the last argument of the second branch; label 8 handles multi-valued test
    /// results.
    /// </summary>
    public Flowable z179227(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = m79224(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_179010;
                     int id_179011;
                     Object[] s590;
                     id_179010 = envAsTransitionStep;
                     id_179011 = 8;
                     s590 = new Object[1];
                     s590[0] = matchresult;
                     envAsTransitionStep = id_179010.flatmap(new GenericInternalFunction(this,id_179011,s590));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same test shape as z179259, applied to the z179207 binding made by z179225.
    /// </summary>
    public Flowable m79224(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(Compound.consFunc,env.lookupVariable(xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the last argument of the second branch to z179207.
    /// </summary>
    public Flowable z179225(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z179207,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the second argument of the second branch, using m79220's test and label 7.
    /// </summary>
    public Flowable z179223(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = m79220(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_179024;
                     int id_179025;
                     Object[] s629;
                     id_179024 = envAsTransitionStep;
                     id_179025 = 7;
                     s629 = new Object[1];
                     s629[0] = matchresult;
                     envAsTransitionStep = id_179024.flatmap(new GenericInternalFunction(this,id_179025,s629));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Compares the m77694 value against m77588 applied to (m79202).
    /// </summary>
    public Flowable m79220(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(xxxxx.m79202.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the second argument of the second branch to m77694.
    /// </summary>
    public Flowable z179221(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.m77694,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the first argument of the second branch, using z179215's test and label 6.
    /// </summary>
    public Flowable m79218(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = z179215(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable stream;
                     int label;
                     Object[] s;
                     stream = envAsTransitionStep;
                     label = 6;
                     s = new Object[1];
                     s[0] = matchresult;
                     envAsTransitionStep = stream.flatmap(new GenericInternalFunction(this,label,s));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Tests the z177679 value against m77588 applied to the one-element list (m880). This is the
    /// comparison that distinguishes the second branch from the fourth.
    /// </summary>
    public Flowable z179215(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(xxxxx.m880.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the first argument of the second branch to z177679.
    /// </summary>
    public Flowable m79216(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z177679,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Matcher for the first branch: the expression must have functor z177419, and its argument
    /// list goes to m79212.
    /// </summary>
    public Flowable z179213(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        switch ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z177419)) != null?1:0){
           case 1:
             return m79212(((Compound)exp).cdr,cframe,@env,globals);
           case 0:
             return KStream.theEmptyStream;
        }
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first argument must have the two-argument m77416 shape, checked by z179195. Each
    /// resulting frame continues through label 5 to z179193.
    /// </summary>
    public Flowable m79212(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_179027;
           int id_179028;
           Object[] s668;
           id_179027 = z179195(exp.car,cframe,@env,globals);
           id_179028 = 5;
           s668 = new Object[3];
           s668[0] = exp.cdr;
           s668[1] = env;
           s668[2] = globals;
           return id_179027.flatmap(new GenericInternalFunction(this,id_179028,s668));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Second argument: bound to z177679 and tested against m77588 applied to m880; survivors go
    /// through label 4 to m79196.
    /// </summary>
    public Flowable z179193(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable id_179031;
           int id_179032;
           Object[] s674;
           id_179031 = m79200(m79198(exp.car,cframe,@env,globals),env,globals);
           id_179032 = 4;
           s674 = new Object[3];
           s674[0] = exp.cdr;
           s674[1] = env;
           s674[2] = globals;
           return id_179031.flatmap(new GenericInternalFunction(this,id_179032,s674));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Third argument: bound to m77694 and tested against m77588 applied to m79202, continuing via
    /// label 3 to z179201.
    /// </summary>
    public Flowable m79196(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil)?1:0){
         case 1:
         {
           Flowable stream;
           int label;
           Object[] s;
           stream = m79206(m79204(exp.car,cframe,@env,globals),env,globals);
           label = 3;
           s = new Object[3];
           s[0] = exp.cdr;
           s[1] = env;
           s[2] = globals;
           return stream.flatmap(new GenericInternalFunction(this,label,s));
         }
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Fourth argument: exactly one element must remain. It is bound to z179207 and tested against
    /// m77604's result.
    /// </summary>
    public Flowable z179201(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch ((exp != Compound.nil && exp.cdr == Compound.nil)?1:0){
         case 1:
           return z179211(z179209(exp.car,cframe,@env,globals),env,globals);
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filter for the fourth argument of the first branch, using m79208's test and label 2.
    /// </summary>
    public Flowable z179211(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = m79208(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_179043;
                     int id_179044;
                     Object[] s776;
                     id_179043 = envAsTransitionStep;
                     id_179044 = 2;
                     s776 = new Object[1];
                     s776[0] = matchresult;
                     envAsTransitionStep = id_179043.flatmap(new GenericInternalFunction(this,id_179044,s776));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Test for the last argument of the first branch: z177587 applied to (value of z179207,
    /// m77604's result).
    /// </summary>
    public Flowable m79208(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(Compound.consFunc,env.lookupVariable(xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the last argument of the first branch to z179207.
    /// </summary>
    public Flowable z179209(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z179207,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the third argument of the first branch, using z179203's test and label 1.
    /// </summary>
    public Flowable m79206(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = z179203(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_179054;
                     int id_179055;
                     Object[] s821;
                     id_179054 = envAsTransitionStep;
                     id_179055 = 1;
                     s821 = new Object[1];
                     s821[0] = matchresult;
                     envAsTransitionStep = id_179054.flatmap(new GenericInternalFunction(this,id_179055,s821));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Compares the m77694 value against m77588 applied to (m79202).
    /// </summary>
    public Flowable z179203(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(xxxxx.m79202.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the third argument of the first branch to m77694.
    /// </summary>
    public Flowable m79204(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.m77694,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Filter for the second argument of the first branch, using z179197's test and label 0.
    /// </summary>
    public Flowable m79200(Flowable matchresult,Environment env,Globals globals)
    {
      switch (matchresult == KStream.theEmptyStream?1:0){
         case 1:
           return KStream.theEmptyStream;
         case 0:
         {
           Flowable envAsTransitionStep;
           envAsTransitionStep = null;
           envAsTransitionStep = z179197(env.adjoin((Frame)matchresult),globals);
           switch (envAsTransitionStep == KStream.theEmptyStream?1:0){
              case 1:
                envAsTransitionStep = KStream.theEmptyStream;
                break;
              case 0:
                switch (envAsTransitionStep.isSingletonStream()?1:0){
                   case 1:
                     envAsTransitionStep = envAsTransitionStep != Globals.FALSE?matchresult:KStream.theEmptyStream;
                     break;
                   case 0:
                   {
                     Flowable id_179067;
                     int id_179068;
                     Object[] s861;
                     id_179067 = envAsTransitionStep;
                     id_179068 = 0;
                     s861 = new Object[1];
                     s861[0] = matchresult;
                     envAsTransitionStep = id_179067.flatmap(new GenericInternalFunction(this,id_179068,s861));
                     break;
                   }
                }
                break;
           }
           return envAsTransitionStep;
         }
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Compares the z177679 value against m77588 applied to (m880); the third branch uses m77604's
    /// result here instead.
    /// </summary>
    public Flowable z179197(Environment env,Globals globals)
    {
      return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(xxxxx.m880.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the second argument of the first branch to z177679.
    /// </summary>
    public Flowable m79198(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        cframe = cframe.addBinding(new Binding(xxxx.z177679,exp));
        return cframe;
      }
    }
    /// <summary>
    /// Checks that the first argument of the first branch has functor m77416 and passes that term's
    /// arguments to m79194.
    /// </summary>
    public Flowable z179195(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      {
        switch ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m77416)) != null?1:0){
           case 1:
             return m79194(((Compound)exp).cdr,cframe,@env,globals);
           case 0:
             return KStream.theEmptyStream;
        }
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same two-argument binding as z179231: the first element goes to m77412 and the second to
    /// z177413, and any other length fails.
    /// </summary>
    public Flowable m79194(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      switch (exp.Length() == 2?1:0){
         case 1:
           cframe = cframe.addBinding(new Binding(xxxx.m77412,exp.car));
           exp = exp.cdr;
           cframe = cframe.addBinding(new Binding(xxxx.z177413,exp.car));
           exp = exp.cdr;
           return cframe;
         case 0:
           return KStream.theEmptyStream;
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Callback for every flatmap in this class: label selects the step, and state holds what the
    /// creating method packed. Filter labels (0-2, 6-8, 11-13, 17-19) receive one test result as
    /// arg and return the saved frame from state[0] when arg is not Globals.FALSE. Continuation
    /// labels (3-5, 9, 10, 14-16, 20, 21) receive a frame as arg and run the next argument's
    /// matcher on the saved rest of the list.
    /// </summary>
    public override Flowable call (int label,object[] state,Sexp arg)
    {
      Flowable begStream;
      begStream = null;
      switch (label){
         case 0:
           // Labels 0, 1 and 2 come from m79200, m79206 and z179211, the filters of the first
           // branch.
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 1:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 2:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         // Labels 5, 4 and 3 chain the first branch: after the first argument, label 5 runs
         // z179193 for the second, label 4 runs m79196 for the third, and label 3 runs z179201 for
         // the last.
         case 3:
           begStream = z179201(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         case 4:
           begStream = m79196(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         case 5:
           begStream = z179193(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         // Labels 6, 7 and 8 come from m79218, z179223 and z179227, the filters of the second
         // branch.
         case 6:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 7:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 8:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         // In the second branch, label 10 (from m79228) leads to m79214 for the second argument,
         // and label 9 (from m79214) leads to z179219 for the last.
         case 9:
           begStream = z179219(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         case 10:
           begStream = m79214(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         // Labels 11, 12 and 13 come from z179237, m79242 and m79246, the filters of the third
         // branch.
         case 11:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 12:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 13:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         // In the third branch, label 16 (from z179247) leads to m79230, label 15 (from m79230) to
         // z179233, and label 14 (from z179233) to m79238.
         case 14:
           begStream = m79238(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         case 15:
           begStream = z179233(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         case 16:
           begStream = m79230(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         // Labels 17, 18 and 19 come from z179253, m79258 and m79262, the filters of the fourth
         // branch.
         case 17:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 18:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         case 19:
           switch ((arg != Globals.FALSE)?1:0){
              case 1:
                begStream = (Flowable) state[0];
                break;
              case 0:
                return KStream.theEmptyStream;
           }
           break;
         // In the fourth branch, label 21 (from z179263) leads to z179249 for the second argument,
         // and label 20 (from z179249) leads to m79254 for the last.
         case 20:
           begStream = m79254(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
         case 21:
           begStream = z179249(((Compound) state[0]),((Frame) arg),((Environment) state[1]),((Globals) state[2]));
           break;
      }
      // For a continuation label this is the stream of frames for the rest of the form, which
      // flatmap merges into the whole match; for a filter label it is the saved frame.
      return begStream;
    }
    #endregion
  }
}
