/*
 * Matches s-expressions against functor shapes and builds replacement expressions from variables
 * held in an Environment. Each matcher takes an expression and a Frame and returns either a Frame
 * extended with a SegmentAtom binding or KStream.theEmptyStream, so every caller tests for success
 * by comparing against the empty stream. MatchRules and EvaluateBoolean try matchers in a fixed
 * order on the head of a looked-up variable. The first non-empty result wins, and its first frame
 * is adjoined to the environment before the answer is read back through lookupVariable.
 * BuildExpansion embeds the output of MatchRules in a larger structure assembled the same way.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    public partial class ClosureDispatchAtom: ClosureAtom
    {

        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression accepts exp for functor Symbols.z144169;
        /// the argument list after that functor (the cdr) is then bound, and any other shape yields
        /// the empty stream.
        /// </summary>
        public Flowable ExpandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144169))!= null))
            return ExpandFirstRest(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable ExpandFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
        { return BindFirst(exp, exp, cframe, env, globals); }

        /// <summary>
        /// Binds Symbols.m44250 to a SegmentAtom running from exp to Compound.nil, that is the
        /// whole argument list: for a form whose arguments are (a b), the binding covers (a b). The
        /// extended frame is returned directly as the result.
        /// </summary>
        public Flowable BindFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { return cframe = cframe.addBinding(new Binding(Symbols.m44250, new SegmentAtom(exp, Compound.nil))); }

        /// <summary>
        /// Same shape as ExpandFirst, but the functor checked is Symbols.z144175.
        /// </summary>
        public Flowable ExpandSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144175))!= null))
            return ExpandSecondRest(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable ExpandSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
        { return BindSecond(exp, exp, cframe, env, globals); }

        /// <summary>
        /// Binds Symbols.z143817 to a SegmentAtom covering the whole argument list and returns the
        /// extended frame.
        /// </summary>
        public Flowable BindSecond(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { return cframe = cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil))); }

        /// <summary>
        /// Same shape as ExpandFirst, but the functor checked is Symbols.z144145.
        /// </summary>
        public Flowable ExpandThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145))!= null))
            return ExpandThirdRest(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable ExpandThirdRest(Compound exp, Frame cframe, Environment env, Globals globals)
        { return BindThird(exp, exp, cframe, env, globals); }

        /// <summary>
        /// Binds Symbols.z143817 to the whole argument list, in the same way as BindSecond.
        /// </summary>
        public Flowable BindThird(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { return cframe = cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil))); }

        /// <summary>
        /// Builds its result by looking up variables and combining them with cross, using
        /// Compound.appendFunc or Compound.consFunc, each chain ending in Compound.nil. The result
        /// of MatchRules is computed here and enters the structure as one of the combined pieces,
        /// so any failure value MatchRules returns is embedded as well.
        /// </summary>
        public Flowable BuildExpansion(Environment env, Globals globals)
        { return env.lookupVariable(Symbols.m44060).apply(env.lookupVariable(Symbols.m44302).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144081).apply(MatchRules(env, globals).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44224).apply(env.lookupVariable(Symbols.m43556).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144225).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44226).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z144227).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44228).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144229).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m44382).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144383).cross(Compound.appendFunc, Compound.nil))), null, globals); }

        public Flowable MatchRules(Environment env, Globals globals)
        {
            // Only the first value of the Symbols.z144305 variable is matched; each alternative
            // below starts from an empty PairFrame.
            Sexp fexp = env.lookupVariable(Symbols.z144305).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Alternatives run in order and stop at the first whose result is not the empty
            // stream. Here the frames from m44328 are passed through internal function 28 with env
            // and globals.
            if (((result = m44328(fexp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new Object[]{env, globals})))!= KStream.theEmptyStream))
            {
            // Only the first frame of the result is used. Adjoining it makes the matched bindings
            // visible to the lookupVariable calls that build the answer.
            env = env.adjoin((Frame)((result).getHead()));
            return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144169).apply(((Sexp)(TranslationConstants.m44170)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144145).apply(env.lookupVariable(Symbols.m44142).cross(Compound.appendFunc, env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else
            {
            // Second alternative: frames from z144353 are passed through internal function 31.
            if (((result = z144353(fexp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new Object[]{env, globals})))!= KStream.theEmptyStream))
            {
            env = env.adjoin((Frame)((result).getHead()));
            return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144175).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else
            {
            // Third alternative: fexp must be a SegmentAtom whose final element is a
            // Symbols.z144169 form; internal function 34 then processes the frames.
            if (((result = MatchExpression(fexp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new Object[]{env, globals})))!= KStream.theEmptyStream))
            {
            env = env.adjoin((Frame)((result).getHead()));
            return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144169).apply(env.lookupVariable(Symbols.z144199).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else
            {
            // Fallback: PassFrame hands back the empty frame it is given. This branch therefore
            // succeeds unless that frame compares equal to the empty stream.
            if (((result = PassFrame(fexp, cframe, env, globals))!= KStream.theEmptyStream))
            {
            env = env.adjoin((Frame)((result).getHead()));
            return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144305).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44160).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else
            {
            // Reached only when every alternative, including the fallback, produced the empty
            // stream.
            return Globals.FALSE;
            }
            }
            }
            }
        }

        /// <summary>
        /// Matches anything without adding bindings; the frame is returned unchanged.
        /// </summary>
        public Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }

        public Flowable EvaluateBooleanAlt(Environment env, Globals globals)
        { return EvaluateBoolean(env, globals); }

        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return MatchSegmentAtom(exp, cframe, env, globals); }

        /// <summary>
        /// Returns Globals.TRUE only when the head of the Symbols.m44160 variable is a
        /// Symbols.z144169 form. Both other branches return Globals.FALSE.
        /// </summary>
        public Flowable EvaluateBoolean(Environment env, Globals globals)
        {
            Sexp fexp = env.lookupVariable(Symbols.m44160).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (((result = MatchFirstSubexpr(fexp, cframe, env, globals))!= KStream.theEmptyStream))
            {
            env = env.adjoin((Frame)((result).getHead()));
            return Globals.TRUE;
            } else
            {
            if (((result = PassBooleanFrame(fexp, cframe, env, globals))!= KStream.theEmptyStream))
            {
            env = env.adjoin((Frame)((result).getHead()));
            return Globals.FALSE;
            } else
            {
            return Globals.FALSE;
            }
            }
        }

        public Flowable PassBooleanFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }

        /// <summary>
        /// Same functor test as ExpandFirst, binding the arguments under Symbols.z144199 instead.
        /// </summary>
        public Flowable MatchFirstSubexpr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144169))!= null))
            return MatchSubexprRest(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable MatchSubexprRest(Compound exp, Frame cframe, Environment env, Globals globals)
        { return BindSubexprSegment(exp, exp, cframe, env, globals); }

        public Flowable BindSubexprSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { return cframe = cframe.addBinding(new Binding(Symbols.z144199, new SegmentAtom(exp, Compound.nil))); }

        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Anything that is not a SegmentAtom fails at once; a SegmentAtom is unwrapped to its
            // Compound list.
            if ((exp is SegmentAtom))
            return MatchSegmentValue(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        { return MatchSegmentSequence(exp, exp, cframe, env, globals); }

        /// <summary>
        /// Walks the segment position by position, so that everything before the current position
        /// forms a prefix. The match succeeds only when the remaining tail is exactly one
        /// Symbols.z144169 form.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame from before the prefix binding is kept for the deferred continuation.
            Frame saveFrame = cframe;
            Flowable result = null;
            SegmentAtom watched = new SegmentAtom(iseg, exp);
            // The binding is added only once. Calls to watched.setEnd in the loop change the same
            // SegmentAtom, so the prefix seen in cframe follows the loop position.
            cframe = cframe.addBinding(new Binding(Symbols.z144155, watched));
            // Trace for the segment (a b c): at (a b c) the prefix is empty, at (b c) it is (a),
            // and at (c) it is (a b). MatchSingleElement can only succeed at (c), because it needs
            // a one-element tail.
            for(; exp != Compound.nil; exp = (exp).cdr, watched.setEnd(exp))
            {
            if (((result = MatchSingleElement(exp, cframe, env, globals))!= KStream.theEmptyStream))
            return (result).interleave(new GenericPromise(this, 32, new Object[]{exp, iseg, saveFrame, env, globals}));
            }
            // After the loop exp is Compound.nil, so MatchSingleElement returns the empty stream
            // here.
            return MatchSingleElement(exp, cframe, env, globals);
        }

        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a list of exactly one element; both an empty list and a longer list
            // fail.
            if ((exp != Compound.nil && (exp).cdr == Compound.nil))
            return MatchSingleValue(((exp).car), cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable MatchSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single element must pass the Symbols.z144169 functor test. Its arguments are
            // then bound under Symbols.z144199.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144169))!= null))
            return MatchRestElements(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable MatchRestElements(Compound exp, Frame cframe, Environment env, Globals globals)
        { return BindRestSegment(exp, exp, cframe, env, globals); }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { return cframe = cframe.addBinding(new Binding(Symbols.z144199, new SegmentAtom(exp, Compound.nil))); }

        /// <summary>
        /// Delegates entirely to z144347 with the same environment and globals.
        /// </summary>
        public Flowable EvaluateTail(Environment env, Globals globals)
        { return z144347(env, globals); }
    }// ClosureDispatchAtom
}
