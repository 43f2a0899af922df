/*
 * Matches the closure's arguments against one fixed nested pattern and, on a match, runs a fixed
 * series of side-effecting calls, then builds a result from the matched parts. apply binds m8 from
 * the arguments, and m4694 takes the head of that value and tries the pattern: a compound with
 * functor m232 whose first argument is a compound with functor m30 and two arguments, followed by
 * exactly four more arguments. z14699, m4698 and z14697 check the functors; the rest of the list
 * goes through flatmap and call to z14695, so all six bindings end up in one frame. m4700 then
 * reads those bindings from the adjoined environment.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// The closure environment passed to the constructor is the parent scope for every binding made
    /// in apply, so m4700 can also see variables such as z113 and m16 that this file never binds
    /// itself.
    /// </summary>
    public class com_ms_win32_Shell32_DragQueryFile : ClosureAtom
    {
        public com_ms_win32_Shell32_DragQueryFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): 
                base(env)
        {
        }
        
        /// <summary>
        /// Only the head of the pattern match is passed on; the exp argument is not used here.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment env = null;
            
            // The bindings for m8 are layered onto this closure's own environment, not onto the
            // caller's, so the lookups in m4694 and m4700 resolve against the closure's scope plus
            // the argument bindings.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return this.m4694(env, globals);
        }
        
        /// <summary>
        /// Picks a result by trying two matchers in order: the full nested pattern first, then
        /// m4702 as a fallback. Only the first branch does any real work.
        /// </summary>
        public Flowable m4694(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first element of whatever m8 was bound to, so if the argument
            // stream held several solutions, the later ones are ignored here.
            Sexp defexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable matched = null;
            Frame cframe = PairFrame.nil;
            
            // Both branches compare by reference against the shared empty-stream object, which the
            // matchers return on failure. A match is instead a Frame that holds the new bindings.
            if (((object)(matched = this.z14699(defexp, cframe, env, globals))) != (object)KStream.theEmptyStream)
            {
                // Adjoining the matched frame is what makes m26, z127, m2118, z12119, m2120 and
                // z13511 visible to m4700. Calling m4700 with the old env would fail those
                // lookups.
                env = env.adjoin((Frame) matched.getHead());
                return this.m4700(env, globals);
            }
            else if (((object)(matched = this.m4702(defexp, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
            {
                // m4702 returns the frame it is given unchanged, here PairFrame.nil. This branch
                // therefore yields Compound.nil, and FALSE is reached only if that frame is the
                // empty-stream object itself.
                env = env.adjoin((Frame) matched.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Takes no part in matching: expr, env and globals are ignored, and the result is always
        /// the cframe argument.
        /// </summary>
        public Flowable m4702(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// The first seven statements each call z113 with a one-element list built by cross and
        /// consFunc, and forceAllSolutions runs each call to completion for its effects, so the
        /// calls happen in the written order. Their results are discarded.
        /// </summary>
        public Flowable m4700(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            // m4234 receives m26, the first argument of the inner m30 compound, again as a
            // one-element list and only for its effects.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
            // The result is z1235 applied to a two-element list. The first element is m16 applied
            // to (z117 applied to (m18 called with no arguments), the constant z14701). The second
            // is m236 applied to the four trailing parts, each first passed through m32, in the
            // order m2118, z12119, m2120, z13511.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14701).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Checks that the outer expression has functor m232 and hands the argument list after the
        /// functor to m4698. Any other shape gives the empty stream, which sends m4694 to its
        /// fallback.
        /// </summary>
        public Flowable z14699(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a mismatch. Otherwise the returned value
            // is treated as a Compound whose cdr holds the arguments.
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)))) != null)
            {
                return this.m4698(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
            
        /// <summary>
        /// An empty argument list fails at once. Otherwise the first argument is matched now and
        /// the remainder later, once per frame that match produces.
        /// </summary>
        public Flowable m4698(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) != ((object) Compound.nil))
            {
                // z14697 yields either one frame with m26 and z127 bound, or the empty stream. In
                // the empty case flatmap has nothing to map over, so the whole match fails.
                Flowable rststream = this.z14697(exp.car, cframe, env, globals);
                
                com_ms_win32_Shell32_DragQueryFile procthis = this;
                int lbllist = 0;
                // The state array holds the tail list, env and globals in that order. call reads
                // the slots by index 0, 1 and 2, so the two must stay in step.
                object[] currstate = new object[3];
                
                currstate[0] = exp.cdr;
                currstate[1] = env;
                currstate[2] = globals;
                // Label 0 makes flatmap route each frame back into call, which passes it to z14695
                // as the frame to extend.
                return rststream.flatmap(((InternalFunction) new GenericInternalFunction(procthis, lbllist, currstate)));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly four remaining elements and binds them, in order, to m2118, z12119,
        /// m2120 and z13511 on top of the frame from the inner match. For example, a tail (p q r s)
        /// binds m2118=p and z13511=s.
        /// </summary>
        public Flowable z14695(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A tail of three or five elements fails here, so the outer m232 compound must have
            // exactly five arguments in all.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511, ((Flowable) exp.car)));
                exp = exp.cdr;
                // Each addBinding result is reassigned, so the returned frame carries all four new
                // bindings plus the two from m4696.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the first argument of the outer compound for functor m30 and passes its argument
        /// list to m4696. Otherwise it gives the empty stream.
        /// </summary>
        public Flowable z14697(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))) != null)
            {
                return this.m4696(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments and binds the first to m26 and the second to z127. Of
        /// these, only m26 is read later, by m4234 in m4700.
        /// </summary>
        public Flowable m4696(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation entry point used by the flatmap in m4698. arg is the frame produced by the
        /// inner match, and state is the array filled in there.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable rslt = null;
            
            int __paths = label;
            // Label 0 is the only one handled; any other label falls through and returns null.
            if (__paths == 0)
            {
                rslt = this.z14695(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
            }
            return rslt;
        }
    }
}
