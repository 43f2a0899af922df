/*
 * Implements a closure whose apply picks one of four matcher-and-body pairs by the id given to the
 * constructor. Ids 3 and 1 match a single segment argument against a list of goal forms, and ids 2
 * and 0 bind a single argument and force solutions. Each Run/Bind step returns either a Frame of
 * bindings or KStream.theEmptyStream, and flatmap passes each frame to the next step through
 * numbered continuations that call dispatches on. The search over split points of a goal list is
 * lazy: the first split that succeeds is interleaved with a GenericPromise that resumes the search
 * one position later. After a match, apply evaluates a body in the environment adjoined with the
 * match frame, and ifmethod supplies the branch bodies of the conditional inside RunMainQuery.
 */
using global::Zenletia.Kablok.Runtime.evaluator;
using global::Zenletia.Kablok.Runtime.evaluator.environments;
using global::Zenletia.Kablok.Runtime.evaluator.streams;
using global::Zenletia.Kablok.Runtime.exceptions;
using global::Zenletia.Kablok.Runtime.matcher;
using global::Zenletia.Kablok.Runtime.parser;
using global::Zenletia.Kablok.Runtime.parser.sexpressions;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using global::Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
    public class GoalClosure : ClosureAtom
    {
        /// <summary>
        /// Evaluates a conditional branch by label for the ifinternalfunction steps in
        /// RunMainQuery. Labels 3975 and 3976 return the TRUE and FALSE constants, 3977 applies
        /// Segment to an empty list, and 3978 applies PrintWarning to a list of LogmFinalVarCopied,
        /// the bound Name and a value computed from CurrentClass. An unknown label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
            case 3977:
                result = env.lookupVariable(SymbolConstants.Segment).apply((Compound)Compound.nil, null, globals);
                break;
            case 3978:
                result = env.lookupVariable(SymbolConstants.PrintWarning).apply(env.lookupVariable(SymbolConstants.LogmFinalVarCopied).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.Name).cross((InternalFunction)Compound.consFunc, MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClass)).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals);
                break;
            case 3975:
                result = Globals.TRUE;
                break;
            case 3976:
                result = Globals.FALSE;
                break;
            }
            return result;
        }
        /// <summary>
        /// Entry matcher for closure id 3. args must hold exactly one element, which is passed on
        /// with an empty frame; any other length yields the empty stream, which apply treats as a
        /// failed match.
        /// </summary>
        public Flowable RunSingleGoal(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return RunSegmentTerm(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a SegmentAtom matches; its elements are then matched as a list.
        /// </summary>
        public Flowable RunSegmentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return RunSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first element must be a goal form; for each frame it yields, continuation 6 binds
        /// the remaining elements as S2. An empty segment fails.
        /// </summary>
        public Flowable RunSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return RunFunctorGoal(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,6,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached through continuation 6 with the frame from the goal-form match as cframe; exp is
        /// the list after that form.
        /// </summary>
        public Flowable RunWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 to a segment running from exp to the end of the list. Returning the
            // extended frame itself gives the single solution that apply reads with getHead.
            return cframe = cframe.addBinding(new Binding(SymbolConstants.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable RunFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the check against
            // VariableOperator; otherwise the cdr of the returned compound is searched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.VariableOperator)) != null)
                return RunFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return RunSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches split points of the list. Byval is bound to the prefix from iseg up to exp, and
        /// the suffix at exp must match RunGoalList. Example with (a b c), where b is a VarOperator
        /// form with one argument: at exp = (a b c) the match fails because two elements follow a;
        /// exp advances to (b c), Byval covers (a), and Name and TypeKeyword bind to b's argument
        /// and to c.
        /// </summary>
        public Flowable RunSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Frame without the Byval binding, given to the promise so a resumed search creates
            // its own segment instead of sharing the one mutated below.
            Frame nullcframe = cframe;
            Flowable cresult = null;
            // This segment is already placed in cframe, so setEnd below widens the bound prefix in
            // place and each attempt sees the current prefix.
            SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolConstants.Byval, iseg2));
            while (exp != Compound.nil)
            {
                if ((cresult = RunGoalList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return cresult.interleave(new GenericPromise(this,5,exp,iseg,nullcframe,env,globals));
                exp = exp.cdr;
                iseg2.setEnd(exp);
            }
            // Final attempt with exp at nil. RunGoalList returns the empty stream for nil, so
            // reaching this line means no split matched.
            return RunGoalList(exp, cframe, env, globals);
        }
        public Flowable RunGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The head must be a VarOperator form; continuation 4 then requires exactly one
            // element after it.
            if (exp != Compound.nil)
                return RunFunctorHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,4,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when exactly one element remains, and binds that element as TypeKeyword.
        /// </summary>
        public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.TypeKeyword, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.VarOperator)) != null)
                return BindHeadGoal(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindHeadGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The VarOperator form must have exactly one argument, which is bound as Name; any
            // other count fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.Name, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for closure id 3. Applies Segment to a list made of IdOperator applied to (Name),
        /// followed by the elements that ToCallParam produces for S2.
        /// </summary>
        public Flowable RunAppendQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(env.lookupVariable(SymbolConstants.Name).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.ToCallParam).apply(env.lookupVariable(SymbolConstants.S2).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.appendFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matcher for closure id 2. A single argument is bound as S in a fresh frame; any other
        /// count fails.
        /// </summary>
        public Flowable BindFirstVariable(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.S, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ForceAndReturnFirst(Environment env, Globals globals)
        {
            // Forces all solutions of the value bound to AtOperator before S is read and returned.
            env.lookupVariable(SymbolConstants.AtOperator).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.S);
        }
        /// <summary>
        /// Entry matcher for closure id 1. It follows the same steps as RunSingleGoal, but through
        /// the label 2, 1 and 0 chain, so its frames feed RunMainQuery.
        /// </summary>
        public Flowable RunSingleVariableGoal(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return RunSingleSegment(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunSingleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return RunSegmentSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Continuation 2 binds the elements after the first goal form as S2 through
            // RunSegmentWrap.
            if (exp != Compound.nil)
                return RunFunctorTail(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,2,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunSegmentWrap(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAtomTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentAtomTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolConstants.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable RunFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.VariableOperator)) != null)
                return RunTailGoals(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunTailGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return RunGoalSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same lazy split search as RunSegmentGoals, resuming through promise label 1 and
        /// testing each suffix with RunGoalChain.
        /// </summary>
        public Flowable RunGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame nullcframe = cframe;
            Flowable cresult = null;
            SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolConstants.Byval, iseg2));
            while (exp != Compound.nil)
            {
                if ((cresult = RunGoalChain(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return cresult.interleave(new GenericPromise(this,1,exp,iseg,nullcframe,env,globals));
                exp = exp.cdr;
                iseg2.setEnd(exp);
            }
            return RunGoalChain(exp, cframe, env, globals);
        }
        public Flowable RunGoalChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return RunFunctorCall(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,0,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.TypeKeyword, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable RunFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.VarOperator)) != null)
                return BindTailVariable(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindTailVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.Name, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for closure id 1. EqualPredicate compares the bound Name with
        /// EnclosingInstanceName. The first ifinternalfunction turns that result into TRUE or FALSE
        /// through labels 3975 and 3976, and the second picks label 3977, an empty Segment, or
        /// 3978, a PrintWarning form. That result comes first, followed by a FieldsDecl form built
        /// from PrivateOperator, TypeKeyword and FieldDeclOperator applied to (Name), then the
        /// ToFieldDecl results for S2. The whole list is passed to Segment.
        /// </summary>
        public Flowable RunMainQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.Name).cross((InternalFunction)Compound.consFunc, AppletStrings.EnclosingInstanceName.cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(3976, 3975, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3978, 3977, this, env, globals)).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.PrivateOperator).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.TypeKeyword).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(env.lookupVariable(SymbolConstants.Name).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.ToFieldDecl).apply(env.lookupVariable(SymbolConstants.S2).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.appendFunc, Compound.nil))), null, globals);
        }
        public Flowable BindFirstGoal(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.S, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Does the same as ForceAndReturnFirst and is used by closure id 0.
        /// </summary>
        public Flowable ForceFirstSolution(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolConstants.AtOperator).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.S);
        }
        /// <summary>
        /// Resumes a numbered continuation. For labels 0, 2, 4 and 6, arg is the frame from the
        /// previous step and state holds the remaining list, env and globals. Labels 1 and 5 are
        /// promises whose state holds exp, iseg, the frame, env and globals, and they resume the
        /// split search at exp.cdr. Labels 3 and 7 extend the closure's env with the head of the
        /// match frame arg, then run the matching body with globals taken from state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
            case 0:
                result = BindGoalTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                result = RunGoalSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                result = RunSegmentWrap((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                result = RunMainQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 4:
                result = BindSingleGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                result = RunSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 6:
                result = RunWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                result = RunAppendQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which matcher and body apply runs: 0 and 2 bind and force, 1 and 3 run segment
        /// searches. An id outside 0 to 3 leaves apply's result null.
        /// </summary>
        private int closureid = 0;
        public GoalClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid, and a non-empty stream means the args matched. exp also
        /// acts as a mode marker: when it is CallXOperator, every match frame is mapped through the
        /// body by continuation 7 or 3 and the results are streamed; otherwise only the first frame
        /// is used and the body runs directly.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable wfeCallresult = null;
            switch (closureid)
            {
            case 3:
                wfeCallresult = RunSingleGoal(args, env, globals);
                if (wfeCallresult != KStream.theEmptyStream)
                    if (exp != SymbolConstants.CallXOperator)
                        result = RunAppendQuery(env.adjoin((Frame)(wfeCallresult.getHead())), globals);
                    else
                        result = wfeCallresult.flatmap((InternalFunction)new GenericInternalFunction(this,7,globals));
                break;
            case 2:
                // Ids 2 and 0 do not look at exp once the single argument binds.
                wfeCallresult = BindFirstVariable(args, env, globals);
                if (wfeCallresult != KStream.theEmptyStream)
                    result = ForceAndReturnFirst(env.adjoin((Frame)(wfeCallresult.getHead())), globals);
                break;
            case 1:
                wfeCallresult = RunSingleVariableGoal(args, env, globals);
                if (wfeCallresult != KStream.theEmptyStream)
                    if (exp != SymbolConstants.CallXOperator)
                        result = RunMainQuery(env.adjoin((Frame)(wfeCallresult.getHead())), globals);
                    else
                        result = wfeCallresult.flatmap((InternalFunction)new GenericInternalFunction(this,3,globals));
                break;
            case 0:
                wfeCallresult = BindFirstGoal(args, env, globals);
                if (wfeCallresult != KStream.theEmptyStream)
                    result = ForceFirstSolution(env.adjoin((Frame)(wfeCallresult.getHead())), globals);
                break;
            }
            // Handles a failed match. Under CallXOperator the call yields no results, a plain
            // symbol is returned unchanged, and anything else throws with exp's text or, when exp
            // is null, the fixed message.
            if (wfeCallresult == KStream.theEmptyStream)
                if (exp == SymbolConstants.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException((exp == null) ? "Out of the language":exp.ToString());
            return result;
        }
    }
}
