/*
 * Matches field-declaration expressions and registers the matched field as an array variable. Each
 * matcher method tests one layer of an s-expression and passes a growing binding frame along. A
 * match starts in MatchFieldDeclaration with an empty frame and binds the first part as
 * TypeSymbol. It keeps that frame only if StInheritsP holds between the type's handle and
 * JavaAwtScrollbarHandle. Nested layers check their head symbol with WfeHelper and bind
 * NameSymbol, Dim, MethodRef and the Modifiers and Params segments. Every failed shape check or
 * false condition yields the shared KStream.theEmptyStream rather than null, and
 * AddArrayFieldVariable reads name, type and Dim values from its environment to add the variable.
 */
namespace Zenletia.ExpressionRules {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    #pragma warning disable
    public partial class CompiledClosureBody : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Keeps a candidate frame only if ParamInheritsFrameCondition holds with that frame's
        /// bindings in scope. An empty input or an empty condition gives the empty stream. A single
        /// result other than Globals.FALSE returns matchresult unchanged, and a single FALSE drops
        /// it. Several results are each passed, with matchresult captured, to a continuation built
        /// on this object, which decides per result.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterParamInheritsFrame(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty match short-circuits so the condition, which looks up P1Modif, is never
            // evaluated without a frame that could supply it.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }  else  {
                           Zenletia.Kablok.Runtime.evaluator.streams.Flowable brokencondition = null;
            // The cast relies on a non-empty match result being a single Frame, as the Bind
            // methods return. adjoin puts that frame's bindings, such as P1Modif, into the
            // environment the condition reads.
            brokencondition = this.ParamInheritsFrameCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (brokencondition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                brokencondition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }  else  if (brokencondition.isSingletonStream()) {
                // This is a reference comparison, so a single result counts as true unless it is
                // the Globals.FALSE object itself.
                if (brokencondition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    brokencondition = matchresult;
                }  else  {
                    brokencondition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                           }  else  {
                // The condition produced more than one result, because its arguments are built
                // with cross and several candidate values give several answers. Each answer goes
                // to the continuation together with the original frame.
                brokencondition = brokencondition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] {matchresult}));
            }
            return brokencondition;
            }
        }
        /// <summary>
        /// Evaluates StInheritsP on a two-element argument list. The first element comes from
        /// sending GetHandle, with no arguments, to the P1Modif value, and the second is the
        /// JavaAwtFrameHandle value. cross with consFunc conses each possible head onto each
        /// possible tail, so a stream of candidate values becomes a stream of argument lists and
        /// then of results.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamInheritsFrameCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.StInheritsP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtoms.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolAtoms.P1Modif)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtFrameHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
        }
        /// <summary>
        /// Binds P1Modif to exp and returns the frame itself as a one-frame match. No test is made
        /// here; FilterParamInheritsFrame does that by reading P1Modif.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameCheckParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.P1Modif, exp));
            return cframe;
        }

        /// <summary>
        /// Uses the same keep, drop or fan-out logic as FilterParamInheritsFrame, but tests
        /// ParamIsNullCondition and uses its own continuation for multi-valued outcomes.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterParamIsNull(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }  else  {
                           Zenletia.Kablok.Runtime.evaluator.streams.Flowable brokencondition = null;
            // The condition looks up P1Modif, so the frame carrying that binding must be adjoined
            // before it runs.
            brokencondition = this.ParamIsNullCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (brokencondition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                brokencondition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }  else  if (brokencondition.isSingletonStream()) {
                // A single result other than the Globals.FALSE object keeps the frame unchanged.
                if (brokencondition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    brokencondition = matchresult;
                }  else  {
                    brokencondition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                           }  else  {
                // Each of several condition results is checked by the continuation with the
                // original frame attached.
                brokencondition = brokencondition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] {matchresult}));
            }
            return brokencondition;
            }
        }
        /// <summary>
        /// Applies EqualP to P1Modif and the value returned by calling NullType with no arguments.
        /// The argument list is P1Modif consed onto a one-element list, giving (P1Modif,
        /// NullType()) for every combination of candidate values.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamIsNullCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.P1Modif).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.NullType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
        }
        /// <summary>
        /// Binds P1Modif for the null test. It has the same effect as BindFrameCheckParam, so
        /// either binder produces a frame that either filter can read.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNullCheckParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.P1Modif, exp));
            return cframe;
        }

        /// <summary>
        /// Registers the matched field as a new variable: StAddNewVar receives the name and an
        /// array type that ArraySymbol builds from the element type and Dim. For example, with
        /// NameSymbol bound to x, TypeSymbol to T and Dim to 2, the call is StAddNewVar applied to
        /// (x, ArraySymbol(T, 2)).
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArrayFieldVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Compares NameSymbol with NameRef via EqualP and pipes the outcome through two
            // conditional steps. forceAllSolutions drives the whole chain to completion and its
            // value is not kept, so this line runs only for what those steps do, and finishes
            // before the variable is added below.
            env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.NameRef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(580, 579, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(582, 581, this, env, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.StAddNewVar).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.ArraySymbol).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.Dim).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
        }
        /// <summary>
        /// Entry point of the match, where exp is the list of a declaration's parts. The first part
        /// is bound as TypeSymbol and must pass FilterTypeInheritsScrollbar. For each surviving
        /// frame, the continuation receives the remaining parts with env and globals to carry on
        /// the match. An empty list cannot match.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // PairFrame.nil is the empty frame to which every binding of this match is added.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // flatmap runs the continuation once per frame kept by the filter, so a
                // multi-valued condition can yield several matches.
                return this.FilterTypeInheritsScrollbar(this.BindTypeSymbol(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] {exp.cdr, env, globals}));
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the first element to be a DollarModifiers form, whose arguments are bound as
        /// the Modifiers segment. Each resulting frame, with the rest of the list, goes to the
        /// continuation. An empty list yields the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiersThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchModifiersFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {exp.cdr, env, globals}));
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exactly one element remains and it is a DollarFieldDecl form. A list
        /// of zero, two or more elements yields the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastFieldDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchFieldDeclFunctor(exp.car, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // WfeHelper returns null when exp is not a form headed by DollarFieldDecl. Otherwise
            // it returns a Compound whose cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarFieldDecl)) != null) {
                return this.MatchFieldDeclArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects exactly three arguments in order: the name, bound as NameSymbol; the dimension,
        /// bound as Dim; and one NewSymbol form. For example, (x 2 (NewSymbol (CallSymbol m a b)))
        /// binds NameSymbol=x and Dim=2 and then continues into MatchNewFunctor, while (x 2) or (x
        /// 2 y z) fail.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
                exp = exp.cdr;
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The third argument must also be the last one, hence the extra check on cdr.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Dim, exp.car));
                exp = exp.cdr;
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchNewFunctor(exp.car, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A form headed by NewSymbol continues with its argument list; any other shape fails.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null) {
                return this.MatchNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The NewSymbol form must hold exactly one argument, which is then tested as a
            // CallSymbol form.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchCallFunctor(exp.car, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A form headed by CallSymbol continues with its argument list; any other shape fails.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null) {
                return this.MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument of the call is bound as MethodRef, and all the rest, possibly none,
        /// become the Params segment. A call form with no arguments at all fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MethodRef, exp.car));
                exp = exp.cdr;
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed as both arguments, and the binding below is built from the first one.
            return this.BindParamsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Params to a segment running from exp to the end of the list, so this step always
        /// succeeds, with an empty segment when exp is nil. For (m a b), after MethodRef=m, Params
        /// covers (a b).
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Checks for a DollarModifiers form and matches its arguments; any other shape yields the
        /// empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiersFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarModifiers)) != null) {
                return this.MatchModifiersArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }  else  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Every argument list matches, including an empty one, because all of it goes into a
        /// single segment.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiersArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindModifiersSegment(exp, exp, cframe, env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifiersSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment spans from the first argument to nil, which covers the whole argument
            // list.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Modifiers, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Keeps the frame from BindTypeSymbol only if TypeInheritsScrollbarCondition holds for its
        /// TypeSymbol binding. It handles empty, single-true, single-FALSE and multi-valued
        /// outcomes the same way as the other Filter methods.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTypeInheritsScrollbar(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }  else  {
                           Zenletia.Kablok.Runtime.evaluator.streams.Flowable brokencondition = null;
            // The condition finds TypeSymbol only through the adjoined frame, so this filter must
            // receive the frame that BindTypeSymbol returned.
            brokencondition = this.TypeInheritsScrollbarCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (brokencondition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                brokencondition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }  else  if (brokencondition.isSingletonStream()) {
                if (brokencondition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    brokencondition = matchresult;
                }  else  {
                    brokencondition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                           }  else  {
                // Several condition results are each resolved by the continuation with the
                // original frame captured.
                brokencondition = brokencondition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {matchresult}));
            }
            return brokencondition;
            }
        }
        /// <summary>
        /// Evaluates StInheritsP on the handle obtained by sending GetHandle to the TypeSymbol
        /// value and on the JavaAwtScrollbarHandle value. It does this for every combination of
        /// their candidate values, producing one result per combination.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TypeInheritsScrollbarCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.StInheritsP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtoms.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolAtoms.TypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtScrollbarHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
        }
        /// <summary>
        /// Binds TypeSymbol to the first declaration part and returns the frame as the single
        /// candidate match that FilterTypeInheritsScrollbar tests.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp));
            return cframe;
        }
    }
    #pragma warning restore
}
