/*
 * Evaluates numbered code fragments for an interpreter whose values are Flowable streams. ifmethod
 * is a switch on a label: each case looks up named variables in the Environment, builds argument
 * lists by chaining cross with the cons and append functions down to nil, and applies the
 * looked-up functions, or returns a constant TRUE, FALSE or nil. A conditional is split across
 * labels: one case produces a test value and flatmaps it into an ifinternalfunction that holds two
 * further labels of this same switch, so one of those labels is evaluated next through this
 * object. Cases share state only through the Environment, reading with lookupVariable and writing
 * with setVariable. BindSingleArgument2 is a matcher that binds the lone item of a one-item list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    public partial class AmbClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Returns the Flowable for the fragment with the given label; a label with no case leaves
        /// result null, so null is returned. Every apply call here passes null as its continuation.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            object[] delayedArgs;
            // Used with cross to build argument lists: a.cross(cons, b.cross(cons, nil)) gives the
            // two-item list of a and b, while x.cross(append, rest) splices the items of the list
            // x in front of rest.
            InternalFunction cons = (InternalFunction)Compound.consFunc;
            InternalFunction append = (InternalFunction)Compound.appendFunc;
            Flowable nil = (Flowable)Compound.nil;
            // The same empty-list object as nil, typed as Compound so it can serve as the argument
            // list of zero-argument calls.
            Compound noArgs = (Compound)Compound.nil;
            Flowable noCont = null;

            switch (label)
            {
                case 817:
                    // Builds a fresh closure over the current env for code index 4 and calls it at
                    // once with no arguments.
                    result = ((Sexp)new AmbClosureAtom(4, env, globals)).apply(noArgs, noCont, globals);
                    break;
                case 818:
                    {
                        // MapSegment is called with two arguments: a new closure for code index
                        // 13, then the FieldDecls value.
                        Flowable mappedFields = env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(
                            ((Sexp)new AmbClosureAtom(13, env, globals)).cross(cons, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(cons, nil)),
                            noCont, globals);
                        // The block body is HeaderComments, then the mapped fields, then
                        // FooterComments, all spliced by append; for example header (h), mapped
                        // (f1 f2) and footer (t) give (h f1 f2 t).
                        Flowable body = env.lookupVariable(SymbolRegistry.HeaderCommentsSymbol).cross(append,
                            mappedFields.cross(append, env.lookupVariable(SymbolRegistry.FooterCommentsSymbol).cross(append, nil)));
                        result = env.lookupVariable(SymbolRegistry.TempBlockSymbol).apply(body, noCont, globals);
                    }
                    break;
                // Constant cases like this are branch outcomes; for example 799 and 800, named by
                // label 804, yield TRUE and FALSE.
                case 815:
                    result = Globals.FALSE;
                    break;
                case 816:
                    {
                        // The match test is chained into delayed call 77 with env and globals
                        // captured, so that call runs on the values the test yields.
                        Flowable matchTest = EvaluateMatchTest(env, globals);
                        delayedArgs = new object[] { env, globals };
                        result = matchTest.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 77, delayedArgs));
                    }
                    break;
                case 813:
                    result = Globals.TRUE;
                    break;
                case 814:
                    result = Globals.FALSE;
                    break;
                case 811:
                    result = Globals.FALSE;
                    break;
                case 812:
                    // Labels 812, 810 and 788 hand their work to helper methods of this class with
                    // the same env and globals.
                    result = EvaluateSegmentMatch(env, globals);
                    break;
                case 809:
                    result = env.lookupVariable(SymbolRegistry.TempSymbol);
                    break;
                case 810:
                    result = InitializeBuiltins(env, globals);
                    break;
                case 807:
                    result = env.lookupVariable(SymbolRegistry.ResFieldSymbol);
                    break;
                case 808:
                    // Passes the current ResField value as the only argument to
                    // ChangeCallbackDecl; unlike label 806, ResField itself is not changed.
                    result = env.lookupVariable(SymbolRegistry.ChangeCallbackDeclSymbol).apply(
                        env.lookupVariable(SymbolRegistry.ResFieldSymbol).cross(cons, nil),
                        noCont, globals);
                    break;
                case 805:
                    result = Globals.TRUE;
                    break;
                case 806:
                    {
                        // Argument list is ResField first, then every item of Decls spliced in,
                        // then BasicType last; Decls (d1 d2) gives (ResField d1 d2 BasicType).
                        Flowable includeArgs = env.lookupVariable(SymbolRegistry.ResFieldSymbol).cross(cons,
                            env.lookupVariable(SymbolRegistry.DeclsSymbol).cross(append,
                                env.lookupVariable(SymbolRegistry.BasicTypeSymbol).cross(cons, nil)));
                        // ResField is overwritten with the ServletChangeIncludeDecl result, so
                        // later reads of ResField see the new value; the case returns what
                        // setVariable yields.
                        result = env.setVariable(SymbolRegistry.ResFieldSymbol,
                            env.lookupVariable(SymbolRegistry.ServletChangeIncludeDeclSymbol).apply(includeArgs, noCont, globals));
                    }
                    break;
                case 803:
                    result = Globals.FALSE;
                    break;
                case 804:
                    // Two chained tests: InsideFunction picks between labels 800 and 799, and that
                    // boolean then picks between 802 and 801; only 802 does further work, running
                    // ExecuteSegmentRule and choosing between 798 and 797.
                    result = env.lookupVariable(SymbolRegistry.InsideFunctionSymbol)
                        .flatmap((InternalFunction)new ifinternalfunction(800, 799, (Ifable)this, env, globals))
                        .flatmap((InternalFunction)new ifinternalfunction(802, 801, (Ifable)this, env, globals));
                    break;
                case 801:
                    result = Globals.FALSE;
                    break;
                case 802:
                    result = ExecuteSegmentRule(env, globals)
                        .flatmap((InternalFunction)new ifinternalfunction(798, 797, (Ifable)this, env, globals));
                    break;
                case 799:
                    result = Globals.TRUE;
                    break;
                case 800:
                    result = Globals.FALSE;
                    break;
                case 797:
                    result = Globals.TRUE;
                    break;
                case 798:
                    result = Globals.FALSE;
                    break;
                case 795:
                    {
                        // FieldSymbol is passed as the symbol itself, not looked up, so Arrow
                        // receives the NewModifiers value and the literal Field symbol.
                        Flowable arrow = env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(
                            env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(cons, ((Sexp)SymbolRegistry.FieldSymbol).cross(cons, nil)),
                            noCont, globals);
                        // The arrow is wrapped as a one-item segment and then flattened before it
                        // is returned.
                        Flowable segment = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(arrow.cross(cons, nil), noCont, globals);
                        result = env.lookupVariable(SymbolRegistry.SegmentFlattenSymbol).apply(segment.cross(cons, nil), noCont, globals);
                    }
                    break;
                case 796:
                    {
                        // Same as label 795, except the modifiers are first rebuilt as a segment
                        // of the Shadows() result followed by the items of NewModifiers.
                        Flowable modifiers = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                            env.lookupVariable(SymbolRegistry.ShadowsSymbol).apply(noArgs, noCont, globals)
                                .cross(cons, env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(append, nil)),
                            noCont, globals);
                        Flowable arrow = env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(
                            modifiers.cross(cons, ((Sexp)SymbolRegistry.FieldSymbol).cross(cons, nil)),
                            noCont, globals);
                        Flowable segment = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(arrow.cross(cons, nil), noCont, globals);
                        result = env.lookupVariable(SymbolRegistry.SegmentFlattenSymbol).apply(segment.cross(cons, nil), noCont, globals);
                    }
                    break;
                case 793:
                    result = Compound.nil;
                    break;
                case 794:
                    // Stores in HasFinalModifier the value reached by choosing between labels 790
                    // and 789 on InsideFunction.
                    result = env.setVariable(SymbolRegistry.HasFinalModifierSymbol,
                        env.lookupVariable(SymbolRegistry.InsideFunctionSymbol)
                            .flatmap((InternalFunction)new ifinternalfunction(790, 789, (Ifable)this, env, globals)));
                    break;
                case 791:
                    result = Globals.TRUE;
                    break;
                case 792:
                    result = Globals.FALSE;
                    break;
                case 789:
                    result = Globals.TRUE;
                    break;
                case 790:
                    result = Globals.FALSE;
                    break;
                case 787:
                    result = Globals.TRUE;
                    break;
                case 788:
                    result = InitRules(env, globals);
                    break;
                case 785:
                    result = Globals.FALSE;
                    break;
                case 786:
                    {
                        // Compares CurrentClassName with the first entry of
                        // InnerClassStackComplete; the Equal result selects label 782 or 781.
                        Flowable firstInnerClass = env.lookupVariable(SymbolRegistry.SegmentFirstSymbol).apply(
                            env.lookupVariable(SymbolRegistry.InnerClassStackCompleteSymbol).cross(cons, nil),
                            noCont, globals);
                        result = env.lookupVariable(SymbolRegistry.EqualSymbol).apply(
                                env.lookupVariable(SymbolRegistry.CurrentClassNameSymbol).cross(cons, firstInnerClass.cross(cons, nil)),
                                noCont, globals)
                            .flatmap((InternalFunction)new ifinternalfunction(782, 781, (Ifable)this, env, globals));
                    }
                    break;
                case 783:
                    result = Globals.TRUE;
                    break;
                case 784:
                    result = Globals.FALSE;
                    break;
                case 781:
                    result = Globals.FALSE;
                    break;
                case 782:
                    {
                        // The class handle comes from executing a zero-argument GetHandle call on
                        // CurrentClassRef; the second handle is looked up from the servlet type
                        // name.
                        Flowable classHandle = MUtils.theexecuting(
                                new Compound((Sexp)SymbolRegistry.GetHandleSymbol, noArgs),
                                env.lookupVariable(SymbolRegistry.CurrentClassRefSymbol))
                            .apply(noArgs, noCont, globals);
                        Flowable servletHandle = env.lookupVariable(SymbolRegistry.GetTypeHandleCompleteSymbol).apply(
                            ((Sexp)JavaTypeNames.ServletClass).cross(cons, nil),
                            noCont, globals);
                        // Inherits receives (classHandle, servletHandle); its result passes
                        // through delayed call 52 before choosing label 780 or 779, and 780 adds
                        // an EvalNot test choosing 778 or 777.
                        Flowable inherits = env.lookupVariable(SymbolRegistry.InheritsSymbol).apply(
                            classHandle.cross(cons, servletHandle.cross(cons, nil)),
                            noCont, globals);
                        delayedArgs = new object[] { env, globals };
                        result = inherits
                            .flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 52, delayedArgs))
                            .flatmap((InternalFunction)new ifinternalfunction(780, 779, (Ifable)this, env, globals));
                    }
                    break;
                case 779:
                    result = Globals.FALSE;
                    break;
                case 780:
                    result = EvalNot(env, globals)
                        .flatmap((InternalFunction)new ifinternalfunction(778, 777, (Ifable)this, env, globals));
                    break;
                case 777:
                    result = Globals.TRUE;
                    break;
                case 778:
                    result = Globals.FALSE;
                    break;
                case 775:
                    result = Globals.TRUE;
                    break;
                case 776:
                    result = Globals.FALSE;
                    break;
                case 773:
                    // Labels 773 and 774 are the two outcomes of a choice made elsewhere, each
                    // delegating to its own evaluator.
                    result = EvaluateFirstAlternative(env, globals);
                    break;
                case 774:
                    result = EvaluateSecondAlternative(env, globals);
                    break;
                // 771 leaves the flag alone and returns the empty list, while 772 sets
                // HasFinalModifier to TRUE.
                case 771:
                    result = Compound.nil;
                    break;
                case 772:
                    result = env.setVariable(SymbolRegistry.HasFinalModifierSymbol, (Flowable)Globals.TRUE);
                    break;
                // Labels 769 and 767 set HasStaticModifier to TRUE, 770 and 768 set it to FALSE;
                // each returns what setVariable yields.
                case 769:
                    result = env.setVariable(SymbolRegistry.HasStaticModifierSymbol, (Flowable)Globals.TRUE);
                    break;
                case 770:
                    result = env.setVariable(SymbolRegistry.HasStaticModifierSymbol, (Flowable)Globals.FALSE);
                    break;
                case 767:
                    result = env.setVariable(SymbolRegistry.HasStaticModifierSymbol, (Flowable)Globals.TRUE);
                    break;
                case 768:
                    result = env.setVariable(SymbolRegistry.HasStaticModifierSymbol, (Flowable)Globals.FALSE);
                    break;
                case 765:
                    {
                        // Removes both Final() and Static() from NewModifiers via SegmentMinus,
                        // then appends Const() at the end; with Static() = s and Final() = f,
                        // modifiers (p s f) become (p c) where c is the Const() value.
                        Flowable finalAndStatic = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                            env.lookupVariable(SymbolRegistry.FinalSymbol).apply(noArgs, noCont, globals)
                                .cross(cons, env.lookupVariable(SymbolRegistry.StaticSymbol).apply(noArgs, noCont, globals).cross(cons, nil)),
                            noCont, globals);
                        Flowable remaining = env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(
                            env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(cons, finalAndStatic.cross(cons, nil)),
                            noCont, globals);
                        result = env.setVariable(SymbolRegistry.NewModifiersSymbol,
                            env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                                remaining.cross(append, env.lookupVariable(SymbolRegistry.ConstSymbol).apply(noArgs, noCont, globals).cross(cons, nil)),
                                noCont, globals));
                    }
                    break;
                case 766:
                    {
                        // Same rewrite as label 765 but removes only Final() and appends
                        // Readonly(); (p f) becomes (p r) where r is the Readonly() value.
                        Flowable finalOnly = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                            env.lookupVariable(SymbolRegistry.FinalSymbol).apply(noArgs, noCont, globals).cross(cons, nil),
                            noCont, globals);
                        Flowable remaining = env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(
                            env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(cons, finalOnly.cross(cons, nil)),
                            noCont, globals);
                        result = env.setVariable(SymbolRegistry.NewModifiersSymbol,
                            env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                                remaining.cross(append, env.lookupVariable(SymbolRegistry.ReadonlySymbol).apply(noArgs, noCont, globals).cross(cons, nil)),
                                noCont, globals));
                    }
                    break;
                case 763:
                    result = Compound.nil;
                    break;
                case 764:
                    // Puts DefaultAccess() in front of the existing NewModifiers items and stores
                    // the result back into NewModifiers.
                    result = env.setVariable(SymbolRegistry.NewModifiersSymbol,
                        env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                            env.lookupVariable(SymbolRegistry.DefaultAccessSymbol).apply(noArgs, noCont, globals)
                                .cross(cons, env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(append, nil)),
                            noCont, globals));
                    break;
                case 761:
                    result = Globals.FALSE;
                    break;
                case 762:
                    // InsideInterface picks between 756 and 755; that boolean then picks between
                    // 758 and 757, and 758 runs TestAccessModifier to choose between 754 and 753.
                    result = env.lookupVariable(SymbolRegistry.InsideInterfaceSymbol)
                        .flatmap((InternalFunction)new ifinternalfunction(756, 755, (Ifable)this, env, globals))
                        .flatmap((InternalFunction)new ifinternalfunction(758, 757, (Ifable)this, env, globals));
                    break;
                case 759:
                    result = Globals.TRUE;
                    break;
                case 760:
                    result = Globals.FALSE;
                    break;
                case 757:
                    result = Globals.FALSE;
                    break;
                case 758:
                    result = TestAccessModifier(env, globals)
                        .flatmap((InternalFunction)new ifinternalfunction(754, 753, (Ifable)this, env, globals));
                    break;
                case 755:
                    result = Globals.TRUE;
                    break;
                case 756:
                    result = Globals.FALSE;
                    break;
                case 753:
                    result = Globals.TRUE;
                    break;
                case 754:
                    result = Globals.FALSE;
                    break;
                case 751:
                    result = Globals.TRUE;
                    break;
                case 752:
                    {
                        // DoubleModifiers receives the items of PatternModifiers as separate
                        // arguments, spliced by append, not the list as a single argument.
                        Flowable modifiers = env.lookupVariable(SymbolRegistry.DoubleModifiersSymbol).apply(
                            env.lookupVariable(SymbolRegistry.PatternModifiersSymbol).cross(append, nil),
                            noCont, globals);
                        // PreProcessServletFields gets three arguments in this order: FieldDecls,
                        // the rebuilt modifiers, Type.
                        result = env.lookupVariable(SymbolRegistry.PreProcessServletFieldsSymbol).apply(
                            env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(cons,
                                modifiers.cross(cons, env.lookupVariable(SymbolRegistry.TypeSymbol).cross(cons, nil))),
                            noCont, globals);
                    }
                    break;
                case 749:
                    result = Globals.FALSE;
                    break;
                case 750:
                    // The TestQueryHolds result selects label 748 or 747.
                    result = TestQueryHolds(env, globals)
                        .flatmap((InternalFunction)new ifinternalfunction(748, 747, (Ifable)this, env, globals));
                    break;
                case 747:
                    result = Globals.TRUE;
                    break;
                case 748:
                    result = Globals.FALSE;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matcher for a one-item list: returns a frame binding Tl to that item, otherwise the
        /// empty stream, which means no match; (x) binds Tl to x, while () and (x y) both fail.
        /// </summary>
        public Flowable BindSingleArgument2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The object casts force reference comparison with the shared nil instance, so the
            // empty test matches only that very object; the cdr check rejects lists of two or more
            // items.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                // Starts from the empty frame, so the returned frame holds just this one binding.
                frame = frame.addBinding(new Binding(SymbolRegistry.TlSymbol, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
    }
}
