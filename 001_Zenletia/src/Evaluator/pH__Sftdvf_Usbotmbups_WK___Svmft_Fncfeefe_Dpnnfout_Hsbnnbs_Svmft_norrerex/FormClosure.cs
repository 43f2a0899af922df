/*
 * Evaluates a call form with one of four rule families, chosen by closureid: Project, Select,
 * Collect or Run. Each family walks the argument list with a segment search that binds Before to
 * the elements ahead of the current position. It accepts only the position whose single final
 * element passes the functor check, and binds that element's arguments to Rest. Each accepted
 * frame is adjoined to the closure's environment and handed to a finishing step. That step applies
 * the family's rule to Before, stores the outcome as Result, then passes the functor's call on
 * Rest through MUtils.theexecuting. Resuming the search and finishing each solution go through
 * call, keyed by the labels stored in GenericPromise and GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    /// <summary>
    /// Labels tie deferred work to code. Labels 0, 2, 4 and 6 resume the segment search of Project,
    /// Select, Collect and Run, and labels 1, 3, 5 and 7 finish one solution frame of the same
    /// family.
    /// </summary>
    public class FormClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the family that apply runs: 0 Project, 1 Select, 2 Collect, 3 Run. It is set
        /// only by the constructor.
        /// </summary>
        private int closureid=0;
        /// <summary>
        /// The globals argument is not stored; apply receives globals again, and deferred steps
        /// carry it in their state arrays.
        /// </summary>
        public FormClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the deferred work created in this class. The state layout depends on the label:
        /// even labels get {exp, iseg, saved frame, env, globals} from a segment loop, and odd
        /// labels get {globals} from apply, with the solution in arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result_2 = null;
            switch (label)
            {
                // Resumes the search one element past the position that produced the last
                // solution. It uses the saved frame, which lacks that call's Before binding, so a
                // fresh SegmentAtom is built.
                case 0:
                    result_2 = ProjectSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 1:
                    // The head of arg is the frame built by BindProjected. It is adjoined to the
                    // closure's own env, not to an env from state, and the adjoined environment
                    // passes through the static InternalFunction.addjoinresult before
                    // FinishProject reads it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result_2 = FinishProject(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    // Label 2 resumes the Select search one position further on, with the state
                    // layout used by label 0.
                    result_2 = SelectSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    // Label 3 finishes one Select solution frame, as label 1 does for Project.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result_2 = FinishSelect(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    // Label 4 resumes the Collect search one position further on.
                    result_2 = CollectSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    // Label 5 finishes one Collect solution frame against the closure's env.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result_2 = FinishCollect(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    // Label 6 resumes the Run search one position further on.
                    result_2 = RunSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 7:
                    // Label 7 finishes one Run solution frame through ApplyResult.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result_2 = ApplyResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result_2;
        }
        /// <summary>
        /// Runs the search chosen by closureid over args in the closure's env. exp acts as a mode
        /// flag: Symbols.True asks for every solution as a stream, and any other value finishes
        /// only the first frame and returns a single Result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result_8 = null;
            Flowable result_9 = null;
            switch (closureid )
            {
                case 0:
                    result_9 = Project(args, env, globals);
                    // An empty stream skips finishing and falls through to the no-match handling
                    // below the switch.
                    if (result_9 != KStream.theEmptyStream)
                    {
                        // In single-solution mode only the head frame is finished; any later
                        // solutions in result_9 are not used here.
                        if ((object)exp != (object)Symbols.True)
                        {
                            result_8 = FinishProject(env.adjoin((Frame)(object)result_9.getHead()), globals);
                        }
                        else
                        {
                            // In all-solutions mode flatmap sends each solution frame through call
                            // with label 1, so every frame is finished separately.
                            result_8 = result_9.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    result_9 = Select(args, env, globals);
                    if (result_9 != KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.True)
                        {
                            result_8 = FinishSelect(env.adjoin((Frame)(object)result_9.getHead()), globals);
                        }
                        else
                        {
                            result_8 = result_9.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    result_9 = Collect(args, env, globals);
                    if (result_9 != KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.True)
                        {
                            result_8 = FinishCollect(env.adjoin((Frame)(object)result_9.getHead()), globals);
                        }
                        else
                        {
                            result_8 = result_9.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 3:
                    result_9 = Run(args, env, globals);
                    if (result_9 != KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.True)
                        {
                            result_8 = ApplyResult(env.adjoin((Frame)(object)result_9.getHead()), globals);
                        }
                        else
                        {
                            result_8 = result_9.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Handles no match. In all-solutions mode the empty stream is returned, a SymbolAtom
            // exp is returned as the value itself, and any other exp raises UnknownErrorException,
            // whose message is "Out of the language" when exp is null.
            if (result_9 == KStream.theEmptyStream)
            {
                if ((object)exp == (object)Symbols.True)
                {
                    result_8 = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result_8 = exp;
                }
                else
                    throw new UnknownErrorException(exp == null ? (string)"Out of the language" : exp.ToString());
            }
            return result_8;
        }
        /// <summary>
        /// Runs after a frame is adjoined, so Before, Rest and the rule symbols resolve through
        /// env. First, ProjectRule is applied to Before's elements joined by appendFunc from nil,
        /// and the outcome is bound as Result. That definition is forced so the rule runs now,
        /// before Result is read in the next step.
        /// </summary>
        public Flowable FinishProject(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.ProjectRule).apply(env.lookupVariable(Symbols.Before).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            // Next, Functor is applied to Rest's elements joined into one list, and the answer is
            // combined by consFunc from nil. That list goes to the callable that
            // MUtils.theexecuting builds from (ResultBase) and the current Result, and all of its
            // solutions are forced.
            MUtils.theexecuting(new Compound((Sexp)Symbols.ResultBase, (Compound)Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Rest).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Result is looked up again after both steps instead of reusing the value bound in the
            // first step.
            return env.lookupVariable(Symbols.Result);
        }
        /// <summary>
        /// Starts from an empty frame; the whole argument list is both the first search position
        /// and the fixed segment origin iseg.
        /// </summary>
        public Flowable Project(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ProjectSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the first position from exp onward where ProjectSingle succeeds, and returns its
        /// solutions interleaved with a promise to continue from the next position. For example,
        /// with args (a b (f x y)) the check fails at the first two positions while Before grows to
        /// (a) and then (a b). At ((f x y)) it succeeds with Rest (x y), and the promise resumes at
        /// nil, which yields nothing.
        /// </summary>
        public Flowable ProjectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Saved so that a resumed search starts from the frame without this call's Before
            // binding.
            Frame save = cframe;
            Flowable flowable = null;
            // Before is this one mutable segment from iseg up to exp. The frame holds the same
            // object, so each setEnd below moves the end that the bound value shows.
            SegmentAtom segmentvar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Before, (Flowable)segmentvar));
            while (exp != Compound.nil)
            {
                // ProjectSingle succeeds only at the last element, so at most one position per
                // list can match.
                if ((flowable = ProjectSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise with label 0 leaves the search of later positions to call.
                    return flowable.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, save, env, globals }));
                }
                // Advances one element; setEnd then extends Before to cover the element just
                // skipped.
                exp = (Compound)exp.cdr;
                segmentvar.setEnd(exp);
            }
            // Reached once the list is exhausted; ProjectSingle on nil gives the empty stream,
            // which apply treats as no match.
            return ProjectSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a one-element tail, meaning the final position of the argument list; an
        /// empty or longer tail gives the empty stream.
        /// </summary>
        public Flowable ProjectSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
                if ((((Compound)exp.cdr) == Compound.nil))
                    return ProjectFunctor(exp.car, cframe, env, globals);
                else return KStream.theEmptyStream;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returning null rejects the element; otherwise the cdr of the
        /// returned compound is taken as the argument list.
        /// </summary>
        public Flowable ProjectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor)) != null)
                return ProjectArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The argument list serves both as the start of Rest and as iseg.
        /// </summary>
        public Flowable ProjectArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindProjected(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The frame returned by addBinding is itself the solution that apply and call read with
        /// getHead. Rest spans from the first argument to the end of the list, so (f x y) gives
        /// Rest (x y).
        /// </summary>
        public Flowable BindProjected(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Follows the FinishProject steps, except that SelectRule is applied to Before to form
        /// Result.
        /// </summary>
        public Flowable FinishSelect(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.SelectRule).apply(env.lookupVariable(Symbols.Before).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            MUtils.theexecuting(new Compound((Sexp)Symbols.ResultBase, (Compound)Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Rest).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        /// <summary>
        /// Starts the Select search from an empty frame, with the full argument list as iseg.
        /// </summary>
        public Flowable Select(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return SelectSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Follows the ProjectSegments walk, but with SelectSingle and resume label 2; Before again
        /// grows by one element per skipped position.
        /// </summary>
        public Flowable SelectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame save = cframe;
            Flowable flowable = null;
            SegmentAtom segmentvar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Before, (Flowable)segmentvar));
            while (exp != Compound.nil)
            {
                if ((flowable = SelectSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise with label 2 leaves the later Select positions to call.
                    return flowable.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, save, env, globals }));
                }
                exp = (Compound)exp.cdr;
                segmentvar.setEnd(exp);
            }
            return SelectSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Like ProjectSingle, only the final one-element tail is passed on to SelectFunctor.
        /// </summary>
        public Flowable SelectSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
                if ((((Compound)exp.cdr) == Compound.nil))
                    return SelectFunctor(exp.car, cframe, env, globals);
                else return KStream.theEmptyStream;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// A null from the functor check rejects the element, and the search moves on.
        /// </summary>
        public Flowable SelectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor)) != null)
                return SelectArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable SelectArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSelected(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the argument segment; the frame returned is the single solution.
        /// </summary>
        public Flowable BindSelected(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Follows the FinishProject steps, except that CollectRule builds Result from Before.
        /// </summary>
        public Flowable FinishCollect(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.CollectRule).apply(env.lookupVariable(Symbols.Before).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            MUtils.theexecuting(new Compound((Sexp)Symbols.ResultBase, (Compound)Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Rest).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        /// <summary>
        /// Starts the Collect search from an empty frame over the whole argument list.
        /// </summary>
        public Flowable Collect(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return CollectSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Follows the ProjectSegments walk, but with CollectSingle and resume label 4.
        /// </summary>
        public Flowable CollectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame save = cframe;
            Flowable flowable = null;
            SegmentAtom segmentvar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Before, (Flowable)segmentvar));
            while (exp != Compound.nil)
            {
                if ((flowable = CollectSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise with label 4 leaves the later Collect positions to call.
                    return flowable.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, save, env, globals }));
                }
                exp = (Compound)exp.cdr;
                segmentvar.setEnd(exp);
            }
            return CollectSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Only the final element of the list can reach CollectFunctor.
        /// </summary>
        public Flowable CollectSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
                if ((((Compound)exp.cdr) == Compound.nil))
                    return CollectFunctor(exp.car, cframe, env, globals);
                else return KStream.theEmptyStream;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The cdr of the checked form becomes the argument list bound to Rest.
        /// </summary>
        public Flowable CollectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor)) != null)
                return CollectArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable CollectArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindCollected(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame with Rest bound from the first argument to the end of the list.
        /// </summary>
        public Flowable BindCollected(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Follows the FinishProject steps, except that RunRule produces Result; apply uses this
        /// step for closureid 3.
        /// </summary>
        public Flowable ApplyResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.RunRule).apply(env.lookupVariable(Symbols.Before).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            MUtils.theexecuting(new Compound((Sexp)Symbols.ResultBase, (Compound)Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Rest).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        /// <summary>
        /// Starts the Run search from an empty frame over the whole argument list.
        /// </summary>
        public Flowable Run(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return RunSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Follows the ProjectSegments walk, but with RunSingle and resume label 6.
        /// </summary>
        public Flowable RunSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame save = cframe;
            Flowable flowable = null;
            SegmentAtom segmentvar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Before, (Flowable)segmentvar));
            while (exp != Compound.nil)
            {
                if ((flowable = RunSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise with label 6 leaves the later Run positions to call.
                    return flowable.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, save, env, globals }));
                }
                exp = (Compound)exp.cdr;
                segmentvar.setEnd(exp);
            }
            return RunSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Only a one-element tail, the last argument, is checked as a functor form.
        /// </summary>
        public Flowable RunSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
                if ((((Compound)exp.cdr) == Compound.nil))
                    return RunFunctor(exp.car, cframe, env, globals);
                else return KStream.theEmptyStream;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// A null from the functor check gives the empty stream, so no frame is produced at this
        /// position.
        /// </summary>
        public Flowable RunFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor)) != null)
                return RunArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable RunArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArguments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the argument segment and returns the frame as the single solution that
        /// ApplyResult adjoins.
        /// </summary>
        public Flowable BindArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
    }

}
