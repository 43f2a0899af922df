/*
 * Implements a closure that matches its argument list against a pattern and picks a result by
 * trying four rule-shaped matchers in turn. apply binds the arguments to variable m77392 and hands
 * the new environment to m79878, which matches the head of that binding against each alternative.
 * Each matcher checks a functor, binds argument positions into a Frame and runs a test closure on
 * some of them. Matching that may yield many frames goes through flatmap with a
 * GenericInternalFunction whose numeric label picks the matching case in call. A fallback
 * alternative makes the result the empty compound, and Globals.FALSE is returned only when it
 * fails too.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
 using Zenletia.Kablok.Runtime.evaluator.environments; 
 using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams; 
 using Zenletia.Kablok.Runtime.parser.sexpressions; 
 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
 using Zenletia.Kablok.Runtime.matcher; 

namespace Zenletia.JLCA.Maps
{


/// <summary>
/// Matchers come in pairs: the z179893/z179881 family and the m79918/z179907 family have the same
/// shape, and so do m79904 and z179929. They differ only in which test closures run on the bound
/// arguments.
/// </summary>
public class java_sql_ResultSet_updateLong: ClosureAtom {
    /// <summary>
    /// The captured environment becomes this.env, which apply uses as the base for binding the
    /// incoming arguments.
    /// </summary>
    public java_sql_ResultSet_updateLong(Environment env) : base(env) {}

    /// <summary>
    /// The exp parameter is not consulted here; only args and globals reach the matching code.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
        Environment env;
        // Binds args against pattern m77392 in the closure's environment. The resulting
        // environment must hold m77392, because m79878 looks it up straight away.
        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, this.env);
        
        // Every result of the call, including the Globals.FALSE failure value, comes from m79878.
        return m79878(env,globals);
    }

    
 /// <summary>
 /// Tries the alternatives strictly in source order and returns on the first whose match stream is
 /// not the empty stream. An expression that could satisfy two alternatives is handled only by the
 /// earlier one.
 /// </summary>
 public Flowable m79878(Environment env,Globals globals) {
   // Only the first element of the bound value is matched, so any further elements of the m77392
   // binding are ignored.
   Sexp expr = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
   Flowable matchresult = null;
   // Every alternative starts from the empty frame, so bindings made by a failed alternative never
   // leak into the next one.
   Frame cframe = PairFrame.nil;
   // First alternative: functor z177419 with exactly three arguments. The first must be an m77416
   // form of two elements; the second and third must each pass a test. For (z177419 (m77416 a b) c
   // d), a→m77412, b→z177413, c→z177679, d→m77694.
   if ((matchresult = z179893(expr,cframe,env,globals)) != KStream.theEmptyStream){
            // A match result may be a stream of several frames. Only its head, the first
            // successful frame, is layered onto env.
            env = env.adjoin((Frame) matchresult.getHead());
            // On this path the value bound to m77420 is returned as is, without being applied.
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
   }
   else if ((matchresult = m79904(expr,cframe,env,globals)) != KStream.theEmptyStream){
            // As in the first branch, only the head frame of the match stream is adjoined before
            // the result is read.
            env = env.adjoin((Frame) matchresult.getHead());
            // Unlike the m77420 branches, the value bound to m77424 is applied to an empty
            // argument list and the result of that call is returned.
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
   }
   else if ((matchresult = m79918(expr,cframe,env,globals)) != KStream.theEmptyStream){
            env = env.adjoin((Frame) matchresult.getHead());
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
   }
   else if ((matchresult = z179929(expr,cframe,env,globals)) != KStream.theEmptyStream){
            env = env.adjoin((Frame) matchresult.getHead());
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
   }
   else if ((matchresult = m79930(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
            env = env.adjoin((Frame) matchresult.getHead());
            // A successful fallback yields the empty compound rather than either lookup used by
            // the earlier branches.
            return Compound.nil;
   }
   else return Globals.FALSE;
 }

 /// <summary>
 /// Returns the incoming frame unchanged, adding no bindings and checking nothing.
 /// </summary>
 public Flowable m79930(Sexp expr,Frame cframe,Environment env,Globals globals) {
   Frame __tempresult = cframe;
   return __tempresult;
 }

 /// <summary>
 /// Entry matcher for the fourth alternative. WfeHelper returns null when exp is not headed by
 /// functor z177423, and that maps to the empty stream.
 /// </summary>
 public Flowable z179929(Sexp exp,Frame cframe,Environment env,Globals globals) {
   // The functor is dropped and only the argument list (cdr) is matched further.
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null) return m79928(((Compound) exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Binds the first argument to z177679 and filters it with m79920. Each surviving frame then
 /// resumes through call label 13 with the remaining arguments. An empty argument list fails at
 /// once.
 /// </summary>
 public Flowable m79928(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp != Compound.nil) return z179923(z179921(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr,env,globals));
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Requires exactly one remaining argument. With zero or with two or more it returns the empty
 /// stream, so the fourth alternative accepts exactly two arguments in all.
 /// </summary>
 public Flowable z179919(Compound exp,Frame cframe,Environment env,Globals globals) {
   if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) return z179927(z179925(exp.car,cframe,env,globals),env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Filters one candidate frame by running the m79924 test inside it. A single non-FALSE result
 /// keeps the frame, and a single FALSE drops it. A multi-valued result is flatmapped through label
 /// 12, keeping the frame once for each non-FALSE value.
 /// </summary>
 public Flowable z179927(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   // The frame is layered onto env so the test closure can see the argument bound just before.
   finalresult = m79924(env.adjoin((Frame) matchresult),globals);
   // The nested if/else chain pairs each else with the nearest if. The FALSE check therefore
   // applies only to singleton results, and the final else handles streams of several values.
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 12, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Calls the closure bound to z177587 with a two-element list. The list holds the value of m77694
 /// and the result of calling z179887 with no arguments.
 /// </summary>
 public Flowable m79924(Environment env,Globals globals) {
   // The list is built with cross(Compound.consFunc, …) ending in Compound.nil, giving
   // (m77694-value, z179887-result).
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179887)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the expression at this position to m77694 and returns the extended frame. It always
 /// succeeds.
 /// </summary>
 public Flowable z179925(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Same filter as z179927, but the test is m79920 and a multi-valued result goes through label 11.
 /// </summary>
 public Flowable z179923(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = m79920(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 11, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Test for z177679: calls z177587 with (z177679-value, result of m77604 called with no
 /// arguments).
 /// </summary>
 public Flowable m79920(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds this argument to z177679 unconditionally. The test that decides whether the frame
 /// survives runs afterwards in z179923.
 /// </summary>
 public Flowable z179921(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Entry matcher for the third alternative: functor z177419, then the argument list goes to
 /// z179917.
 /// </summary>
 public Flowable m79918(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null) return z179917(((Compound) exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// The first argument must be an m77416 form (z179907). Each frame it yields resumes through label
 /// 10 to match the rest.
 /// </summary>
 public Flowable z179917(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp != Compound.nil) return z179907(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr,env,globals));
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Binds the next argument to z177679 and tests it with z179909. Surviving frames continue through
 /// label 9 for the last argument.
 /// </summary>
 public Flowable z179905(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp != Compound.nil) return m79912(m79910(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr,env,globals));
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Last-argument step of the third alternative. It succeeds only when exactly one argument is
 /// left, and that argument is bound to m77694 and tested by z179913.
 /// </summary>
 public Flowable m79908(Compound exp,Frame cframe,Environment env,Globals globals) {
   if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) return m79916(m79914(exp.car,cframe,env,globals),env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Filter step for m77694 in the third alternative. A multi-valued result from z179913 is handled
 /// through label 8.
 /// </summary>
 public Flowable m79916(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = z179913(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 8, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Same test call as m79888: z177587 applied to (m77694-value, z179887()).
 /// </summary>
 public Flowable z179913(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179887)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the remaining argument to m77694 before m79916 tests it.
 /// </summary>
 public Flowable m79914(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Filter step for z177679 in the third alternative. A multi-valued result from z179909 goes
 /// through label 7.
 /// </summary>
 public Flowable m79912(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = z179909(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 7, matchresult));
   return finalresult;
 }

 /// <summary>
 /// The z177679 test built on m77604, identical in form to m79920.
 /// </summary>
 public Flowable z179909(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the second argument to z177679 before m79912 runs its test.
 /// </summary>
 public Flowable m79910(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Requires the first argument itself to be an m77416 form. Any other first argument makes the
 /// whole third alternative fail.
 /// </summary>
 public Flowable z179907(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null) return m79906(((Compound) exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Destructures an m77416 form into the two bindings m77412 and z177413.
 /// </summary>
 public Flowable m79906(Compound exp,Frame cframe,Environment env,Globals globals) {
   // Exactly two arguments are required. For (m77416 a b) it binds a→m77412 and b→z177413, while
   // (m77416 a) or (m77416 a b c) yields the empty stream. The arguments themselves are not
   // tested.
   if (exp.Length() == 2){
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
   }

   // Wrong arity is signalled by the empty stream, which callers treat as no match.
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Entry matcher for the second alternative: functor z177423, then the arguments go to z179903.
 /// </summary>
 public Flowable m79904(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null) return z179903(((Compound) exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Binds the first argument to z177679 and tests it with z179895. Each surviving frame continues
 /// through label 6.
 /// </summary>
 public Flowable z179903(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp != Compound.nil) return m79898(m79896(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr,env,globals));
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Accepts exactly one remaining argument, binds it to m77694 and tests it with z179899.
 /// </summary>
 public Flowable m79894(Compound exp,Frame cframe,Environment env,Globals globals) {
   if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) return m79902(m79900(exp.car,cframe,env,globals),env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Filter for m77694 in the second alternative. A multi-valued result from z179899 goes through
 /// label 5.
 /// </summary>
 public Flowable m79902(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = z179899(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 5, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Test for m77694: z177587 applied to (m77694-value, z179887()).
 /// </summary>
 public Flowable z179899(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179887)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the final argument to m77694.
 /// </summary>
 public Flowable m79900(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Filter for z177679 in the second alternative. A multi-valued result from z179895 goes through
 /// label 4.
 /// </summary>
 public Flowable m79898(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = z179895(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 4, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Test for z177679 in the first two alternatives: z177587 applied to (z177679-value, m77588
 /// applied to the one-element list (m880)).
 /// </summary>
 public Flowable z179895(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588)).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the first argument of the second alternative to z177679.
 /// </summary>
 public Flowable m79896(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Entry matcher for the first alternative: functor z177419, then the arguments go to m79892.
 /// </summary>
 public Flowable z179893(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null) return m79892(((Compound) exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// The first argument must be an m77416 form. Frames from z179881 resume at label 3 with the
 /// remaining arguments.
 /// </summary>
 public Flowable m79892(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp != Compound.nil) return z179881(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr,env,globals));
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Binds the next argument to z177679 and tests it via m79886. Survivors resume at label 2 for the
 /// last argument.
 /// </summary>
 public Flowable z179879(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp != Compound.nil) return m79886(m79884(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr,env,globals));
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Final step of the first alternative. Exactly one argument must remain; it is bound to m77694
 /// and tested by z179891.
 /// </summary>
 public Flowable m79882(Compound exp,Frame cframe,Environment env,Globals globals) {
   if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) return z179891(z179889(exp.car,cframe,env,globals),env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Filter for m77694 in the first alternative. A multi-valued result from m79888 goes through
 /// label 1.
 /// </summary>
 public Flowable z179891(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = m79888(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 1, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Test for m77694, the same call shape as m79924.
 /// </summary>
 public Flowable m79888(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179887)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the last argument of the first alternative to m77694.
 /// </summary>
 public Flowable z179889(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Filter for z177679 in the first alternative. A multi-valued result from z179883 goes through
 /// label 0.
 /// </summary>
 public Flowable m79886(Flowable matchresult,Environment env,Globals globals) {
   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
   Flowable finalresult = null;
   finalresult = z179883(env.adjoin((Frame) matchresult),globals);
   if (finalresult == KStream.theEmptyStream) finalresult = KStream.theEmptyStream;
   else if (finalresult.isSingletonStream()) if (finalresult != Globals.FALSE) finalresult = matchresult;
   else finalresult = KStream.theEmptyStream;
   else finalresult = finalresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
   return finalresult;
 }

 /// <summary>
 /// Test for z177679 using m77588 applied to (m880), the same as z179895.
 /// </summary>
 public Flowable z179883(Environment env,Globals globals) {
   return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588)).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
 }

 /// <summary>
 /// Binds the second argument of the first alternative to z177679.
 /// </summary>
 public Flowable m79884(Sexp exp,Frame cframe,Environment env,Globals globals) {
   cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable) exp));
   return cframe;
 }

 /// <summary>
 /// Checks that the first argument is an m77416 form and destructures it with m79880.
 /// </summary>
 public Flowable z179881(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null) return m79880(((Compound) exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Same two-argument destructuring as m79906: exactly two elements, bound to m77412 and z177413.
 /// </summary>
 public Flowable m79880(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp.Length() == 2){
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
   }

   return KStream.theEmptyStream;
 }

 /// <summary>
 /// Continuation dispatcher. The label given to each GenericInternalFunction picks a case here, and
 /// state holds the values captured when it was built.
 /// </summary>
 public override Flowable call(int label, Object[] state,Sexp arg) {
Flowable resultado = null;
 switch(label){
		// Filter labels (0, 1, 4, 5, 7, 8, 11, 12): arg is one value of a test result. A non-FALSE
		// value yields the saved frame in state[0], and FALSE yields the empty stream.
		case 0 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		case 1 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		// Resume labels (2, 3, 6, 9, 10, 13): arg is a frame produced so far, state[0] is the rest
		// of the argument list, and state[1] and state[2] are the captured environment and
		// globals.
		case 2 : resultado = m79882((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;

		case 3 : resultado = z179879((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;

		case 4 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		case 5 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		case 6 : resultado = m79894((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;

		case 7 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		case 8 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		case 9 : resultado = m79908((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;

		case 10 : resultado = z179905((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;

		case 11 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		case 12 : if (arg != Globals.FALSE) { resultado = (Flowable)state[0]; break;} else return KStream.theEmptyStream;

		// Label 13 finishes the fourth alternative by matching its last argument.
		case 13 : resultado = z179919((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
	}
// A label outside 0 to 13 falls through the switch and returns null.
return resultado;

}

}

}
