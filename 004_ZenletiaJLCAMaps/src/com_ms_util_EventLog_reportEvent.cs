/*
 * Matches Kablok s-expressions against fixed patterns and yields frames of variable bindings, with
 * KStream.theEmptyStream standing for a failed match. Entry methods test an expression with
 * WfeHelper.wfeFunctorCheckExpression and hand its argument list to destructuring methods. Those
 * either bind a fixed number of arguments into the Frame, or bind the first element and pass the
 * rest of the list to a continuation. Guard methods adjoin a candidate frame to the environment,
 * evaluate a predicate built from looked-up variables, and keep the frame only when the predicate
 * is not Globals.FALSE. Each binding step returns the frame it gets from addBinding, so later
 * steps see the bindings made earlier. Multi-valued results go on through flatmap with a
 * GenericInternalFunction that carries a numeric selector and captured arguments.
 */
#pragma warning disable 1591
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_util_EventLog_reportEvent : ClosureAtom
    {
        /// <summary>
        /// Matches without inspecting the expression or adding bindings: the incoming frame is
        /// handed back as the single result, so this step always succeeds.
        /// </summary>
        public   Flowable m6022(Sexp expr, Frame cframe, Environment env, Globals globals) 
        {    return   cframe;
        }
        /// <summary>
        /// Entry matcher for functor xxxx.m5644 that passes the arguments to m6020; any expression
        /// failing the check yields the empty stream.
        /// </summary>
        public   Flowable z16021(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {    Sexp matchexpr_1;
             // wfeFunctorCheckExpression returns null on failure; the non-null result is cast to
             // Compound, and its cdr drops the head and leaves the arguments.
             if (( matchexpr_1 = WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644 ))!=null)
            {      return  m6020(((Compound) matchexpr_1).cdr,cframe,env,globals);
            }    return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Destructures a list of exactly three elements, binding them in order to m5636, z15637
        /// and z15655. For (a b c) the frame gets m5636=a, z15637=b and z15655=c, while (a b) or (a
        /// b c d) fails with the empty stream.
        /// </summary>
        public   Flowable m6020(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (exp.Length() ==  3 ){{
                 Flowable tmp_1 = (Flowable) exp.car;
                
                // Each addBinding result is reassigned to cframe, so the next binding goes onto
                // the frame that already holds the previous one, and the returned frame carries
                // all three.
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636 ,tmp_1));
              // Advancing exp to its cdr moves to the next argument before it is read.
              exp = exp.cdr;                              Flowable tmp_2 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637 ,tmp_2));
              exp = exp.cdr;                              Flowable tmp_3 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655 ,tmp_3));
              exp = exp.cdr;    return  cframe;}
             }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry matcher for functor xxxx.m5640 that passes the arguments to z16017, which walks
        /// them element by element.
        /// </summary>
        public   Flowable m6018(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {    Sexp matchexpr_1;
             if (( matchexpr_1 = WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640 ))!=null)
            {      return  z16017(((Compound) matchexpr_1).cdr,cframe,env,globals);
            }    return  KStream.theEmptyStream;
        }
        /// <summary>
        /// For a non-empty list, matches the first element with m6016, then uses flatmap to run
        /// continuation 68 on each resulting frame with the remaining elements, env and globals. An
        /// empty list yields the empty stream.
        /// </summary>
        public   Flowable z16017(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (    exp !=    Compound.nil )
            {
                var res_1 = m6016(exp.car ,cframe,env,globals);
                // The rest of the list travels in the GenericInternalFunction argument array
                // because it is needed only after the first element's match has produced frames.
                return res_1.flatmap(
                    new GenericInternalFunction(this,68,new Object [] {      exp.cdr ,
                      env  ,
                      globals  }));
            }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Same three-argument destructuring as m6020, with the same binding order and the same
        /// failure on any other length.
        /// </summary>
        public   Flowable m6014(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (exp.Length() ==  3 ){{
                 Flowable tmp_1 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636 ,tmp_1));
              exp = exp.cdr;                              Flowable tmp_2 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637 ,tmp_2));
              exp = exp.cdr;                              Flowable tmp_3 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655 ,tmp_3));
              exp = exp.cdr;    return  cframe;}
             }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for functor xxxx.z15635 and sends the arguments to z16015.
        /// </summary>
        public   Flowable m6016(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {    Sexp matchexpr_1;
             if (( matchexpr_1 = WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635 ))!=null)
            {      return  z16015(((Compound) matchexpr_1).cdr,cframe,env,globals);
            }    return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds a two-element list, the first element to z15631 and the second to m5632. (x y)
        /// yields a frame with both bindings, and any other length fails.
        /// </summary>
        public   Flowable z16015(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (exp.Length() ==  2 ){{
                 Flowable tmp_1 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631 ,tmp_1));
              exp = exp.cdr;                              Flowable tmp_2 = (Flowable) exp.car;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632 ,tmp_2));
              exp = exp.cdr;    return  cframe;}
             }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Second entry point for functor xxxx.m5644. Where z16021 requires exactly three
        /// arguments, this one passes the list to m6012, which matches the elements one at a time.
        /// </summary>
        public   Flowable z16013(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {    Sexp matchexpr_1;
             if (( matchexpr_1 = WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644 ))!=null)
            {      return  m6012(((Compound) matchexpr_1).cdr,cframe,env,globals);
            }    return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first element with z15995 and filters the frame through the z15997 guard. It
        /// then flatmaps continuation 67 over the surviving frames with the rest of the list.
        /// </summary>
        public   Flowable m6012(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (    exp !=    Compound.nil )
            {
                // The guard receives the match result directly, and a failed match returns the
                // empty stream before any predicate is evaluated.
                var res_1 = z15997(z15995(exp.car ,cframe,env,globals),env,globals);
                return res_1.flatmap(
                    new GenericInternalFunction(this,67,new Object [] {      exp.cdr ,
                      env  ,
                      globals  }));
            }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first element to z15637 via m6000 and keeps it only when the z15999 predicate
        /// accepts it. It then continues with continuation 66 on the remaining elements.
        /// </summary>
        public   Flowable z15993(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (    exp !=    Compound.nil )
            {
                var res_1 = m6002(m6000(exp.car ,cframe,env,globals),env,globals);
                return res_1.flatmap(
                    new GenericInternalFunction(this,66,new Object [] {      exp.cdr ,
                      env  ,
                      globals  }));
            }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first element to z15655 via z16005, filters it with the m6004 predicate in
        /// z16007, and continues with continuation 65 on the rest.
        /// </summary>
        public   Flowable m5998(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             if (    exp !=    Compound.nil )
            {
                var res_1 = z16007(z16005(exp.car ,cframe,env,globals),env,globals);
                return res_1.flatmap(
                    new GenericInternalFunction(this,65,new Object [] {      exp.cdr ,
                      env  ,
                      globals  }));
            }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a one-element list. The element is bound to m5656 by z16009 and checked by
        /// z16011, whose result is returned directly because no elements remain.
        /// </summary>
        public   Flowable z16003(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
             // Both tests are needed: exp != nil rules out the empty list and exp.cdr == nil rules
             // out longer lists, so (a) matches while () and (a b) fail.
             if (    exp !=    Compound.nil  && 
                exp.cdr ==    Compound.nil )
            {    Flowable tmp_1 = (Flowable) exp.car;
                 return z16011(z16009(tmp_1,cframe,env,globals),env,globals);
            }return  KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard that keeps a candidate frame only when the m6008 predicate holds for its bindings.
        /// </summary>
        public   Flowable z16011(Flowable matchresult, Environment env, Globals globals) 
        {
             // A failed match arrives as the empty stream and is passed on, so the predicate is
             // never evaluated without bindings.
             if (matchresult ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }               Flowable tmppred_4;
             // The frame is adjoined to env so that the lookups in m6008 see the bindings just
             // made, such as m5656.
             tmppred_4 = m6008(env.adjoin((Frame)matchresult),globals);
             if (tmppred_4 ==  KStream.theEmptyStream )
            {
                // A predicate that yields no values rejects the frame, just as FALSE does.
                return    (   KStream.theEmptyStream ) ;
            }    if(tmppred_4.isSingletonStream()){    if (tmppred_4 !=  Globals.FALSE )
            {
                // A single value other than Globals.FALSE accepts the frame by returning the match
                // result itself; FALSE rejects it with the empty stream.
                return    (matchresult) ;
            }    return  KStream.theEmptyStream;}else {    Flowable res_1 = tmppred_4;
                 // When the predicate yields several values, flatmap hands each one, with the
                 // frame, to continuation 64 instead of testing it here.
                 return res_1.flatmap(
                    new GenericInternalFunction(this,64,new Object [] {      matchresult  }));
            }
        }
        /// <summary>
        /// Looks up the function bound to z15809 and applies it to a two-element list. The list
        /// holds the value of m5656 and the result of applying m5828 to a one-element list of
        /// xxxxx.z11573. The lists are consed with cross and Compound.consFunc, ending in
        /// Compound.nil.
        /// </summary>
        public   Flowable m6008(Environment env, Globals globals) 
        {    return (
                env.lookupVariable(
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809 ).apply( env.lookupVariable(
                     
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656 ).cross(    Compound.consFunc , env.lookupVariable(
                     
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z11573.cross(
                     
                        Compound.consFunc , Compound.nil),null,globals).cross(
                     
                        Compound.consFunc , Compound.nil)),null,globals))  ;
        }
        /// <summary>
        /// Binds the whole expression to m5656 and returns the extended frame; there is no failure
        /// case.
        /// </summary>
        public   Flowable z16009(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
                Flowable tmp_2 = (Flowable) exp;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656 ,tmp_2));return  cframe;
        }
        /// <summary>
        /// Same guard as z16011, but with predicate m6004 and continuation 63 for multi-valued
        /// results.
        /// </summary>
        public   Flowable z16007(Flowable matchresult, Environment env, Globals globals) 
        {
             if (matchresult ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }               Flowable tmppred_4;
             // Adjoining the frame lets m6004 read the z15655 binding made by z16005.
             tmppred_4 = m6004(env.adjoin((Frame)matchresult),globals);
             if (tmppred_4 ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }    if(tmppred_4.isSingletonStream()){    if (tmppred_4 !=  Globals.FALSE )
            {
                return    (matchresult) ;
            }    return  KStream.theEmptyStream;}else {    Flowable res_1 = tmppred_4;
                 return res_1.flatmap(
                    new GenericInternalFunction(this,63,new Object [] {      matchresult  }));
            }
        }
        /// <summary>
        /// Applies the z15809 function to the pair made of the value of z15655 and the result of
        /// applying z15821 to the empty list Compound.nil.
        /// </summary>
        public   Flowable m6004(Environment env, Globals globals) 
        {    return (
                env.lookupVariable(
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809 ).apply( env.lookupVariable(
                     
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655 ).cross(    Compound.consFunc , env.lookupVariable(
                     
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply(Compound.nil,null,globals).cross(
                     
                        Compound.consFunc , Compound.nil)),null,globals))  ;
        }
        /// <summary>
        /// Binds the expression to z15655 without any check.
        /// </summary>
        public   Flowable z16005(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
                Flowable tmp_2 = (Flowable) exp;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655 ,tmp_2));return  cframe;
        }
        /// <summary>
        /// Same guard pattern, with predicate z15999 and continuation 62.
        /// </summary>
        public   Flowable m6002(Flowable matchresult, Environment env, Globals globals) 
        {
             if (matchresult ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }               Flowable tmppred_4;
             tmppred_4 = z15999(env.adjoin((Frame)matchresult),globals);
             if (tmppred_4 ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }    if(tmppred_4.isSingletonStream()){    if (tmppred_4 !=  Globals.FALSE )
            {
                return    (matchresult) ;
            }    return  KStream.theEmptyStream;}else {    Flowable res_1 = tmppred_4;
                 return res_1.flatmap(
                    new GenericInternalFunction(this,62,new Object [] {      matchresult  }));
            }
        }
        /// <summary>
        /// Applies the z15809 function to the pair made of the value of z15637 and the result of
        /// applying m5810 to Compound.nil.
        /// </summary>
        public   Flowable z15999(Environment env, Globals globals) 
        {    return (
                env.lookupVariable(
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809 ).apply( env.lookupVariable(
                     
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637 ).cross(    Compound.consFunc , env.lookupVariable(
                     
                     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810).apply(Compound.nil,null,globals).cross(
                     
                        Compound.consFunc , Compound.nil)),null,globals))  ;
        }
        /// <summary>
        /// Binds the expression to z15637 without any check; z15993 uses it before its m6002 guard.
        /// </summary>
        public   Flowable m6000(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
                Flowable tmp_2 = (Flowable) exp;
                
                cframe = cframe.addBinding((Binding)
                    new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637 ,tmp_2));return  cframe;
        }
        /// <summary>
        /// Same guard pattern, with predicate m5994 and continuation 61; m6012 applies it after
        /// z15995.
        /// </summary>
        public   Flowable z15997(Flowable matchresult, Environment env, Globals globals) 
        {
             if (matchresult ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }               Flowable tmppred_4;
             // As in the other guards, the predicate sees the candidate bindings through
             // env.adjoin.
             tmppred_4 = m5994(env.adjoin((Frame)matchresult),globals);
             if (tmppred_4 ==  KStream.theEmptyStream )
            {
                return    (   KStream.theEmptyStream ) ;
            }    if(tmppred_4.isSingletonStream()){    if (tmppred_4 !=  Globals.FALSE )
            {
                return    (matchresult) ;
            }    return  KStream.theEmptyStream;}else {    Flowable res_1 = tmppred_4;
                 // Several predicate values are passed with the frame to continuation 61 rather
                 // than tested one by one here.
                 return res_1.flatmap(
                    new GenericInternalFunction(this,61,new Object [] {      matchresult  }));
            }
        }
    }
}
