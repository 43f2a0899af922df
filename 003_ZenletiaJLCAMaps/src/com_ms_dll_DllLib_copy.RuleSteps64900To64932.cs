/*
 * Pattern-matching rule steps for an expression evaluator: matcher methods check an expression's
 * functor and arity, bind its parts into a Frame under fixed symbols, and guard methods then
 * evaluate a predicate in the environment extended by that frame. Two-argument forms go from
 * z164923 to m64922. List forms go through z164919, m64900 and z164905, which each bind and test
 * the list head, then pass the tail with env and globals to a numbered GenericInternalFunction
 * continuation via flatmap; m64910 takes a list of exactly one element and needs no continuation.
 * Failure is signalled by returning KStream.theEmptyStream, which callers compare by reference.
 * Each guard's predicate applies the function bound to z164689 to a two-element list built from a
 * bound variable and a computed value.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public partial class com_ms_dll_DllLib_copy : ClosureAtom
    {
        /// <summary>
        /// Binds the whole expression exp, not a part of it, to m64558 and returns the extended
        /// frame as this step's match result; z164907 does the same binding.
        /// </summary>
        public Flowable m64932(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // cframe is reassigned to what addBinding returns, and that returned frame is the one
            // handed back to the caller.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Filters one match result through predicate m64926, so the match survives only if the
        /// predicate, evaluated with the frame's bindings visible, gives something other than
        /// FALSE.
        /// </summary>
        public Flowable z164929(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed earlier step arrives as the shared empty-stream object, so it is passed on
            // unchanged and the predicate is never evaluated.
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable flowResult = null;
                // Adjoining the frame to env makes its bindings visible to the predicate's
                // variable lookups; matchresult is cast to Frame, so any non-empty value arriving
                // here must be a frame, as the binding steps in this class return.
                flowResult = this.m64926(((Environment)(env.adjoin(((Frame)(matchresult))))), globals);
                // Three outcomes: no result fails the match; a single result succeeds with the
                // original frame unless that result is the FALSE object itself; several results go
                // through flatmap to continuation 75, which is given matchresult along with each
                // one.
                if ((object)flowResult == (object)KStream.theEmptyStream)
                    flowResult = KStream.theEmptyStream;
                else if (flowResult.isSingletonStream())
                    if ((object)flowResult != (object)Globals.FALSE)
                        flowResult = matchresult;
                    else
                        flowResult = KStream.theEmptyStream;
                else
                    flowResult = flowResult.flatmap(new GenericInternalFunction(this, 75, matchresult));
                return flowResult;
            }
        }
        
        /// <summary>
        /// Builds the list (value of z164557, r) with cross and Compound.consFunc, where r is
        /// m64690 applied to (result of calling z164925 with no arguments, the constant m392), then
        /// applies the function bound to z164689 to that list. All lookups happen in env at call
        /// time, so z164557 must already be bound in the adjoined frame.
        /// </summary>
        public Flowable m64926(Environment env, Globals globals)
            => env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557))).cross(Compound.consFunc, env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164925))).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392)).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        
        /// <summary>
        /// Binds the whole expression to z164557, the variable that m64926 and z164901 read back.
        /// </summary>
        public Flowable z164927(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression recognises functor m64576; its
        /// non-null result replaces exp and is treated as a Compound whose cdr, the argument list,
        /// goes to m64922.
        /// </summary>
        public Flowable z164923(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
                return this.m64922(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an argument list of exactly two elements. For (a b), a is bound to z164573 and b
        /// to m64556, each binding extending the frame from the previous one. Any other length,
        /// zero included, gives the empty stream.
        /// </summary>
        public Flowable m64922(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, ((Flowable)(exp.car))));
                // Stepping exp to its cdr after each binding walks the list; the end is not
                // checked again because Length() already fixed the count at two.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same functor check as z164923, here for z164583, sending the argument list to z164919.
        /// </summary>
        public Flowable m64920(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
                return this.z164919(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Handles the head of a list: m64902 receives the head and cframe, its result is tested by
        /// m64904, and each surviving result goes through flatmap to continuation 74 together with
        /// the tail exp.cdr, env and globals. For (x y z), x is tested here and (y z) is carried
        /// on. An empty list gives the empty stream, so at least one element is required.
        /// </summary>
        public Flowable z164919(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
                return this.m64904(this.m64902(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 74, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same head-then-tail pattern as z164919: z164907 binds the head to m64558, z164909 tests
        /// it, and continuation 73 receives the tail.
        /// </summary>
        public Flowable m64900(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
                return this.z164909(this.z164907(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 73, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The head is bound to z164703 by m64912 and tested by m64914; continuation 72 receives
        /// the tail.
        /// </summary>
        public Flowable z164905(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
                return this.m64914(this.m64912(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 72, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a list of exactly one element: non-nil with a nil cdr. The element is bound to
        /// m64708 and tested, and the guarded result is returned directly with no continuation,
        /// since no tail remains. Both () and (a b) give the empty stream.
        /// </summary>
        public Flowable m64910(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
                return this.m64918(this.m64916(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard for m64910's single element, using predicate z164915 and continuation 71 when that
        /// predicate yields several results; its outcomes follow the same three cases as z164929.
        /// </summary>
        public Flowable m64918(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable flowResult = null;
                flowResult = this.z164915(((Environment)(env.adjoin(((Frame)(matchresult))))), globals);
                if ((object)flowResult == (object)KStream.theEmptyStream)
                    flowResult = KStream.theEmptyStream;
                else if (flowResult.isSingletonStream())
                    if ((object)flowResult != (object)Globals.FALSE)
                        flowResult = matchresult;
                    else
                        flowResult = KStream.theEmptyStream;
                else
                    flowResult = flowResult.flatmap(new GenericInternalFunction(this, 71, matchresult));
                return flowResult;
            }
        }
        
        /// <summary>
        /// Applies the function bound to z164689 to (value of m64708, result of calling z164697
        /// with no arguments); m64708 comes from the frame built by m64916.
        /// </summary>
        public Flowable z164915(Environment env, Globals globals)
            => env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708))).cross(Compound.consFunc, env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697))).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        
        /// <summary>
        /// Binds the single list element to m64708, the variable read by z164915.
        /// </summary>
        public Flowable m64916(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Guard for z164905's head with predicate z164911 and continuation 70, following the same
        /// three outcomes as z164929.
        /// </summary>
        public Flowable m64914(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable flowResult = null;
                flowResult = this.z164911(((Environment)(env.adjoin(((Frame)(matchresult))))), globals);
                if ((object)flowResult == (object)KStream.theEmptyStream)
                    flowResult = KStream.theEmptyStream;
                else if (flowResult.isSingletonStream())
                    if ((object)flowResult != (object)Globals.FALSE)
                        flowResult = matchresult;
                    else
                        flowResult = KStream.theEmptyStream;
                else
                    flowResult = flowResult.flatmap(new GenericInternalFunction(this, 70, matchresult));
                return flowResult;
            }
        }
        
        /// <summary>
        /// Same shape as z164915 but reads z164703, the variable that m64912 binds.
        /// </summary>
        public Flowable z164911(Environment env, Globals globals)
            => env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703))).cross(Compound.consFunc, env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697))).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        
        /// <summary>
        /// Binds the list head to z164703 so that z164911 can read it once the frame is adjoined.
        /// </summary>
        public Flowable m64912(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Guard for m64900's head, using predicate m64906 and continuation 69.
        /// </summary>
        public Flowable z164909(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable flowResult = null;
                flowResult = this.m64906(((Environment)(env.adjoin(((Frame)(matchresult))))), globals);
                if ((object)flowResult == (object)KStream.theEmptyStream)
                    flowResult = KStream.theEmptyStream;
                else if (flowResult.isSingletonStream())
                    if ((object)flowResult != (object)Globals.FALSE)
                        flowResult = matchresult;
                    else
                        flowResult = KStream.theEmptyStream;
                else
                    flowResult = flowResult.flatmap(new GenericInternalFunction(this, 69, matchresult));
                return flowResult;
            }
        }
        
        /// <summary>
        /// Applies the z164689 function to (value of m64558, result of calling z164697 with no
        /// arguments), reading the head bound by z164907.
        /// </summary>
        public Flowable m64906(Environment env, Globals globals)
            => env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558))).cross(Compound.consFunc, env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697))).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        
        public Flowable z164907(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Guard for z164919's head, using predicate z164901 and continuation 68.
        /// </summary>
        public Flowable m64904(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable flowResult = null;
                flowResult = this.z164901(((Environment)(env.adjoin(((Frame)(matchresult))))), globals);
                if ((object)flowResult == (object)KStream.theEmptyStream)
                    flowResult = KStream.theEmptyStream;
                else if (flowResult.isSingletonStream())
                    if ((object)flowResult != (object)Globals.FALSE)
                        flowResult = matchresult;
                    else
                        flowResult = KStream.theEmptyStream;
                else
                    flowResult = flowResult.flatmap(new GenericInternalFunction(this, 68, matchresult));
                return flowResult;
            }
        }
        
        /// <summary>
        /// Same shape as m64926, with z164879 in place of z164925 for the inner call; it reads
        /// z164557 from the adjoined frame, so the frame tested here must bind it.
        /// </summary>
        public Flowable z164901(Environment env, Globals globals)
            => env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557))).cross(Compound.consFunc, env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690))).apply(env.lookupVariable(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164879))).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392)).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
    }
}
