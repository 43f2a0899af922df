/*
 * Pattern-matching helpers and rule bodies for a rule closure. The matchers take an expression and
 * a Frame and return either the Frame, possibly extended with new bindings, as the single result,
 * or KStream.theEmptyStream to signal a mismatch. The rule bodies look up functions by symbol in
 * the Environment, build argument lists with cross and Compound.consFunc, apply the functions, and
 * chain further steps with flatmap. Some bodies store a result with defineVariable, and a later
 * lookup by the same symbol reads it back, so the order of calls matters. Forcing with
 * forceAllSolutions runs a chain for its effects; its result is discarded.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Matches only a two-element list: the first element is bound to NewMapName and the second
        /// to NewMapType. For example, (a b) yields a frame with both bindings, while () or (a b c)
        /// yields the empty stream. Each addBinding result is assigned back to cframe, so the
        /// second binding builds on the first.
        /// </summary>
        public Flowable ExtendFrameWithPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NewMapName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NewMapType, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the expression is headed by the NewModsArrow functor;
        /// wfeFunctorCheckExpression returns null otherwise. On success the operand list after the
        /// functor, its cdr, goes to BindParameters.
        /// </summary>
        public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (
            (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.NewModsArrow)) != null)
                return BindParameters(
                ((Compound)(object)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the operand list as both arguments of BindSegmentParameter.
        /// </summary>
        public Flowable BindParameters(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentParameter(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds NewMapMods to a SegmentAtom over the whole operand list, with nil as its second
        /// argument, so any number of operands, including none, matches. The result is always the
        /// extended frame, never the empty stream.
        /// </summary>
        public Flowable BindSegmentParameter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return  cframe = cframe.addBinding(new Binding(
TranslationSymbols.NewMapMods, (Flowable)new SegmentAtom(
exp, (Compound)Compound.nil)));
            
        }

        /// <summary>
        /// Runs a type check for its effects, then returns the result of StandardMethodTrans. Each
        /// x.cross(consFunc, rest) pairs x with the argument list built so far, and the innermost
        /// lists end in nil. So GetLeftSide receives (CompleteMapName), GetTypeHandleComplete
        /// receives that result, and InheritsCheck receives (that result, ComDllCallbackHandle).
        /// </summary>
        public Flowable EvaluateFilterQuery(Environment env, Globals globals)
        {
            env.lookupVariable(TranslationSymbols.InheritsCheck).apply(
                             env.lookupVariable(TranslationSymbols.GetTypeHandleComplete).apply(
                             env.lookupVariable(TranslationSymbols.GetLeftSide).apply(
                             env.lookupVariable(TranslationSymbols.CompleteMapName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), 
                             (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), 
                             (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, 
                             env.lookupVariable(TranslationSymbols.ComDllCallbackHandle).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil)), 
                             (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(
1236, 1235, (Ifable)this, env, globals)).forceAllSolutions();
            // StandardMethodTrans gets six arguments in this order: Arrow(Params), NameSymbol,
            // SegmentFlatten(Arrow(Modifiers, MethodSymbol)), ResultantType, Segment() and NotMap.
            // The first InheritsCheck chain is forced before this line, so its effects happen
            // first.
            return env.lookupVariable(TranslationSymbols.StandardMethodTrans).apply(
                env.lookupVariable(TranslationSymbols.Arrow).apply(
                env.lookupVariable(TranslationSymbols.Params).cross((InternalFunction)Compound.consFunc, 
                (Flowable)Compound.nil), 
                (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.SegmentFlatten).apply(
                env.lookupVariable(TranslationSymbols.Arrow).apply(
                env.lookupVariable(TranslationSymbols.Modifiers).cross((InternalFunction)Compound.consFunc, 
                ((Sexp)TranslationSymbols.MethodSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), 
                (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), 
                (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.ResultantType).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.Segment).apply(
                (Compound)Compound.nil, 
                (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.NotMap).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil)))))), 
                (Flowable)null, globals);
        }

        /// <summary>
        /// A symbolic argument cannot be reduced and throws. Any other value except Globals.FALSE
        /// is returned unchanged.
        /// </summary>
        public Flowable ReduceConditional(Sexp arg, 
        Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            // Only in the FALSE case is EqualPredicate applied to (CompleteMapName,
            // JavaRunnableRunName). The result then flows into a delayed call back on this
            // closure, carrying env and globals.
            if (arg == (Sexp)Globals.FALSE)
            {
                Flowable condition = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(
                env.lookupVariable(TranslationSymbols.CompleteMapName).cross((InternalFunction)Compound.consFunc, 
                ((Sexp)SharedAtoms.JavaRunnableRunName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), 
                null, globals);
                return condition.flatmap(
                    (InternalFunction)new GenericInternalFunction(
(DelayedCallInterface)this, 25, new object[] { env, globals }));
            }
            else
                return arg;
        }

        /// <summary>
        /// Same guard as ReduceConditional, but here FALSE is returned directly with nothing
        /// further evaluated. FALSE yields FALSE, a non-symbolic TRUE yields TRUE, and a symbolic
        /// argument throws.
        /// </summary>
        public Flowable ReduceConditionalConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == (Sexp)Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }

        /// <summary>
        /// Succeeds only for a NotMapArrow form; the remaining operands go to FrameIfNoOperands.
        /// </summary>
        public Flowable ExtendFrameFromOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (
            (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.NotMapArrow)) != null)
                return FrameIfNoOperands(
                ((Compound)(object)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts the bare form only: nil operands return the frame unchanged, and any operand
        /// gives the empty stream.
        /// </summary>
        public Flowable FrameIfNoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return
 cframe;
            else
                return KStream.theEmptyStream;       
        }

        /// <summary>
        /// Binds MapFunc to the whole expression with no check, so it always succeeds.
        /// </summary>
        public Flowable BindExpression3(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.MapFunc, (Flowable)expr));
            return
 cframe;
          
        }

        /// <summary>
        /// The inverse of a binding step: it adds nothing and passes the frame through only when
        /// the expression is nil.
        /// </summary>
        public Flowable EmptyUnlessNil(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr != Compound.nil)
                return
 KStream.theEmptyStream;
            else
                return
 cframe;
            
        }

        /// <summary>
        /// Stores in Temp the outcome of EqualPredicate(ReturnType, ConstructorKeyword()), passed
        /// through two conditional stages in order. The definition is forced before IsNullSymbol
        /// reads Temp back on the next statement.
        /// </summary>
        public Flowable DefineQueryRule(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.Temp, env.lookupVariable(TranslationSymbols.EqualPredicate).apply(
 env.lookupVariable(TranslationSymbols.ReturnType).cross((InternalFunction)
Compound.consFunc, env.lookupVariable(TranslationSymbols.ConstructorKeyword).apply(
(Compound)Compound.nil, 
(Flowable)null, globals).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil)), 
(Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(
1218, 1217, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(
1220, 1219, (Ifable)this, env, globals)))
.forceAllSolutions()
;
            // The null test on Temp is the value returned; its continuation runs lazily through
            // the returned stream, not here.
            return env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(
                env.lookupVariable(TranslationSymbols.Temp).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
                (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(
1230, 1229, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Stores GetMap(GetLeftSide(CompleteMapName)) as ClassMapFunction, forcing the definition,
        /// then tests it with IsNullSymbol. The test feeds two conditional stages applied in
        /// sequence.
        /// </summary>
        public Flowable DefineFilterRule(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.ClassMapFunction, env.lookupVariable(TranslationSymbols.GetMap).apply(
env.lookupVariable(TranslationSymbols.GetLeftSide).apply(
env.lookupVariable(TranslationSymbols.CompleteMapName).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
(Flowable)null, globals).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
(Flowable)null, globals)
)
.forceAllSolutions()
;
            return env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(
                env.lookupVariable(TranslationSymbols.ClassMapFunction).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
                (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(
1210, 1209, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(
1212, 1211, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Stores IdKeyword(GetLeftSide(CompleteMapName)) as ClassTypeExpression. It also reads
        /// ClassMapFunction, which DefineFilterRule defines, so that variable has to be present in
        /// env before this runs.
        /// </summary>
        public Flowable DefineProjectionRule(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.ClassTypeExpression, env.lookupVariable(TranslationSymbols.IdKeyword).apply(
env.lookupVariable(TranslationSymbols.GetLeftSide).apply(
env.lookupVariable(TranslationSymbols.CompleteMapName).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
(Flowable)null, globals).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
(Flowable)null, globals)
)
.forceAllSolutions()
;
            // ClassMapFunction is looked up here and then applied as a function to
            // ClassTypeExpression. The result goes through WriteDebug and is compared with NotMap
            // by EqualPredicate before the conditional stage.
            return env.lookupVariable(TranslationSymbols.EqualPredicate).apply(
                env.lookupVariable(TranslationSymbols.WriteDebug).apply(
                env.lookupVariable(TranslationSymbols.ClassMapFunction).apply(
                env.lookupVariable(TranslationSymbols.ClassTypeExpression).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
                (Flowable)null, globals).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
                (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.NotMap).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil)), 
                (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(
1208, 1207, (Ifable)this, env, globals))
;
        }

        /// <summary>
        /// Starts from an empty PairFrame, not from a caller's frame. It matches a list of exactly
        /// one element: (a) binds SingleValue to a, while () or (a b) yields the empty stream.
        /// </summary>
        public Flowable MakeSingleFrame(Compound exp, 
        Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.SingleValue, (Flowable)exp.car));
                return cframe;
            }
            else
                return
 KStream.theEmptyStream;
           
        }

        /// <summary>
        /// Applies the NotMapArrow function to an empty argument list and returns its result
        /// without forcing it.
        /// </summary>
        public Flowable ApplyEmptyQuery(Environment env, Globals globals)
        {
            return
 env.lookupVariable(TranslationSymbols.NotMapArrow).apply((Compound)Compound.nil, 
(Flowable)null, globals);
        }

        /// <summary>
        /// Three forced steps run in order: a debug line built by StringAppend from
        /// MappingDeclarationLabel and CompleteMapName, the definition of MapResult as
        /// GetMap(CompleteMapName), and a comparison of MapResult with nil that feeds a conditional
        /// stage.
        /// </summary>
        public Flowable DefineAssertion(Environment env, Globals globals)
        {
            env.lookupVariable(TranslationSymbols.WriteDebug).apply(
                env.lookupVariable(TranslationSymbols.StringAppend).apply(
                ((Sexp)SharedAtoms.MappingDeclarationLabel).cross((InternalFunction)Compound.consFunc, 
                env.lookupVariable(TranslationSymbols.CompleteMapName).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil)), 
                (Flowable)null, globals).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
                (Flowable)null, globals)
.forceAllSolutions()
;
            env.defineVariable(TranslationSymbols.MapResult, env.lookupVariable(TranslationSymbols.GetMap).apply(
env.lookupVariable(TranslationSymbols.CompleteMapName).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil), 
(Flowable)null, globals)
)
.forceAllSolutions()
;
            env.lookupVariable(TranslationSymbols.EqualPredicate).apply(
                env.lookupVariable(TranslationSymbols.MapResult).cross((InternalFunction)
Compound.consFunc, ((Sexp)Compound.nil).cross((InternalFunction)
Compound.consFunc, (Flowable)Compound.nil)), 
                (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(
1206, 1205, (Ifable)this, env, globals)).forceAllSolutions()
;
            // Returns whatever MapResult is bound to in env at this point, looked up again rather
            // than reusing the defined value.
            return
 env.lookupVariable(TranslationSymbols.MapResult);
          
        }

        /// <summary>
        /// Takes only the first value of the Modifiers variable as the candidate. Matching starts
        /// from an empty frame.
        /// </summary>
        public Flowable AssertFact(Environment env, Globals globals)
        {
            
            Sexp candidate = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            Flowable current;
            Frame emptyFrame = PairFrame.nil;
            // A SegmentAtom candidate whose segment matches gives TRUE, with the first matching
            // frame adjoined to env.
            if ((current = MatchSegment2(candidate, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)current.getHead());
                return
Globals.TRUE;
            }else
            if ((current = IdentityFrame(candidate, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)current.getHead());
                return
Globals.FALSE;
            }
            return
Globals.FALSE
;
        }

        /// <summary>
        /// Always succeeds, returning the frame without change whatever the expression is.
        /// </summary>
        public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return
 cframe;
        }

        /// <summary>
        /// Only a SegmentAtom matches; for it, the list held by segmentValue is matched. Any other
        /// expression gives the empty stream.
        /// </summary>
        public Flowable MatchSegment2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return
 MatchSegmentValue3(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            
            else
                return
 KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the segment's list as both arguments to EvaluateInterleaved and returns its
        /// stream unchanged.
        /// </summary>
        public Flowable MatchSegmentValue3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return
 EvaluateInterleaved(exp, exp, cframe, env, globals);
         }
    }
}
