/*
 * Three closure classes for the Kablok evaluator match a call's arguments against a pattern and,
 * on a match, run a fixed chain of calls. Each class takes the same path: apply matches the
 * incoming args against the pattern keyed z118155, dispatch takes the head of that match, and
 * matchFunctor checks it against the functor m18176. bindArguments then binds exactly two
 * arguments to m18172 and z118173, and evaluateBody runs in the environment extended with that
 * frame. If the functor check fails, dispatch falls back to matchDefault and otherwise yields
 * Globals.FALSE. The classes differ only in the xxxxx constant that evaluateBody passes to its
 * final call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{

    /// <summary>
    /// Closure whose evaluateBody ends its call chain with the constant xxxxx.z122909.
    /// </summary>
    public class com_ms_win32_oleacc_EVENT_SYSTEM_MOVESIZEEND:ClosureAtom{
        public com_ms_win32_oleacc_EVENT_SYSTEM_MOVESIZEEND(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
        }
        /// <summary>
        /// Matches args against the pattern keyed z118155 in the closure's own environment, then
        /// hands the resulting environment to dispatch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null ;
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args, env);
            return dispatch(matchEnv,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // The z118155 binding holds a stream, and only its first element is examined, so any
            // later elements are never tried here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Bindings accumulate onto the empty PairFrame.nil, so each call starts from a frame
            // that holds nothing left over from earlier calls.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // A failed match is signalled by returning the shared KStream.theEmptyStream, so the
            // test is a reference comparison. On success the bound frame is the head of the
            // returned flowable, and it must be adjoined before evaluateBody, which looks up
            // m18172 through the environment.
            if ((result = matchFunctor(head,frame,env,globals))!=KStream.theEmptyStream) {
                frame = (Frame)result.getHead();
                env = env.adjoin(frame);
                return evaluateBody(env,globals);
            } else 
            if ((result = matchDefault(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                frame = (Frame)result.getHead();
                env = env.adjoin(frame);
                // In the fallback case the body is not evaluated, and the call yields the empty
                // compound instead.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame it is given without checking expr. dispatch passes PairFrame.nil, so
        /// the fallback branch's outcome depends only on how that frame compares with the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return cframe;

        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Calls m18160 with a one-element list holding the value of m22328: the value is
            // joined onto Compound.nil through the cons function. forceAllSolutions drives the
            // resulting stream to completion, so the call's effects happen now, before the next
            // step. The stream's values are dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // Next, m21538 is applied to a list holding the first bound argument, m18172, and is
            // also forced in full. This must follow the frame adjoin done in dispatch, or the
            // lookup of m18172 has nothing to find.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // The result comes from nested calls, innermost first. m18164 is called with no
            // arguments, its result is wrapped in a list and passed to z118163, and that result is
            // consed onto a list holding xxxxx.z122909. m18162 is then applied to that two-element
            // list, and its stream is returned unforced.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122909.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil)),null,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // wfeFunctorCheckExpression returns null when exp does not fit the functor m18176.
            // Otherwise the cdr of the returned compound, the arguments after the functor, goes on
            // to bindArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return bindArguments(((Compound)exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Requires exactly two arguments. For the arguments (a b), m18172 is bound to a and
            // z118173 to b, and the extended frame is returned as the success value. For one or
            // three arguments the empty stream is returned, so dispatch takes its fallback branch.
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
                // Advances to the second argument before binding it. The final advance leaves exp
                // at the end of the list and has no further effect.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Same matching and dispatch as the closure above. Its evaluateBody ends with the constant
    /// xxxxx.z122919.
    /// </summary>
    public class com_ms_win32_oleacc_EVENT_SYSTEM_MOVESIZESTART:ClosureAtom{
        public com_ms_win32_oleacc_EVENT_SYSTEM_MOVESIZESTART(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null ;
            // The same z118155 pattern as the other classes, so one argument shape serves all
            // three.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args, env);
            return dispatch(matchEnv,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // Success is again judged by reference to KStream.theEmptyStream, and on success the
            // frame from bindArguments is adjoined before the body runs.
            if ((result = matchFunctor(head,frame,env,globals))!=KStream.theEmptyStream) {
                frame = (Frame)result.getHead();
                env = env.adjoin(frame);
                return evaluateBody(env,globals);
            } else 
            if ((result = matchDefault(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                frame = (Frame)result.getHead();
                env = env.adjoin(frame);
                // Fallback result: the empty compound, and the body is not evaluated.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return cframe;

        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // The first two steps are forced so their effects happen before the returned call. The
            // second step reads m18172, so it depends on the frame adjoined in dispatch.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // Same nested call chain as before. m18164's result goes through z118163 and is paired
            // with xxxxx.z122919 as the argument list for m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122919.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil)),null,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // A null result from the functor check against m18176 becomes the empty stream, which
            // sends dispatch to matchDefault.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return bindArguments(((Compound)exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Only an argument list of exactly two elements produces a frame. Any other length
            // returns the empty stream.
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Third closure with the same pattern, functor check and two-argument binding. It passes
    /// xxxxx.z122929 in its final call.
    /// </summary>
    public class com_ms_win32_oleacc_EVENT_SYSTEM_SCROLLINGEND:ClosureAtom{
        public com_ms_win32_oleacc_EVENT_SYSTEM_SCROLLINGEND(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null ;
            // mmpat binds the matched args under z118155 in a new environment, and dispatch reads
            // that binding back.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args, env);
            return dispatch(matchEnv,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // Tries the functor match first, and the default only when it returns the empty
            // stream.
            if ((result = matchFunctor(head,frame,env,globals))!=KStream.theEmptyStream) {
                frame = (Frame)result.getHead();
                env = env.adjoin(frame);
                return evaluateBody(env,globals);
            } else 
            if ((result = matchDefault(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                frame = (Frame)result.getHead();
                env = env.adjoin(frame);
                // Yields the empty compound without running the body. Globals.FALSE is returned
                // only when matchDefault also yields the empty stream.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Always hands back its input frame, here PairFrame.nil from dispatch.
            return cframe;

        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Forced side step that calls m18160 with the value of m22328. Its results are
            // discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // Returns the unforced stream from applying m18162 to the z118163 result paired with
            // xxxxx.z122929, so any remaining work happens when the caller consumes it.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122929.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Compound.nil)),null,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // exp is reassigned to the checked compound, and its cdr drops the functor before
            // binding.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return bindArguments(((Compound)exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Example: an argument list of length 2 such as (x y) binds m18172 to x and z118173 to
            // y. Length 0 or 3 fails without binding anything.
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }

    }
}
