/*
 * Builds a method form for a property and applies it to the current class through the function
 * that MUtils.theexecuting returns for a SetClassExtraDeclarationsSymbol compound and the
 * CurrentClassSymbol value. RunQuery matches the head of the PropertyGetSymbol binding: if
 * MatchSequenceFunctor succeeds it emits the form directly, if PassThroughFrame succeeds it passes
 * control to RunRule, and otherwise it returns Globals.FALSE. RunRule does the same with the head
 * of the PropertySetSymbol binding, first through MatchFunctor and EvaluateSequence, then through
 * ReturnFrame. Each successful match adjoins its first frame to env before the form is built, so
 * every later variable lookup reads the extended environment. The form's body assigns a
 * NewArraySymbol form to a field identifier taken either from FieldName or, on RunRule's fallback
 * path, from FieldPrefixM joined with the property name.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Tries two matchers in a fixed order on the same expression, so MatchSequenceFunctor
        /// takes priority over PassThroughFrame. The first result that is not
        /// KStream.theEmptyStream decides the outcome, and only the head of that stream is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of the PropertyGetSymbol binding is matched, and the lookup
            // result is dereferenced without any check.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr__76 = env.lookupVariable(SymbolAtoms.PropertyGetSymbol).getHead();
            // Holds each matcher's result in turn, because it is assigned inside the if and
            // else-if conditions.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _expr = null;
            // Starting frame for MatchSequenceFunctor; the else-if branch passes PairFrame.nil
            // directly, so both matchers start from the same frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Failure is detected by comparing the result with KStream.theEmptyStream, so a
            // matcher has to return that value to hand over to the next branch.
            if ((_expr = MatchSequenceFunctor(_expr__76, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The for header only rebinds env to the environment extended with the first match
                // frame. The body returns on its first pass, so the loop never iterates.
                for (env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_expr.getHead()); ; )
                {
                    // Applies theexecuting's function to a one-element list holding the
                    // MethodMarkerSymbol form, whose seven arguments come in this order. They are:
                    // StringAppendSymbol over ResetName and CurrentPropertyName, VoidMarkerSymbol,
                    // empty ArgsSymbol, a SeqSymbol body, PublicMarkerSymbol, VirtualSymbol, and
                    // EmbeddedCommentsMarkerSymbol over an empty SegmentSymbol form. The body
                    // holds one AssignPercentSymbol from the IdMarkerSymbol form of FieldName to
                    // NewArraySymbol over PropertyType, IntegerZero and an empty BracesSymbol
                    // form. Each cross chain with consFunc that ends in Compound.nil is the
                    // argument list for the apply to its left.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply((AnalysisConstants.ResetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.FieldNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.NewArraySymbol).apply(env.lookupVariable(SymbolAtoms.PropertyTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (AnalysisConstants.IntegerZero).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.BracesSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
            }

            else if ((_expr = PassThroughFrame(_expr__76, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Runs RunRule under the environment extended with PassThroughFrame's first frame
                // and returns its result unchanged, including FALSE.
                return RunRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_expr.getHead()), globals);
            }

            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Has the same shape as RunQuery but works on PropertySetSymbol. A SetPropertySymbol
        /// functor match assigns to FieldName, while the ReturnFrame fallback assigns to
        /// FieldPrefixM joined with the property name. FALSE is returned only if both branches
        /// yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of the PropertySetSymbol binding is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr__127 = env.lookupVariable(SymbolAtoms.PropertySetSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _expr = null;
            // Starting frame for MatchFunctor; ReturnFrame is also given PairFrame.nil, so on the
            // fallback path the adjoined frame comes from ReturnFrame's return value for that
            // frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // MatchFunctor yields the empty stream when wfeFunctorCheckExpression returns null for
            // SetPropertySymbol, or when the matched compound has no arguments, and either case
            // sends control to the ReturnFrame branch.
            if ((_expr = MatchFunctor(_expr__127, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // As in RunQuery, the loop only scopes the rebinding of env and returns on its
                // first pass.
                for (env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_expr.getHead()); ; )
                {
                    // Builds the same form as RunQuery's first branch, with FieldName and the
                    // other variables now read from the environment extended with MatchFunctor's
                    // first frame.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply((AnalysisConstants.ResetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.FieldNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.NewArraySymbol).apply(env.lookupVariable(SymbolAtoms.PropertyTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (AnalysisConstants.IntegerZero).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.BracesSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
            }

            else if ((_expr = ReturnFrame(_expr__127, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // ReturnFrame ignores the PropertySetSymbol expression, so this path adds no
                // bindings drawn from that expression before the lookups below.
                for (env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_expr.getHead()); ; )
                {
                    // Differs from the form above only in the field identifier, where
                    // StringAppendSymbol joins FieldPrefixM with CurrentPropertyName. For a
                    // property name P the IdMarkerSymbol argument is FieldPrefixM followed by P,
                    // and FieldName is not looked up on this path.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply((AnalysisConstants.ResetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(((AnalysisConstants.FieldPrefixM)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.NewArraySymbol).apply(env.lookupVariable(SymbolAtoms.PropertyTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (AnalysisConstants.IntegerZero).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.BracesSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
            }

            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Ignores expr, env and globals and returns the frame it was given as its stream result.
        /// Whether RunRule's fallback succeeds therefore depends only on how that frame compares
        /// with KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Checks exp against the SetPropertySymbol functor and, on success, matches its argument
        /// list; a null result from the check gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper's non-null result overwrites exp and is cast to Compound, so it has to be
            // a compound whose cdr is the argument list to match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SetPropertySymbol)) != null)
                return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with MatchFunctorArguments, then flatmaps a
        /// GenericInternalFunction continuation, built on this instance, over the frames produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list yields the empty stream rather than a frame, so a functor
            // with no arguments never matches.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Only the first element is matched here; the remaining elements travel to the
                // continuation in the array below.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstresult = MatchFunctorArguments(exp.car, cframe, env, globals);
                QueryClosure3 catcher = this;
                int choicepoint = 10;
                // Packs the unmatched tail, env and globals in that order for the continuation.
                object[] existence = new object[]{ exp.cdr, env, globals };
                // Each frame produced by the first match is passed to the continuation through
                // flatmap, so an empty first result gives an empty result overall.
                return firstresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(catcher, choicepoint, existence));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates entirely to BindSegment2, passing exp as both its first and second arguments,
        /// with the frame, environment and globals unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment2(exp, exp, cframe, env, globals);
        }
    }
}
