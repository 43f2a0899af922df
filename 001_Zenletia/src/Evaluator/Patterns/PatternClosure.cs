/*
 * Matches an s-expression against one fixed nested pattern, with one method for each position in
 * that pattern. Each method takes the part of the expression still to match and the frame of
 * bindings so far. It returns that frame when the match succeeds, the shared
 * KStream.theEmptyStream when it fails, or a flatmapped stream when a sub-match can yield several
 * frames. Functor positions test the head symbol through WfeHelper.wfeFunctorCheckExpression and
 * go on with the cdr. Variable and segment positions add Bindings to the frame. Later steps are
 * deferred as GenericInternalFunction or GenericPromise objects that hold this closure, a numeric
 * tag and the remaining list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Matches the list's first element against the SuperSymbol form; each frame that yields is
        /// handed to the continuation tagged 6 together with the rest of the list.
        /// </summary>
        public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list fails here, because this position needs at least one element.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateHeadExpr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable MatchLoneKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a one-element list whose element is equalp to
            // AnalysisConstants.GetPropertiesMethodName; a longer list or a different symbol gives
            // no frame.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.GetPropertiesMethodName))
            {
                // A successful terminal match returns the frame itself, acting as a one-frame
                // result.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateHeadExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the functor check is cast to Compound, so any argument list
            // after the SuperSymbol head is then checked by ExpectEndOfList.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SuperSymbol)) != null)
                return ExpectEndOfList(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable ExpectEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty remainder matches, so the SuperSymbol form must have no arguments.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Entry point for a ParamListSymbol form, whose argument list goes to the segment
            // search.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListSymbol)) != null)
                return ProcessSequenceTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable ProcessSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The start of the list also serves as the segment's start, so the first segment tried
            // is empty.
            return ProcessSegmentInterleave(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries every split of the list into a leading segment and a remainder whose first element
        /// matches the ParamSymbol form, shortest segment first, and yields frames lazily.
        /// </summary>
        public Flowable ProcessSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame without the segment binding so the deferred search for later splits
            // begins from the bindings that existed on entry.
            Frame pframe = cframe;
            Flowable result = null;

            // Bound to ParamSlotOne as the range from iseg up to exp, which starts empty.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // Binding is done once before the loop; later splits only move the end of the same
            // SegmentAtom object.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSlotOne, segment));

            // Example with (x y): the segment is first empty and (x y) is tried; then it covers x
            // and (y) is tried; then it covers x y and exp becomes nil.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // On the first split that yields frames, those frames are interleaved with a
                // promise tagged 5 that holds this exp, iseg and pframe for any further splits.
                if ((result = EvaluateBodyChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new GenericPromise(this, 5, exp, iseg, pframe, env, globals));
                exp = exp.cdr;
                // Moves the end of the bound segment so it covers one more element before the next
                // try.
                segment.setEnd(exp);
            }

            // Reached with exp equal to nil, where EvaluateBodyChain returns the empty stream, so
            // a list with no matching element yields nothing.
            return EvaluateBodyChain(exp, cframe, env, globals);
        }

        public Flowable EvaluateBodyChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first element must be a ParamSymbol form; frames from it continue with the tag-4
            // continuation on the rest of the list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateSpecialHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable BindSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole given list as a segment that runs to nil.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds ParamSlotTwo to everything remaining, so this match cannot fail and accepts an
            // empty remainder too.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSlotTwo, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public Flowable EvaluateSpecialHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks for a ParamSymbol head and passes its arguments on to EvaluateArgChain.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamSymbol)) != null)
                return EvaluateArgChain(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateArgChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first argument must be an IdDeclSymbol form; frames it yields go to the
                // tag-3 continuation with the remaining arguments.
                return EvaluateFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable BindFirstKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // At least one element is needed, because the first one is captured as the name.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binds ParamNameSymbol to the first element as it stands, with no check on its
                // shape.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // Whatever follows the name, even nothing, is bound as the optional part.
            return BindRemainingArgs(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainingArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to nil, so it holds all elements after the name.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamDimensionOptSymbol, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs an IdDeclSymbol head; its argument list is then checked by MatchSingleSymbol.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchSingleSymbol(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable MatchSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the argument list is exactly one element equalp to
            // AnalysisConstants.IPropertiesName.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.IPropertiesName))
            {
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateTwoArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs a VoidSymbol head; ExpectEndOfArgs then requires that it has no arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VoidSymbol)) != null)
                return ExpectEndOfArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable ExpectEndOfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument after the VoidSymbol head makes the match fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs a ModifiersSymbol head with exactly one argument, which EvaluateSingleArgument
            // checks.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ModifiersSymbol)) != null)
                return EvaluateSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Lists with zero arguments or with more than one both fail.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateHeadOfSingle(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateHeadOfSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single modifier must be a PublicDeclSymbol form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PublicDeclSymbol)) != null)
                return ExpectEndOfSingle(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable ExpectEndOfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The PublicDeclSymbol form itself must have no arguments.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the ClassDeclSymbol form, whose arguments are taken in order by
        /// EvaluateTernaryChain.
        /// </summary>
        public Flowable EvaluateThreeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ClassDeclSymbol)) != null)
                return EvaluateTernaryChain(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateTernaryChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binds the first argument to ClassInfoModsSymbol without further checks.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassInfoModsSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // A missing second argument fails the whole form, even though the modifiers were
            // already bound in this local frame.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binds the second argument to ClassInfoNameSymbol.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassInfoNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // The third argument must be an ExtendsSymbol form; frames it yields go to the tag-2
            // continuation with the arguments after it.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateLeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateRestChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The next element must be an ImplementsSymbol form; frames from it continue with the
            // tag-1 continuation on the rest of the list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateLeadSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable MatchUnaryExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a one-element list, whose element must then be a BlockSymbol form.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateUnaryArg(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateUnaryArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks for a BlockSymbol head, whose arguments are all bound by EvaluateUnaryTail.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.BlockSymbol)) != null)
                return EvaluateUnaryTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateUnaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole argument list of the block as one segment.
            return BindUnarySegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindUnarySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds every statement of the block to ClassInfoStatementsSymbol, so an empty block
            // matches too.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassInfoStatementsSymbol, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public Flowable EvaluateLeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs an ImplementsSymbol head; ExpectEmptyUnary then accepts it only without
            // arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ImplementsSymbol)) != null)
                return ExpectEmptyUnary(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable ExpectEmptyUnary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument after the ImplementsSymbol head makes the match fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateLeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs an ExtendsSymbol head; EvaluateUnaryList then requires exactly one argument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ExtendsSymbol)) != null)
                return EvaluateUnaryList(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateUnaryList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Zero arguments or more than one fail before the argument is inspected.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateUnaryHead(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable EvaluateUnaryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument must be a DotSymbol form, whose own arguments are matched by
            // MatchRestSequence2.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchRestSequence2(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
