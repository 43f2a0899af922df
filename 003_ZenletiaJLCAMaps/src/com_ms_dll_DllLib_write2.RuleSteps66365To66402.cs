/*
 * Pattern-matching steps for a rule evaluator: each method tests an s-expression against a
 * functor, splits an argument list, binds a matched part into a frame, or filters a frame by
 * calling a function looked up in the environment. All of them signal failure by returning
 * KStream.theEmptyStream. Control flows from a functor check (z166401, m66390, z166375) to a list
 * walker. The walker matches the head element and hands the tail to a numbered
 * GenericInternalFunction continuation. A one-element handler (z166391, m66380, z166365) binds the
 * element and then passes the frame to a guard, which adjoins the frame to the environment,
 * evaluates a call there and keeps the frame unless that call answers FALSE. Each step passes on
 * the frame returned by addBinding rather than the one it received.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.JLCA.Maps;


namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_write2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
          /// <summary>
          /// Ends a match path successfully: the frame built so far is itself the result stream.
          /// expr, env and globals are ignored, so the caller receives the accumulated bindings
          /// unchanged.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66402(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return cframe;
          }
          
          /// <summary>
          /// Entry for expressions headed by functor z164583. When the functor matches, the
          /// argument list goes on to m66400; otherwise no frames are produced.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166401(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            // A null result from wfeFunctorCheckExpression takes the else branch. A non-null
            // result is cast to Compound and its cdr is taken. For example, with F standing for
            // z164583, (F a b) passes the tail (a b) on.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
            {
              return m66400(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
               ,cframe,env,globals);
            }
            else {
              // A non-matching functor yields the empty stream, which every caller in this class
              // treats as failure.
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Walks an argument list that must hold at least one element. The head is bound under
          /// z164557 by z166393 and tested by z166395. Each surviving frame then goes, together
          /// with the tail, env and globals, to continuation 57 through flatmap.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66400(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              // The head is matched first, so the tail is only considered for frames that survived
              // the head. The continuation is identified by this closure and the number 57, and it
              // receives the tail, env and globals saved in the object array.
              return z166395(z166393(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,57,new object[]{exp.cdr,
               env,
               globals}));
            }
            else {
              // An empty argument list yields no frames. For example, (F) with no arguments fails
              // at this point.
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Accepts a list of exactly one element. For (x) it binds x under m64558 via z166397 and
          /// keeps the frame only if the guard z166399 passes. Both () and (x y) fail the length
          /// test and return the empty stream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166391(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              // The bind runs before the guard because the guard reads m64558 back out of the
              // environment built from this frame.
              return z166399(z166397(exp.car,cframe,env,globals),env,globals);
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Guard for a frame carrying m64558. It evaluates m66396 with the frame adjoined to env
          /// and turns the answer into a stream of accepted frames.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166399(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            // A failed earlier match arrives as the empty stream and is passed straight on, so the
            // guard call is never evaluated for it.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpObject =null  ;
              // The frame is adjoined so the lookups inside m66396 see the binding just made. The
              // cast treats any non-empty matchresult as a Frame, which is what z166397 returns.
              tmpObject = m66396(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
              // An empty answer from the call rejects the frame; the comparison is by reference to
              // the shared empty stream.
              if (tmpObject == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else {
                // With a single result, that result is compared by reference to Globals.FALSE.
                // FALSE rejects the frame, and any other single value accepts it.
                if (tmpObject.isSingletonStream())
                {
                  if (tmpObject != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                  {
                    // On acceptance, the original frame is returned in place of the call's result,
                    // so later steps keep the bindings and the guard's value is dropped.
                    tmpObject = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult;
                  }
                  else {
                    tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
                }
                else {
                  // When the call yields several results, the decision is left to continuation 56,
                  // applied through flatmap to each result with matchresult carried along in the
                  // object array.
                  tmpObject = tmpObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,56,new object[]{matchresult}));
                }
              }
              return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpObject;
            }
          }
          
          /// <summary>
          /// Applies the function bound to z164689 to a two-item argument list. The first item is
          /// the value bound to m64558, and the second is the result of calling m64788 with no
          /// arguments (nil). Both items are joined onto the list by cross with Compound.consFunc,
          /// ending in nil.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66396(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
          }
          
          /// <summary>
          /// Binds the matched element under m64558 in the current frame. The frame returned by
          /// addBinding is the single-frame result handed to the guard.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166397(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,exp));
            return cframe;
          }
          
          /// <summary>
          /// Same guard shape as z166399, but its test is m66392, which reads z164557 instead of
          /// m64558. Multi-result answers go to continuation 55.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166395(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpObject =null  ;
              // Adjoining makes the z164557 binding added by z166393 visible to the lookups in
              // m66392.
              tmpObject = m66392(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
              if (tmpObject == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else {
                if (tmpObject.isSingletonStream())
                {
                  // Example: a single FALSE gives theEmptyStream, while a single non-FALSE value
                  // gives matchresult itself.
                  if (tmpObject != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                  {
                    tmpObject = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult;
                  }
                  else {
                    tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
                }
                else {
                  tmpObject = tmpObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,55,new object[]{matchresult}));
                }
              }
              return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpObject;
            }
          }
          
          /// <summary>
          /// Applies z164689 to the value of z164557 and to the result of calling z164697 with no
          /// arguments. It differs from m66396 only in which bound variable and which second
          /// function it uses.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66392(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
          }
          
          /// <summary>
          /// Binds the head element under z164557. m66400 feeds this frame straight into z166395.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166393(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,exp));
            return cframe;
          }
          
          /// <summary>
          /// Entry for expressions headed by functor z164561. On a functor match the argument list
          /// goes to z166389; otherwise no frames are produced.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66390(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
            {
              return z166389(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
               ,cframe,env,globals);
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Requires a non-empty argument list. The head is matched by z166379 as a z... form with
          /// functor m64576, and each resulting frame continues with the tail in continuation 54.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166389(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              // Unlike m66400, no guard runs on the head here; the frames from z166379 go directly
              // to flatmap.
              return z166379(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,54,new object[]{exp.cdr,
               env,
               globals}));
            }
            else {
              // An empty argument list produces no frames.
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// List walker like m66400, wired to m66382 and m66384. The head is bound under z164557
          /// and checked by the z164697-based test, and continuation 53 takes the tail.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166377(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              return m66384(m66382(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,53,new object[]{exp.cdr,
               env,
               globals}));
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// One-element counterpart using m66386 and m66388. For (x), x is bound under m64558 and
          /// guarded by the m64788-based test; lists of any other length fail.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66380(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              return m66388(m66386(exp.car,cframe,env,globals),env,globals);
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Guard driven by z166385. Its single-result and multi-result handling matches z166399,
          /// with continuation 52 used when the call yields several results.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66388(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpObject =null  ;
              // The adjoined frame holds the m64558 binding made by m66386, which z166385 then
              // looks up.
              tmpObject = z166385(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
              if (tmpObject == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else {
                if (tmpObject.isSingletonStream())
                {
                  // A single FALSE drops the frame. Any other single value returns matchresult
                  // unchanged.
                  if (tmpObject != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                  {
                    tmpObject = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult;
                  }
                  else {
                    tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
                }
                else {
                  tmpObject = tmpObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,52,new object[]{matchresult}));
                }
              }
              return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpObject;
            }
          }
          
          /// <summary>
          /// Same call as m66396: z164689 applied to the m64558 value and to the no-argument result
          /// of m64788.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166385(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
          }
          
          /// <summary>
          /// Binds under m64558, the name z166385 reads back after the adjoin in m66388.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66386(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,exp));
            return cframe;
          }
          
          /// <summary>
          /// Guard for frames from m66382, testing them with z166381. Multi-result answers go to
          /// continuation 51 with matchresult attached.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66384(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpObject =null  ;
              // The frame must be adjoined before the call, or the z164557 lookup in z166381 would
              // not see the element just bound.
              tmpObject = z166381(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
              if (tmpObject == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else {
                if (tmpObject.isSingletonStream())
                {
                  if (tmpObject != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                  {
                    tmpObject = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult;
                  }
                  else {
                    tmpObject = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
                }
                else {
                  tmpObject = tmpObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,51,new object[]{matchresult}));
                }
              }
              return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpObject;
            }
          }
          
          /// <summary>
          /// Same call as m66392: z164689 applied to the z164557 value and to the no-argument
          /// result of z164697.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166381(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
          }
          
          /// <summary>
          /// Binds the head element under z164557 for the guard in m66384.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66382(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,exp));
            return cframe;
          }
          
          /// <summary>
          /// Matches one element that must carry functor m64576. Its arguments are then split by
          /// m66378, and anything else yields no frames.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166379(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
            {
              return m66378(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
               ,cframe,env,globals);
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Accepts exactly two arguments. For (a b) it binds z164573 to a and then m64556 to b,
          /// and returns the frame; lists of length 0, 1, or 3 or more fail.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66378(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp.Length() == 2)
            {
              // Each addBinding result is kept, so the second binding is added to the frame that
              // already holds the first.
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573,exp.car));
              // Moves to the second argument. The Length() of 2 checked above guarantees exp.car
              // exists here.
              exp = exp.cdr;
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556,exp.car));
              exp = exp.cdr;
              return cframe;
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Checks functor z164583, as z166401 does, but sends the argument list to m66374 instead
          /// of m66400. The same functor is therefore tried against a different argument pattern
          /// here.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166375(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
            {
              return m66374(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
               ,cframe,env,globals);
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// Non-empty list walker. The head is passed through z166367, that result through
          /// z166369, and each frame that comes out continues with the tail in continuation 50.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66374(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              return z166369(z166367(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,50,new object[]{exp.cdr,
               env,
               globals}));
            }
            else {
              // An empty argument list yields no frames, as in the other walkers.
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          
          /// <summary>
          /// One-element case. For (x), x is passed to z166371 and its result to z166373; () or any
          /// longer list fails the length test.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166365(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              return z166373(z166371(exp.car,cframe,env,globals),env,globals);
            }
            else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
    }
}
