/*
 * Matches s-expression forms against a frame and returns a stream of frames.
 * KStream.theEmptyStream means no match, and returning the incoming frame means a match that adds
 * no bindings. Most matchers check a compound's functor against one symbol through
 * WfeHelper.wfeFunctorCheckExpression and then require its argument list to be exactly
 * Compound.nil. List-walking methods match the first element and flatmap the remaining elements
 * through a GenericInternalFunction. The Interleave methods merge one matcher's stream with a
 * deferred GenericPromise. EvaluateAssertion and EvaluateQuery read variables from the
 * environment, try the matchers starting from PairFrame.nil, and turn the outcome into
 * Globals.TRUE or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class RuleAtom : ClosureAtom
    {
        /// <summary>
        /// Returns Globals.TRUE only when CheckType accepts the expression read from
        /// SymbolNames.ExpressionType; both other branches return Globals.FALSE.
        /// </summary>
        public Flowable EvaluateAssertion(Environment env, Globals globals)
        {
            // getHead takes the first element of the looked-up value, so only that element is
            // type-checked.
            Sexp syntax = env.lookupVariable(SymbolNames.ExpressionType).getHead();
            Flowable retVal_1204 = null;
            Frame frame_1205 = PairFrame.nil;
            // Matching starts from the empty PairFrame.nil; any result other than the shared empty
            // stream is a success, and its head is the frame adjoined to env.
            if ((retVal_1204 = CheckType(syntax, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) retVal_1204.getHead());
                return Globals.TRUE;
            }
            else if ((retVal_1204 = SecondAlternative(syntax, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) retVal_1204.getHead());
                return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Fallback that accepts by returning the incoming frame; expr, env and globals are not
        /// consulted.
        /// </summary>
        public Flowable SecondAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Succeeds with the incoming frame unchanged when AMHelper.isType reports expr as
        /// SymbolNames.VjPrimitiveType, and fails with the empty stream otherwise; no bindings are
        /// added.
        /// </summary>
        public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolNames.VjPrimitiveType, expr, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Builds a subject expression from the environment and returns Globals.TRUE when
        /// InterleaveFirst yields at least one frame for it, Globals.FALSE otherwise.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            // The two cross calls with Compound.consFunc combine the ExpressionType value and the
            // AType value into a list ending in Compound.nil; the Epair value is applied to that
            // list, and the head of the result is the expression matched below.
            Sexp trans = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.ExpressionType).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.AType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).getHead();
            Flowable retVal_1242 = null;
            Frame frame_1243 = PairFrame.nil;
            // frame_1243 is PairFrame.nil, so both alternatives start from the empty frame.
            if ((retVal_1242 = InterleaveFirst(trans, frame_1243, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) retVal_1242.getHead());
                return Globals.TRUE;
            }
            else if ((retVal_1242 = FrameAlternative(trans, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) retVal_1242.getHead());
                return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Fallback with the same shape as SecondAlternative: it returns the incoming frame
        /// whatever the expression.
        /// </summary>
        public Flowable FrameAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Merges the frames from EvaluateQueryForm with a second stream held in a GenericPromise,
        /// which stores this object, method number 45 and the same expression, frame, environment
        /// and globals instead of computing that stream here.
        /// </summary>
        public Flowable InterleaveFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // frame_1233 captures the incoming frame, so the promise starts from the same frame as
            // the first matcher.
            Frame frame_1233 = cframe;
            Flowable retVal_1234 = null;
            retVal_1234 = EvaluateQueryForm(exp, cframe, env, globals); RuleAtom __66args = this; int __66method = 45; object[] __66args_1 = new object[]{exp, frame_1233, env, globals};return retVal_1234.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__66args, __66method, __66args_1));
        }
        /// <summary>
        /// Pass-through to EvaluateFormBody with identical arguments.
        /// </summary>
        public Flowable EvaluateFormEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateFormBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a compound whose functor is SymbolNames.Epair and matches its argument list
        /// as a sequence; a null from wfeFunctorCheckExpression means the functor differs and
        /// yields no frames.
        /// </summary>
        public Flowable EvaluateFormBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
                return EvaluateSequence(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first element with EvaluateAndForm, then flatmaps each resulting frame
        /// through GenericInternalFunction number 44, which receives the rest of the list with env
        /// and globals. An empty list yields the empty stream, so a sequence needs at least one
        /// element to produce any frame.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateAndForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[]{exp.cdr, env, globals}));
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a list of exactly one element: (x) goes to InterleaveSingle, while ()
        /// or (x y) yield the empty stream.
        /// </summary>
        public Flowable EvaluateUnaryForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return InterleaveSingle(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as InterleaveFirst, merging EvaluateOrForm's frames with a promise for method
        /// number 43 on the same arguments.
        /// </summary>
        public Flowable InterleaveSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame_1221 = cframe;
            Flowable retVal_1222 = null;
            retVal_1222 = EvaluateOrForm(exp, cframe, env, globals); RuleAtom __67args = this; int __67method = 43; object[] __67args_1 = new object[]{exp, frame_1221, env, globals};return retVal_1222.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__67args, __67method, __67args_1));
        }
        /// <summary>
        /// This method and the three after it forward unchanged to one functor matcher each; the
        /// target's functor symbol, not the wrapper's name, decides what matches.
        /// </summary>
        public Flowable EvaluateNegatedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateNullaryForm(exp, cframe, env, globals);
        }
        public Flowable EvaluateMatchForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateConditionForm(exp, cframe, env, globals);
        }
        public Flowable EvaluateRuleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAlwaysForm(exp, cframe, env, globals);
        }
        public Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateNotForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Pattern shared by each functor matcher: the functor must be SymbolNames.DollarFloat,
        /// then the paired Expect method demands no arguments, so a compound with this functor and
        /// no arguments returns cframe, while one with any argument returns the empty stream.
        /// </summary>
        public Flowable EvaluateNullaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloat)) != null)
                return ExpectEmptyArguments(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The test is by reference against the shared Compound.nil; success returns the incoming
        /// frame itself, adding no bindings.
        /// </summary>
        public Flowable ExpectEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same check with SymbolNames.DollarInteger, the same functor EvaluateLeadForm tests.
        /// </summary>
        public Flowable EvaluateConditionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null)
                return ExpectEmptyConditionArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyConditionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same check with SymbolNames.DollarChar, the same functor EvaluateRestForm tests.
        /// </summary>
        public Flowable EvaluateAlwaysForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarChar)) != null)
                return ExpectEmptyAlwaysArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyAlwaysArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same check with SymbolNames.DollarShort, the same functor EvaluateLastForm tests.
        /// </summary>
        public Flowable EvaluateNotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort)) != null)
                return ExpectEmptyNotArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyNotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same check with SymbolNames.DollarByte; InterleaveSingle uses it for its first stream.
        /// </summary>
        public Flowable EvaluateOrForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarByte)) != null)
                return ExpectEmptyOrArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyOrArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same check with SymbolNames.DollarDouble; it matches the first element of each non-empty
        /// list EvaluateSequence receives.
        /// </summary>
        public Flowable EvaluateAndForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDouble)) != null)
                return ExpectEmptyAndArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyAndArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Like EvaluateFormBody, accepts only an Epair compound, but matches its argument list
        /// with EvaluateBodyForm.
        /// </summary>
        public Flowable EvaluateQueryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
                return EvaluateBodyForm(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first element with RunSecondForm and flatmaps each resulting frame through
        /// GenericInternalFunction number 39 with the remaining elements; an empty list yields no
        /// frames.
        /// </summary>
        public Flowable EvaluateBodyForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return RunSecondForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[]{exp.cdr, env, globals}));
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one element, as EvaluateUnaryForm does, but hands it to
        /// InterleaveSingleForm.
        /// </summary>
        public Flowable EvaluateSingleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return InterleaveSingleForm(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Merges RunSingleArgForm's frames with a promise for method number 38 on the same
        /// expression, captured frame, environment and globals.
        /// </summary>
        public Flowable InterleaveSingleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame_1238 = cframe;
            Flowable retVal_1239 = null;
            retVal_1239 = RunSingleArgForm(exp, cframe, env, globals); RuleAtom __69args = this; int __69method = 38; object[] __69args_1 = new object[]{exp, frame_1238, env, globals};return retVal_1239.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__69args, __69method, __69args_1));
        }
        /// <summary>
        /// This method and the next two are pass-throughs to the DollarInteger, DollarChar and
        /// DollarShort matchers that follow.
        /// </summary>
        public Flowable EvaluateFormStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateLeadForm(exp, cframe, env, globals);
        }
        public Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateRestForm(exp, cframe, env, globals);
        }
        public Flowable EvaluateTailEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateLastForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts a DollarInteger compound only when its argument list is empty.
        /// </summary>
        public Flowable EvaluateLeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null)
                return ExpectEmptyLeadArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyLeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a DollarChar compound only when its argument list is empty.
        /// </summary>
        public Flowable EvaluateRestForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarChar)) != null)
                return ExpectEmptyRestArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ExpectEmptyRestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a DollarShort compound only when its argument list is empty.
        /// </summary>
        public Flowable EvaluateLastForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort)) != null)
                return ExpectEmptyLastArgs(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Compound.nil yields cframe, and any remaining argument yields the empty stream.
        /// </summary>
        public Flowable ExpectEmptyLastArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
    }
}
