/*
 * Installs a type constructor for method-body declarations under two names. It also matches a
 * six-element declaration list into named bindings and, when its body runs, fills the environment
 * with the state and rule closures used during translation. The match chain runs match, then
 * BindPairAndRecurse, BindSingleRest and BindLastElement. Each stage passes its extended frame to
 * the next through flatmap and the call dispatcher. Any stage that finds the list too short, too
 * long or a form with the wrong functor yields the empty stream. ExpandClause picks an initial
 * list of empty segments by testing a keyword against fifteen matchers in a fixed order.
 */
namespace Zenletia.Evaluator.MethodDeclarations {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Type constructor built with MethodDeclKeyword and stored under VjBodyDecl. match decides
    /// whether an expression fits the declaration shape, and execbody defines the variables each
    /// declaration needs.
    /// </summary>
    public class RelationType : TypeConstructor {
        
        /// <summary>
        /// Declares VjBodyDecl as a type before the constructor binds that symbol to the new
        /// instance. It then binds functor to the same instance and returns that definition's
        /// result, so one instance is reachable under both names.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) {
            env.declareType(TranslationSymbols.VjBodyDecl);
            return env.defineVariable(functor, (Flowable) new RelationType(env, globals));
        }
        
        /// <summary>
        /// Order matters here. The three registration helpers run first, and each result is forced
        /// so their variables exist before anything below. Later definitions read earlier ones:
        /// TranslatedName applies MethodNameCorrection, so that definition has to stay after it.
        /// Flags and lists start as Compound.nil, names as SharedAtoms.EmptyString, and Overrided
        /// as Globals.FALSE.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            RegisterListRelations(env, globals).forceAllSolutions();
            RegisterAppendRules(env, globals).forceAllSolutions();
            RegisterSequenceRules(env, globals).forceAllSolutions();
            env.defineVariable(TranslationSymbols.OldMethod, (Flowable) Compound.nil);
            env.defineVariable(TranslationSymbols.OldSection, (Flowable) Compound.nil);
            env.defineVariable(TranslationSymbols.MapBodyTransFunction, (Flowable) Compound.nil);
            env.defineVariable(TranslationSymbols.IsNativeMethod, (Flowable) Compound.nil);
            // RequestDispatcherInfo holds the result of calling whatever MakeHash is bound to with
            // an empty argument list, computed once each time this body runs.
            env.defineVariable(TranslationSymbols.RequestDispatcherInfo, env.lookupVariable(TranslationSymbols.MakeHash).apply(Compound.nil, null, globals));
            // Each closure class here is built with an integer label plus this environment and
            // globals. RegisterMachineClosure uses labels 0 and 1 in RegisterSequenceRules for
            // footer comments and 2 and 3 here, so each label is tied to one name.
            env.defineVariable(TranslationSymbols.SetEnvironment, (Flowable) new RegisterMachineClosure(2, env, globals));
            env.defineVariable(TranslationSymbols.RestoreEnvironment, (Flowable) new RegisterMachineClosure(3, env, globals));
            env.defineVariable(TranslationSymbols.InterfaceName, (Flowable) SharedAtoms.EmptyString);
            // Builds a callable with MUtils.theexecuting from a compound headed by
            // SetContextClassification and the current ReturnType value. It applies that callable
            // to TypeName paired with Compound.nil through Compound.consFunc and forces all
            // solutions. No variable receives the result; only the call's effect is kept.
            MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassification, Compound.nil), env.lookupVariable(TranslationSymbols.ReturnType)).apply(env.lookupVariable(TranslationSymbols.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.defineVariable(TranslationSymbols.MethodNameCorrection, (Flowable) new RuleClosure(0, env, globals));
            env.defineVariable(TranslationSymbols.Overrided, (Flowable) Globals.FALSE);
            // TranslatedName is computed eagerly, by applying MethodNameCorrection to NameSymbol
            // paired with Compound.nil through Compound.consFunc. NameSymbol is one of the symbols
            // the match chain binds.
            env.defineVariable(TranslationSymbols.TranslatedName, env.lookupVariable(TranslationSymbols.MethodNameCorrection).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals));
            env.defineVariable(TranslationSymbols.GetOverridedModifier, (Flowable) new RuleClosure(1, env, globals));
            env.defineVariable(TranslationSymbols.PaintMethodTrans, (Flowable) new RuleClosure(2, env, globals));
            env.defineVariable(TranslationSymbols.StandardMethodTrans, (Flowable) new RuleClosure(3, env, globals));
            env.defineVariable(TranslationSymbols.PropertyClassification, (Flowable) SharedAtoms.EmptyString);
            env.defineVariable(TranslationSymbols.PropertyNameKey, (Flowable) SharedAtoms.EmptyString);
            env.defineVariable(TranslationSymbols.SetPropertyClassification, (Flowable) new RuleClosure2(0, env, globals));
            env.defineVariable(TranslationSymbols.PreProcess, (Flowable) new RuleClosure2(1, env, globals));
            env.defineVariable(TranslationSymbols.ImplementsWithNoOverloading, (Flowable) Compound.nil);
            env.defineVariable(TranslationSymbols.ShouldCutOverride, (Flowable) new RuleClosure2(3, env, globals));
            env.defineVariable(TranslationSymbols.CutOverride, (Flowable) new RuleClosure3(0, env, globals));
            env.defineVariable(TranslationSymbols.Trans, (Flowable) new RuleClosure3(1, env, globals));
        }
        
        /// <summary>
        /// Header and footer comments each start as the Segment binding applied to an empty list,
        /// and each gets an add/get pair. Header uses AccumulateClosure labels 2 and 3; footer uses
        /// RegisterMachineClosure labels 0 and 1. Every definition but the last is forced here; the
        /// last is returned so execbody forces it.
        /// </summary>
        public Flowable RegisterSequenceRules(Environment env, Globals globals) {
            env.defineVariable(TranslationSymbols.HeaderComments, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.AddHeaderComments, (Flowable) new AccumulateClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.GetHeaderComments, (Flowable) new AccumulateClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.FooterComments, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.AddFooterComments, (Flowable) new RegisterMachineClosure(0, env, globals)).forceAllSolutions();
            return env.defineVariable(TranslationSymbols.GetFooterComments, (Flowable) new RegisterMachineClosure(1, env, globals));
        }
        
        /// <summary>
        /// Defines EmbeddedComments from ExpandClause's result, plus its set/get pair as
        /// AccumulateClosure labels 0 and 1. As in the other registration helpers, the final
        /// definition is returned unforced for the caller to force.
        /// </summary>
        public Flowable RegisterAppendRules(Environment env, Globals globals) {
            // ExpandClause's result is combined with Compound.nil through Compound.appendFunc and
            // passed to the EmbeddedCommentsDollar binding. EmbeddedComments stores whatever that
            // call returns.
            env.defineVariable(TranslationSymbols.EmbeddedComments, env.lookupVariable(TranslationSymbols.EmbeddedCommentsDollar).apply(ExpandClause(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.SetEmbeddedComments, (Flowable) new AccumulateClosure(0, env, globals)).forceAllSolutions();
            return env.defineVariable(TranslationSymbols.GetEmbeddedComments, (Flowable) new AccumulateClosure(1, env, globals));
        }
        
        /// <summary>
        /// Tests the head of MethodDeclKeyword against fifteen keyword matchers in order; the first
        /// that yields a frame wins. Its result is Segment applied to a list of N empty segments,
        /// each being Segment applied to Compound.nil. N is 2 for While, For, Switch, Finally and
        /// SynchronizedBlock, and 3 for Catch, If and Do. N is 1 for Try, ClassDecl, InterfaceDecl,
        /// MethodDecl and LabelStatement. Case and the default give Segment of the empty list
        /// itself.
        /// </summary>
        public Flowable ExpandClause(Environment env, Globals globals) {
            // Every matcher below compares against this head. Example: if it equals WhileKeyword,
            // or is a typed expression wrapping it, MatchHeadForm returns the empty frame and the
            // first branch returns Segment applied to a two-element list of empty segments.
            Sexp head = ((Sexp) TranslationSymbols.MethodDeclKeyword).getHead();
            Flowable frames = null;
            // Each matcher starts from PairFrame.nil and returns either that frame or
            // KStream.theEmptyStream. The reference comparison against theEmptyStream is therefore
            // the success test, and frames keeps the successful result.
            if ((((frames = MatchHeadForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                // Adjoining reassigns only the local env parameter; the Segment lookups that
                // follow in this branch go through the adjoined environment.
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((((frames = MatchTailForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((((frames = MatchPairForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else if ((((frames = MatchListForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((((frames = MatchNestedForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((((frames = MatchQuotedForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else if ((((frames = MatchGroupForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else if ((((frames = MatchRuleForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((((frames = MatchNegationForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((((frames = MatchCallForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                // Case returns Segment applied to the empty list directly rather than to a list of
                // segments, the same result as the default branch.
                return env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals);
            } else if ((((frames = MatchLambdaForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((((frames = MatchVariableForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((((frames = MatchAtomForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((((frames = MatchKeywordForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((((frames = MatchDefaultForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))) {
                // MatchDefaultForm accepts any expression, so it has to stay the last test; a
                // matcher placed after it would never be reached.
                env = env.adjoin((Frame) frames.getHead());
                return env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals);
            }
            // Reached only if no matcher, the default included, yields something other than
            // theEmptyStream. The caller then receives Globals.FALSE instead of a segment.
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts every expression by returning the incoming frame unchanged; ExpandClause uses it
        /// as its catch-all.
        /// </summary>
        public Flowable MatchDefaultForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds when expr equals LabelStatementKeyword, or when expr is a typed expression
        /// whose inner expression equals it. On success it returns cframe with no new bindings,
        /// otherwise the empty stream. The thirteen matchers below have the same shape, each with
        /// its own keyword.
        /// </summary>
        public Flowable MatchKeywordForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.LabelStatementKeyword))))) {
                // The first test catches a bare keyword and this one catches the keyword inside a
                // typed expression. The || short-circuits, so getExpression is called only on
                // typed expressions.
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.LabelStatementKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests MethodDeclKeyword; ExpandClause maps a match to one empty segment.
        /// </summary>
        public Flowable MatchAtomForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.MethodDeclKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.MethodDeclKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests InterfaceDeclKeyword; ExpandClause maps a match to one empty segment.
        /// </summary>
        public Flowable MatchVariableForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.InterfaceDeclKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.InterfaceDeclKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests ClassDeclKeyword; ExpandClause maps a match to one empty segment.
        /// </summary>
        public Flowable MatchLambdaForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.ClassDeclKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.ClassDeclKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests CaseKeyword; ExpandClause maps a match to Segment of the empty list.
        /// </summary>
        public Flowable MatchCallForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.CaseKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.CaseKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests SwitchKeyword; ExpandClause maps a match to two empty segments.
        /// </summary>
        public Flowable MatchNegationForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.SwitchKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.SwitchKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests ForKeyword; ExpandClause maps a match to two empty segments.
        /// </summary>
        public Flowable MatchRuleForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.ForKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.ForKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests DoKeyword; ExpandClause maps a match to three empty segments.
        /// </summary>
        public Flowable MatchGroupForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.DoKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.DoKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests IfKeyword; ExpandClause maps a match to three empty segments.
        /// </summary>
        public Flowable MatchQuotedForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.IfKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.IfKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests SynchronizedBlockKeyword; ExpandClause maps a match to two empty segments.
        /// </summary>
        public Flowable MatchNestedForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.SynchronizedBlockKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.SynchronizedBlockKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests FinallyKeyword; ExpandClause maps a match to two empty segments.
        /// </summary>
        public Flowable MatchListForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.FinallyKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.FinallyKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests CatchKeyword; ExpandClause maps a match to three empty segments.
        /// </summary>
        public Flowable MatchPairForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.CatchKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.CatchKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests TryKeyword; ExpandClause maps a match to one empty segment.
        /// </summary>
        public Flowable MatchTailForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.TryKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.TryKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests WhileKeyword and is the first matcher ExpandClause tries; a match gives two empty
        /// segments.
        /// </summary>
        public Flowable MatchHeadForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (((!expr.equalp(((Sexp) TranslationSymbols.WhileKeyword))))) {
                if (((!expr.typedExpressionp() || ((!expr.getExpression().equalp(((Sexp) TranslationSymbols.WhileKeyword))))))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Local classes start as the Segment binding applied to an empty list, with insert and
        /// find built as RelationClosure labels 0 and 1. The local-variable counter starts at
        /// SharedAtoms.Zero and is advanced by RelationClosure label 3. The last definition is
        /// returned unforced so execbody forces it.
        /// </summary>
        public Flowable RegisterListRelations(Environment env, Globals globals) {
            env.defineVariable(TranslationSymbols.LocalClasses, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.InsertLocalClass, (Flowable) new RelationClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.FindLocalClass, (Flowable) new RelationClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.LocalVarsCount, (Flowable) SharedAtoms.Zero).forceAllSolutions();
            return env.defineVariable(TranslationSymbols.IncLocalVarsCounter, (Flowable) new RelationClosure(3, env, globals));
        }
        
        /// <summary>
        /// Entry point of the match chain. The first element must be a DoubleDollarModifiers form,
        /// which binds Modifiers; flatmap then hands the rest of the list, env and globals to label
        /// 2. Example: in a six-element list (modifiers-form returnType name paramlist-form
        /// throws-form body), one element is consumed here, three in BindPairAndRecurse, one in
        /// BindSingleRest and one in BindLastElement.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            // Matching starts from an empty frame, so each match builds its bindings from nothing.
            Frame cframe = PairFrame.nil;
            // An empty expression cannot hold a modifiers form, so it fails at once with the empty
            // stream.
            if ((exp != Compound.nil) )
                return MatchLeadingSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr,env,globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds ReturnType to the first remaining element and NameSymbol to the second, then
        /// requires the third to be a ParamListDollar form and chains to label 1 with the rest.
        /// addBinding returns the extended frame, which is why cframe is reassigned each time. A
        /// list that stops before the parameter form fails here with the empty stream.
        /// </summary>
        public Flowable BindPairAndRecurse(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( ! (exp == Compound.nil) ) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ReturnType, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if ( ! (exp == Compound.nil) ) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if ( ! (exp == Compound.nil) )
                return MatchFunctorSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr,env,globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the next element to be a ThrowsDollar form, which binds Throws, then chains to
        /// label 0 with what remains. An exhausted list yields the empty stream.
        /// </summary>
        public Flowable BindSingleRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( ! (exp == Compound.nil) )
                return MatchWrappedSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr,env,globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains, binding it as Body and returning the
        /// finished frame. With nothing left, or two or more elements left, the match fails, so a
        /// declaration list must have exactly six elements in total.
        /// </summary>
        public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( ! (exp == Compound.nil) ) {
                if ((exp.cdr == Compound.nil) ) {
                    cframe = cframe.addBinding(new Binding(TranslationSymbols.Body, exp.car));
                    return cframe;
                }
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a form with the ThrowsDollar
        /// functor. Otherwise its result is treated as a Compound, and everything after the functor
        /// becomes the Throws segment.
        /// </summary>
        public Flowable MatchWrappedSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ThrowsDollar)) != null) ) {
                return BindSegmentFromCdr(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSegmentFromCdr(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Throws to a SegmentAtom running from exp to Compound.nil, so the segment covers
        /// every argument of the throws form.
        /// </summary>
        public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.Throws, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Same pattern as MatchWrappedSegment, but requires a ParamListDollar form and leads to
        /// the Params binding.
        /// </summary>
        public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ParamListDollar)) != null) ) {
                return BindFunctorSegmentFromCdr(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindFunctorSegmentFromCdr(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFunctorSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a SegmentAtom running from exp to Compound.nil, covering every argument
        /// of the parameter-list form.
        /// </summary>
        public Flowable BindFunctorSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.Params, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Same pattern again for DoubleDollarModifiers, leading to the Modifiers binding; this is
        /// the first test match runs.
        /// </summary>
        public Flowable MatchLeadingSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleDollarModifiers)) != null) ) {
                return BindLeadingSegmentFromCdr(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindLeadingSegmentFromCdr(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindLeadingSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Modifiers to a SegmentAtom running from exp to Compound.nil, covering every
        /// argument of the modifiers form.
        /// </summary>
        public Flowable BindLeadingSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.Modifiers, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Continuation dispatcher whose labels correspond to those passed to
        /// GenericInternalFunction in this class. state holds the remaining list, the environment
        /// and the globals in that order, and arg is the frame produced by the previous stage.
        /// Label 2 runs BindPairAndRecurse, 1 runs BindSingleRest and 0 runs BindLastElement; any
        /// other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retCallValue = null;
            switch (label) {
                case 0: 
                    retCallValue = BindLastElement(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 1: 
                    retCallValue = BindSingleRest(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 2: 
                    retCallValue = BindPairAndRecurse(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
            }
            return retCallValue;
        }
        
        /// <summary>
        /// The base receives MethodDeclKeyword while the instance's type is set to VjBodyDecl. The
        /// constructor also defines VjBodyDecl in the given environment as this instance; Install
        /// declares that type before calling here.
        /// </summary>
        public RelationType(Environment e, Globals g) : 
                base(TranslationSymbols.MethodDeclKeyword) {
            this.env = e;
            this.globals = g;
            this.type = TranslationSymbols.VjBodyDecl;
            e.defineVariable(TranslationSymbols.VjBodyDecl, this);
        }
    }
}
