/*
 * Implements a callable atom that pattern-matches its argument list and either calls one of two
 * functions found in the environment or returns a fixed value. apply binds the incoming arguments
 * into the closure environment under xxxx.m67056. m68782 then takes the head of that binding and
 * tries five alternatives in a fixed order, and the first one that yields a frame decides the
 * result. Each alternative checks a functor, then walks the argument list one element at a time,
 * binding each element into a Frame and running a guard that applies xxxx.z168787 to the bound
 * value and a second computed value. Matching is stream-based: guards and partial matches may
 * yield several results, and each continuation is resumed through call by an integer label
 * together with its captured state.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.JLCA.Maps
{
	//
	// atom (java_net-PlainSocketImpl-connect ...)
	//
	
	
public class java_net_PlainSocketImpl_connect : ClosureAtom
{
        /// <summary>
        /// Stores the closure environment that apply copies into a local before matching and
        /// dispatching.
        /// </summary>
        public java_net_PlainSocketImpl_connect (Environment env) : base (env) {}

        /// <summary>
        /// MUtils.mmpat combines args with env under the symbol xxxx.m67056, and m68782 later reads
        /// that same symbol back, so the two keys must stay identical; the value from m68782 is
        /// returned unchanged.
        /// </summary>
        override public Flowable apply (Compound args, Flowable exp, Globals globals) 
        {
                Environment env = this.env;
                
                
                env = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);

                Flowable newExpr = m68782 (env, globals);
                return newExpr;
        }
 
        /// <summary>
        /// Tries the alternatives as an ordered chain: functor xxxx.z167079 with three arguments
        /// and constant xxxxx.m880, then functor xxxx.z167183 with two arguments and m880, then the
        /// same two shapes with xxxxx.z168815 as the constant, and finally z168837, which hands
        /// back its starting frame. Order matters: an input that passes both the m880 and the
        /// z168815 guards is handled by the earlier branch.
        /// </summary>
        public Flowable m68782 (Environment env, Globals globals) {
                // Only the head of the value bound under xxxx.m67056 is examined by the
                // alternatives below.
                Sexp exp60069 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead ();
              
                Flowable exp60070 =  null;
                
                // Every alternative starts from the empty frame, so bindings made by a failed
                // alternative never reach the next one.
                Frame cframe = (Frame) PairFrame.nil;
                
                /* match */
                
                if ((exp60070 = this.z168799 (exp60069, cframe, env, globals)) != KStream.theEmptyStream)
                {
                                // Only the first frame of the match stream is used; adjoining it
                                // before the lookup puts the pattern variables (xxxx.z167155,
                                // xxxx.z167075, xxxx.z167139, xxxx.m67140) in scope for the
                                // function called next.
                                env = env.adjoin  ((Frame) exp60070.getHead ());
                        // Calls the function bound to xxxx.m68554 with an empty argument list and
                        // a null expression, so it gets its inputs only through the adjoined
                        // environment.
                        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68554).apply   ((Compound) Compound.nil, (Flowable) null, globals);
                }
                else if ((exp60070 = this.m68810 (exp60069, cframe, env, globals)) != KStream.theEmptyStream)
                {
                                // Same step as in the first branch: the first frame from the
                                // two-argument xxxx.z167183 match is adjoined so that its bindings
                                // are visible.
                                env = env.adjoin  ((Frame) exp60070.getHead ());
                        // The two-argument shape dispatches to xxxx.m67184 instead of xxxx.m68554,
                        // again with no explicit arguments.
                        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply   ((Compound) Compound.nil, (Flowable) null, globals);
                }
                else if ((exp60070 = this.z168825 (exp60069, cframe, env, globals)) != KStream.theEmptyStream)
                {
                                // Reached only when the first two alternatives yield no frame, for
                                // example when the second argument fails the m880 guard but passes
                                // the z168815 one.
                                env = env.adjoin  ((Frame) exp60070.getHead ());
                        // Same target as the first branch, so three-argument xxxx.z167079 inputs
                        // go to xxxx.m68554 whichever constant's guard accepted them.
                        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68554).apply   ((Compound) Compound.nil, (Flowable) null, globals);
                }
                else if ((exp60070 = this.m68836 (exp60069, cframe, env, globals)) != KStream.theEmptyStream)
                {
                                // Reached only when the three earlier alternatives all produced
                                // KStream.theEmptyStream.
                                env = env.adjoin  ((Frame) exp60070.getHead ());
                        // Same target as the second branch, so two-argument xxxx.z167183 inputs go
                        // to xxxx.m67184 under either guard constant.
                        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply   ((Compound) Compound.nil, (Flowable) null, globals);
                }
                else if ((exp60070 = this.z168837 (exp60069, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                                // Fallback alternative: z168837 returns the frame it is given,
                                // here PairFrame.nil, so the adjoin adds no bindings.
                                env = env.adjoin  ((Frame) exp60070.getHead ());
                        // When none of the specific shapes matched, the result is the empty
                        // compound rather than a function call.
                        return (Flowable) Compound.nil;
                }
                else
                {
                        // Reached only if z168837 returned KStream.theEmptyStream; the caller then
                        // receives Globals.FALSE.
                        return (Flowable) Globals.FALSE; 
                }
                
        }
        
        
        /// <summary>
        /// Accepts any expression and returns the incoming frame as its match result.
        /// </summary>
        public Flowable z168837 (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        
        /// <summary>
        /// Fourth alternative: the expression must be a compound headed by xxxx.z167183, and a null
        /// from wfeFunctorCheckExpression means it is not one. The argument list (the cdr) then
        /// goes to z168835; any other expression fails with the empty stream.
        /// </summary>
        public Flowable m68836 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* NotPatternCompound */
                
                if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)) != null)
                {
                        return this.z168835 (((Compound) exp).cdr, cframe, env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first argument: m68828 binds it under xxxx.z167139, m68830 filters it with
        /// the z168815 guard, and label 13 then matches the rest of the list through m68826 once
        /// for each surviving frame. An empty list fails.
        /// </summary>
        public Flowable z168835 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Nary */
                
                if (exp != Compound.nil)
                {
                        // Binding comes before the guard because z168827 reads the value back from
                        // the environment under xxxx.z167139.
                        Flowable cresult = m68830 (m68828 (exp.car, cframe, env, globals), env, globals);

                        // flatmap runs the continuation once per frame; call case 13 unpacks the
                        // state array as remaining list, env and globals, in that order.
                        return cresult.flatmap (new GenericInternalFunction (this, 13, new object [] {exp.cdr, env, globals}));
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one element must remain. For (z167183 a b) the rest after a is (b), which
        /// passes; an empty rest or two or more elements fail. That element is bound under
        /// xxxx.m67140 and checked by m68834.
        /// </summary>
        public Flowable m68826 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Unary */
                
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                        return m68834 (m68832 (exp.car, cframe, env, globals), env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs guard z168831 on a candidate frame and turns its outcome into a stream of frames.
        /// An empty guard result fails, a single value other than Globals.FALSE keeps the frame,
        /// and a single FALSE drops it. A multi-valued result is flatmapped through call case 12,
        /// which keeps one copy of the frame for each non-FALSE value.
        /// </summary>
        public Flowable m68834 (Flowable matchresult, Environment env, Globals globals) {
                // A failed match stops here, so the guard never runs without a frame.
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                // The guard runs in env extended with the candidate frame, which is how it reaches
                // the value just bound under xxxx.m67140.
                result = this.z168831 (env.adjoin  ((Frame) matchresult), globals);
                
                // Worked cases: one non-FALSE value gives back matchresult; one FALSE gives the
                // empty stream; two non-FALSE values give two copies of the frame through the
                // flatmap.
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 12, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// Last-argument guard: the value under xxxx.m67140 and the result of calling xxxx.z168793
        /// with no arguments are consed into a list with Compound.consFunc, and xxxx.z168787 is
        /// applied to that list.
        /// </summary>
        public Flowable z168831 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140).cross((InternalFunction) Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793).apply   ((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the final argument under xxxx.m67140; this step never fails, so this element can
        /// be rejected only by the guard in m68834.
        /// </summary>
        public Flowable m68832 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        // The returned frame extends the one passed in, so it keeps the first
                        // argument's xxxx.z167139 binding as well.
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Same filter as m68834 but for the first argument, using guard z168827 and resuming
        /// multi-valued outcomes through call case 11.
        /// </summary>
        public Flowable m68830 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                // Adjoining the frame here is what lets z168827 see the xxxx.z167139 binding made
                // by m68828.
                result = this.z168827 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 11, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// First-argument guard: calls xxxx.m68788 on a one-element list holding xxxxx.z168815,
        /// then applies xxxx.z168787 to the value under xxxx.z167139 paired with that result. This
        /// constant is what separates alternatives three and four from one and two, which use
        /// xxxxx.m880.
        /// </summary>
        public Flowable z168827 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139).cross((InternalFunction) Compound.consFunc,env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788).apply   (((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the first argument under xxxx.z167139 without any check, starting from the frame
        /// the caller supplied.
        /// </summary>
        public Flowable m68828 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Third alternative: the same functor xxxx.z167079 and list shape as z168799, but its
        /// second-argument guard uses xxxxx.z168815 instead of xxxxx.m880.
        /// </summary>
        public Flowable z168825 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* NotPatternCompound */
                
                if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)
                {
                        // Only the arguments after the functor are passed on.
                        return this.m68824 (((Compound) exp).cdr, cframe, env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first argument structurally with z168813, with no guard at this position.
        /// For each resulting frame, label 10 continues with z168811 on the rest of the list.
        /// </summary>
        public Flowable m68824 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Nary */
                
                if (exp != Compound.nil)
                {
                        // Example: for (z167079 (m67158 p q) x y), exp.car is (m67158 p q), which
                        // yields a frame binding p under xxxx.z167155 and q under xxxx.z167075.
                        Flowable cresult = z168813 (exp.car, cframe, env, globals);

                        // The cdr (x y) is captured so that call case 10 can resume with it.
                        return cresult.flatmap (new GenericInternalFunction (this, 10, new object [] {exp.cdr, env, globals}));
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Second argument of the three-argument shape: it is bound under xxxx.z167139 and checked
        /// by z168819, then label 9 passes the remainder to m68814, which must hold exactly one
        /// element.
        /// </summary>
        public Flowable z168811 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Nary */
                
                if (exp != Compound.nil)
                {
                        // The frame from the structural first argument comes in as cframe, so the
                        // new binding is layered on top of it.
                        Flowable cresult = z168819 (z168817 (exp.car, cframe, env, globals), env, globals);

                        return cresult.flatmap (new GenericInternalFunction (this, 9, new object [] {exp.cdr, env, globals}));
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Last argument of the third alternative. Exactly one element is required: (y) passes,
        /// while () or (y z) fail. It is bound under xxxx.m67140 and checked by z168823.
        /// </summary>
        public Flowable m68814 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Unary */
                
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                        return z168823 (z168821 (exp.car, cframe, env, globals), env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard filter for the last argument of the third alternative; multi-valued guard results
        /// resume through call case 8.
        /// </summary>
        public Flowable z168823 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                result = this.m68820 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 8, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// Last-argument guard, built the same way as z168831, m68794 and z168805: the value under
        /// xxxx.m67140 is paired with the result of xxxx.z168793 and passed to xxxx.z168787.
        /// </summary>
        public Flowable m68820 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140).cross((InternalFunction) Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793).apply   ((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the final argument under xxxx.m67140 without any check.
        /// </summary>
        public Flowable z168821 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Filters the second-argument frame with guard m68816; call case 7 handles multi-valued
        /// outcomes.
        /// </summary>
        public Flowable z168819 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                result = this.m68816 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 7, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// Built the same way as z168827, with xxxxx.z168815 as the constant passed to xxxx.m68788.
        /// </summary>
        public Flowable m68816 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139).cross((InternalFunction) Compound.consFunc,env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788).apply   (((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the second argument under xxxx.z167139 on top of the structural frame.
        /// </summary>
        public Flowable z168817 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Structural check for the first argument of the three-argument shapes: it must be a
        /// compound headed by xxxx.m67158, and its own arguments go to m68812.
        /// </summary>
        public Flowable z168813 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* NotPatternCompound */
                
                if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)) != null)
                {
                        return this.m68812 (((Compound) exp).cdr, cframe, env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two elements and binds the first under xxxx.z167155 and the second
        /// under xxxx.z167075. For example, (p q) yields a frame holding both, while (p) or (p q r)
        /// fail with the empty stream.
        /// </summary>
        public Flowable m68812 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Kary */
                
                if (exp.Length () == 2)
                {
                        /* Frame */
                        
                           if (true)
                           {
                                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, (Flowable) exp.car));
                           }
                        
                        // Steps past the first element so that exp.car now refers to the second.
                        exp = exp.cdr;

                        /* Frame */
                        
                           if (true)
                           {
                                // This binding is added to the frame that already holds the
                                // xxxx.z167155 binding, so the result carries both.
                                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable) exp.car));
                           }
                        
                        exp = exp.cdr;
                        // The frame itself is returned as the match result and is fed to the
                        // caller's flatmap.
                        return cframe;
                }
                else 
                        return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Second alternative: a compound headed by xxxx.z167183 whose argument list goes to
        /// z168809.
        /// </summary>
        public Flowable m68810 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* NotPatternCompound */
                
                if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)) != null)
                {
                        return this.z168809 (((Compound) exp).cdr, cframe, env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First of the two arguments: m68802 binds it under xxxx.z167139 and m68804 filters it
        /// with the m880 guard, then label 6 hands the rest to m68800.
        /// </summary>
        public Flowable z168809 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Nary */
                
                if (exp != Compound.nil)
                {
                        Flowable cresult = m68804 (m68802 (exp.car, cframe, env, globals), env, globals);

                        // state[0] is the unmatched tail, and case 6 casts it back to Compound, so
                        // the order of this array must match that case.
                        return cresult.flatmap (new GenericInternalFunction (this, 6, new object [] {exp.cdr, env, globals}));
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one element must remain; it is bound under xxxx.m67140 and checked by m68808.
        /// </summary>
        public Flowable m68800 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Unary */
                
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                        return m68808 (m68806 (exp.car, cframe, env, globals), env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard filter for the final argument of the second alternative; call case 5 resumes
        /// multi-valued results.
        /// </summary>
        public Flowable m68808 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                result = this.z168805 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 5, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// The same last-argument guard as m68820, evaluated in the environment extended with the
        /// m68806 binding.
        /// </summary>
        public Flowable z168805 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140).cross((InternalFunction) Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793).apply   ((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the final element under xxxx.m67140 without any check.
        /// </summary>
        public Flowable m68806 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Guard filter for the first argument of the second alternative, via z168801; multi-valued
        /// results resume through call case 4.
        /// </summary>
        public Flowable m68804 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                result = this.z168801 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 4, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// First-argument guard with constant xxxxx.m880: xxxx.m68788 is applied to a list holding
        /// m880, and its result, paired with the value under xxxx.z167139, is passed to
        /// xxxx.z168787.
        /// </summary>
        public Flowable z168801 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139).cross((InternalFunction) Compound.consFunc,env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788).apply   (((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m880).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the first argument under xxxx.z167139.
        /// </summary>
        public Flowable m68802 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// First alternative tried by m68782: a compound headed by xxxx.z167079 whose three
        /// arguments are matched by m68798.
        /// </summary>
        public Flowable z168799 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* NotPatternCompound */
                
                if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)
                {
                        return this.m68798 (((Compound) exp).cdr, cframe, env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first argument structurally through z168785, then label 3 continues with
        /// z168783 on the rest, once per frame.
        /// </summary>
        public Flowable m68798 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Nary */
                
                if (exp != Compound.nil)
                {
                        Flowable cresult = z168785 (exp.car, cframe, env, globals);

                        // No guard runs between the structural match and this continuation; a
                        // failed z168785 yields the empty stream, so flatmap has nothing to
                        // resume.
                        return cresult.flatmap (new GenericInternalFunction (this, 3, new object [] {exp.cdr, env, globals}));
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Second argument: it is bound under xxxx.z167139 and filtered by the m880 guard in
        /// m68792, then label 2 passes the remainder to m68786.
        /// </summary>
        public Flowable z168783 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Nary */
                
                if (exp != Compound.nil)
                {
                        Flowable cresult = m68792 (m68790 (exp.car, cframe, env, globals), env, globals);

                        return cresult.flatmap (new GenericInternalFunction (this, 2, new object [] {exp.cdr, env, globals}));
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The single remaining argument is bound under xxxx.m67140 and filtered by z168797; any
        /// other count fails.
        /// </summary>
        public Flowable m68786 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Unary */
                
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                        return z168797 (z168795 (exp.car, cframe, env, globals), env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard filter for the final argument of the first alternative; call case 1 handles
        /// multi-valued results.
        /// </summary>
        public Flowable z168797 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                result = this.m68794 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 1, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// The same last-argument guard as m68820, here for the first alternative.
        /// </summary>
        public Flowable m68794 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140).cross((InternalFunction) Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793).apply   ((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the final element under xxxx.m67140.
        /// </summary>
        public Flowable z168795 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Guard filter for the second argument of the first alternative, using z168789; call case
        /// 0 resumes multi-valued results.
        /// </summary>
        public Flowable m68792 (Flowable matchresult, Environment env, Globals globals) {
                if (matchresult == KStream.theEmptyStream)
                {
                return KStream.theEmptyStream;
                }
                else
                {
                Flowable result = null;
                result = this.z168789 (env.adjoin  ((Frame) matchresult), globals);
                
                if (result == KStream.theEmptyStream) 
                        result = KStream.theEmptyStream;
                else if (result.isSingletonStream ()) 
                        if (result != Globals.FALSE) 
                                result = matchresult;
                        else 
                                result = KStream.theEmptyStream;
                else
                        result = result.flatmap (new GenericInternalFunction (this, 0, new object [] {matchresult}));

                return result;
                }
        }
        
        /// <summary>
        /// Built the same way as z168801, with xxxxx.m880 as the constant.
        /// </summary>
        public Flowable z168789 (Environment env, Globals globals) => env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787).apply   (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139).cross((InternalFunction) Compound.consFunc,env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788).apply   (((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m880).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        
        /// <summary>
        /// Binds the second argument under xxxx.z167139 on top of the frame from the structural
        /// first argument.
        /// </summary>
        public Flowable m68790 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* Frame */
                
                   if (true)
                   {
                        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139, (Flowable) exp));
                   }
                   return cframe;
        }
        
        /// <summary>
        /// Same check as z168813: the first argument must be a compound headed by xxxx.m67158, and
        /// its arguments are matched by m68784.
        /// </summary>
        public Flowable z168785 (Sexp exp, Frame cframe, Environment env, Globals globals) {
                /* NotPatternCompound */
                
                if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)) != null)
                {
                        return this.m68784 (((Compound) exp).cdr, cframe, env, globals);
                }
                else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same two-element rule as m68812: the first element goes under xxxx.z167155 and the
        /// second under xxxx.z167075, and any other length fails.
        /// </summary>
        public Flowable m68784 (Compound exp, Frame cframe, Environment env, Globals globals) {
                /* Kary */
                
                if (exp.Length () == 2)
                {
                        /* Frame */
                        
                           if (true)
                           {
                                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, (Flowable) exp.car));
                           }
                        
                        exp = exp.cdr;

                        /* Frame */
                        
                           if (true)
                           {
                                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable) exp.car));
                           }
                        
                        exp = exp.cdr;
                        return cframe;
                }
                else 
                        return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Continuation dispatcher that flatmap reaches through GenericInternalFunction. label
        /// selects the resume point, state is the array captured when the function was created, and
        /// arg is the item produced by the stream being flatmapped.
        /// </summary>
        override public Flowable call (int label, object [] state, Sexp arg) {
                Flowable result = null;
                
                // Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard filters, where arg is one guard
                // value and state[0] the frame under test. Labels 2, 3, 6, 9, 10 and 13 resume
                // list matching, where arg is a frame and state holds the remaining list, env and
                // globals.
                switch (label) {
                        
                        case 0:
                        {
                        // A non-FALSE guard value keeps the frame, while FALSE adds nothing to the
                        // flattened stream; cases 1, 4, 5, 7, 8, 11 and 12 repeat this rule.
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 1:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 2:
                        {
                        // Resumes the first alternative at its last argument, using the frame from
                        // the guarded second argument.
                        result = m68786 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                        }
                        
                        case 3:
                        {
                        // Resumes the first alternative after its structural first argument.
                        result = z168783 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                        }
                        
                        case 4:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 5:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 6:
                        {
                        // Resumes the second alternative at its last argument.
                        result = m68800 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                        }
                        
                        case 7:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 8:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 9:
                        {
                        // Resumes the third alternative at its last argument.
                        result = m68814 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                        }
                        
                        case 10:
                        {
                        // Resumes the third alternative after its structural first argument.
                        result = z168811 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                        }
                        
                        case 11:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 12:
                        {
                        if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                        break;
                        }
                        
                        case 13:
                        {
                        // Resumes the fourth alternative at its last argument.
                        result = m68826 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                        }
                 }
                // Matching labels return the continuation's stream, and guard labels return the
                // saved frame.
                return result;
        }
}
}
