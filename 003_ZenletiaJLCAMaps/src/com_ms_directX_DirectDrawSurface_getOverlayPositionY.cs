/*
 * Rewrites one input expression by trying three pattern matchers in a fixed order and evaluating
 * the output built by the first one that matches. apply binds the argument list against a pattern
 * into the environment, and m37072 reads that bound expression back. Each matcher either returns a
 * Frame of new bindings or KStream.theEmptyStream for no match. A matched frame is adjoined to the
 * environment, so the output can look up the captured pieces. Output values are built by calling
 * closures looked up in the environment.
 */
using DirectXMapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq;
namespace Zenletia.JLCA.Maps
{
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.matcher;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   
   /// <summary>
   /// This class defines an environment for the IL-KABLOK schema 
   /// com_ms_directX_DirectDrawSurface_getOverlayPositionY.
   /// </summary>
   public class com_ms_directX_DirectDrawSurface_getOverlayPositionY : ClosureAtom
   {
      /// <summary>
      /// Constructor of the main-level-workflow-element closure.
      /// </summary>
      /// <param name="env"> the parent environment-level. </param>
      public com_ms_directX_DirectDrawSurface_getOverlayPositionY(Environment env)
            : base(env)
      {
      }
      /// <summary>
      /// Apply the main-level-workflow-element closure.
      /// </summary>
      /// <param name="args"> the internal representation of the argument list. </param>
      /// <param name="exp"> the current expression. </param>
      /// <param name="globals"> global values in the evaluation environment. </param>
      /// <returns> the result of applying the current closure to
      /// the current Environment.
      /// </returns>
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         // Null until the pattern match below produces the environment that m37072 reads from.
         Environment bindings = null; 
         // The argument list is matched against the same symbol that m37072 later looks up, so
         // that lookup finds the input expression.
         bindings = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(DirectXMapSymbols.xxxx.m33076, args, env);
         return m37072(bindings, globals);
      }
      public Flowable m37072(Environment env, Globals globals)
      {
         // getHead takes the first element of the bound value; every matcher below runs against
         // this one expression.
         Sexp expr = env.lookupVariable(DirectXMapSymbols.xxxx.m33076).getHead();
         Flowable flow = null;
         Frame cframe = PairFrame.nil;
         // The first match wins, so the order of these tests decides which output is produced.
         if ((flow = m37076(expr, cframe, env, globals)) != KStream.theEmptyStream)
         {
            // The new bindings are visible only from here on; the nested lookups below depend on
            // m33088 being bound by z137073.
            env = env.adjoin((Frame) flow.getHead());
            // Each cross with Compound.consFunc that ends in Compound.nil builds an argument list.
            // The result of m33100 on the value bound to m33088 is paired with the constant
            // z137077 and given to z133099. That result is paired with the output of z133101 and
            // given to m33098.
            return env.lookupVariable(DirectXMapSymbols.xxxx.m33098).apply(env.lookupVariable(DirectXMapSymbols.xxxx.z133099).apply(env.lookupVariable(DirectXMapSymbols.xxxx.m33100).apply(env.lookupVariable(DirectXMapSymbols.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) DirectXMapSymbols.xxxxx.z137077).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(DirectXMapSymbols.xxxx.z133101).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
         }
         else if ((flow = z137079(expr, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame) flow.getHead());
            // Each argument closure here is called with an empty list. The results are combined
            // with Globals.FALSE and the constant z137077 into a single list for z133105.
            return env.lookupVariable(DirectXMapSymbols.xxxx.z133105).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(DirectXMapSymbols.xxxx.m33106).apply(env.lookupVariable(DirectXMapSymbols.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(DirectXMapSymbols.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) DirectXMapSymbols.xxxxx.z137077).cross(Compound.consFunc, env.lookupVariable(DirectXMapSymbols.xxxx.z133109).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(DirectXMapSymbols.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
         }
         else if ((flow = m37080(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
         {
            // m37080 returns its frame unchanged, so this branch catches whatever the first two
            // matchers reject and binds nothing.
            env = env.adjoin((Frame) flow.getHead());
            return (Sexp) Compound.nil;
         }
         return (Sexp) Globals.FALSE;
      }
      public Flowable m37080(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
      public Flowable z137079(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // wfeFunctorCheckExpression yields null when the functor is not m33104; otherwise the
         // remaining arguments go to m37078.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) DirectXMapSymbols.xxxx.m33104)) != null)
            return m37078(((Compound) exp).cdr, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      public Flowable m37078(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // Matches only a call with no arguments.
         if (exp == Compound.nil)
            return cframe;
         return KStream.theEmptyStream;
      }
      public Flowable m37076(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) DirectXMapSymbols.xxxx.z133097)) != null)
            return z137075(((Compound) exp).cdr, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      public Flowable z137075(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // The call must have exactly one argument, which m37074 then checks.
         if (exp != Compound.nil && exp.cdr == Compound.nil)
            return m37074(exp.car, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      public Flowable m37074(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) DirectXMapSymbols.xxxx.m33092)) != null)
            return z137073(((Compound) exp).cdr, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      public Flowable z137073(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // For example, with arguments (a b), m33088 is bound to a and z133089 is bound to b; any
         // other count gives no match.
         if (exp.Length() == 2)
         {
            cframe = cframe.addBinding(new Binding(DirectXMapSymbols.xxxx.m33088, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(DirectXMapSymbols.xxxx.z133089, (Flowable) exp.car));
            exp = exp.cdr;
            return cframe;
         }
         return KStream.theEmptyStream;
      }
   }
}
