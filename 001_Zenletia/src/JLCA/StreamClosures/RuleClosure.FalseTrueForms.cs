/*
 * Matches s-expressions and character lists against fixed patterns and yields binding frames. Each
 * matcher returns KStream.theEmptyStream when it fails. When it succeeds it returns a Frame
 * (itself a Flowable) or an interleaved stream of frames. One path checks or binds the two
 * operands of FlagFunctor forms whose last two elements are the TRUE and FALSE constants. Another
 * walks a string's characters: it needs a leading Quote, splits the rest at a
 * RuntimeConstants.Space element into Segment and TailSegment ranges, and ends on CloseParen.
 * EvaluateQuery tries that string path first and falls back to binding the raw tree, and
 * ProcessRules runs passes over RuleList and assembles Result. Frames are threaded through by
 * reassigning the result of addBinding, and other positions and alternatives are handed to
 * numbered promises and continuations on this closure.
 */
namespace Zenletia.JLCA.StreamClosures
{
    
    
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Succeeds only when exp is equalp to RuntimeConstants.OpenParen, and then returns the
        /// incoming frame unchanged, so a match adds no bindings. Any other element gives the empty
        /// stream. The env and globals parameters are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.OpenParen))) == false) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }

        /// <summary>
        /// Starts from the empty PairFrame.nil, so bindings made here never inherit a caller's
        /// frame. For a non-empty list, the first form goes to EvaluateBinaryForm. Through flatmap,
        /// each frame it yields is passed to the continuation registered as 0x19 on this closure,
        /// together with the remaining forms, env and globals. An empty list gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tflow = EvaluateBinaryForm(exp.car, cframe, env, globals);
                return tflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x19, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a list of exactly one form, for example (f) but not () or (f g). That form
        /// goes to EvaluateUnaryForm with the caller's frame, and every other shape yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateUnaryForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The expression is tested with wfeFunctorCheckExpression against FlagFunctor. A non-null
        /// result is treated as a Compound, and its cdr, everything after the head, is the argument
        /// list handed to MatchFalseTrueForm. A null result means the form does not pass that
        /// functor check, and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp2;
            if (((object)(exp2 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FlagFunctor)))))) != null)) {
                return MatchFalseTrueForm(exp2.cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks, without binding anything, that the argument list has exactly four elements
        /// shaped (a b FALSE TRUE). Here a must equal the first value already bound to FirstOperand
        /// in cframe, and b the first value bound to SecondOperand. The tests run in order, and the
        /// first failure returns the empty stream; success returns cframe unchanged. Example: with
        /// FirstOperand bound to p and SecondOperand to q, (p q FALSE TRUE) matches, while (p q
        /// TRUE FALSE) fails at the third element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseTrueForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 4)) {
                // This relies on cframe already binding FirstOperand and SecondOperand. Among the
                // methods here, BindTrueFalseForm is the one that makes those bindings.
                if ((cframe.getBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FirstOperand)).firstValue().equalp(exp.car) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Advancing exp after each check keeps exp.car on the next positional element. The
                // length test above guarantees that all four cars exist.
                exp = exp.cdr;
                if ((cframe.getBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SecondOperand)).firstValue().equalp(exp.car) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                // The third and fourth elements are compared with the TRUE and FALSE constants
                // themselves through equalp; they are not evaluated as conditions.
                if ((exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same FlagFunctor check as EvaluateUnaryForm, but hands the arguments to
        /// BindTrueFalseForm, which creates the operand bindings instead of comparing against them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBinaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp2;
            if (((object)(exp2 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FlagFunctor)))))) != null)) {
                return BindTrueFalseForm(exp2.cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects exactly four arguments shaped (a b TRUE FALSE), the reverse constant order of
        /// MatchFalseTrueForm. It binds FirstOperand to a and SecondOperand to b before testing the
        /// constants. If either test fails, the extended frame is dropped and the empty stream is
        /// returned, so partial bindings never reach the caller. Example: (x y TRUE FALSE) yields
        /// cframe plus FirstOperand=x and SecondOperand=y, while (x y FALSE TRUE) yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrueFalseForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 4)) {
                // exp.car is cast straight to Flowable, so the element itself becomes the bound
                // value, with no evaluation.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FirstOperand), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SecondOperand), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                if ((exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs three steps in a fixed order and returns the value of Result. First, RuleList is
        /// pushed through two ifinternalfunction stages and forced. Next, Result is defined. Last,
        /// RuleList goes through two other stages and is forced again. forceAllSolutions is called
        /// on each pipeline and its return value is discarded, so these pipelines run for their
        /// effects, not their values. The first pass runs before Result is defined and the second
        /// after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // flatmap feeds every value from RuleList into the first stage and every value of that
            // into the second. Each stage object is built with this closure, env and globals.
            env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.RuleList)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(0x1052, 0x1051, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(0x1054, 0x1053, this, env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Result),
                env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.WrapFunction)).apply(
                    env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.JoinFunction)).apply(
                        env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Prefix)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.DotText).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ExecutingSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ExecutingContext))).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                            env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Separator)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FlagFunctor)).apply(
                                    env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FirstOperand)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                        env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SecondOperand)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),
                                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // By this point Result holds WrapFunction applied to a three-element list. The first
            // element is JoinFunction applied to (Prefix, DotText, the value MUtils.theexecuting
            // builds from ExecutingSymbol and ExecutingContext). The second is Separator, and the
            // third is FlagFunctor applied to (FirstOperand, SecondOperand, TRUE, TRUE). Every
            // name except the constants was looked up in env when Result was defined.
            env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.RuleList)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(0x1056, 0x1055, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(0x1058, 0x1057, this, env, globals)).forceAllSolutions();
            // Result is looked up again instead of using defineVariable's return value, so the
            // caller gets whatever Result holds after the second RuleList pass.
            return env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Result));
        }

        /// <summary>
        /// Builds the quoted tree (AlternativeKeyword (FlagFunctor FirstOperand SecondOperand TRUE
        /// FALSE) (FlagFunctor FirstOperand SecondOperand FALSE TRUE)). It applies ReadFunction to
        /// the list (nil TildeA 'tree) and keeps the head of the result as queryTree. If queryTree
        /// matches through ParseStringAtom, ConvertFunction is applied to the Segment binding of
        /// the first solution. Otherwise queryTree is bound as Query and returned. FALSE comes back
        /// only when that fallback also yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp queryTree = env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ReadFunction)).apply(
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.TildeA).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AlternativeKeyword),
                            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FlagFunctor),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FirstOperand),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SecondOperand),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))),
                            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FlagFunctor),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FirstOperand),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SecondOperand),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE),
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))),
                            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead();
            // Matcher results are compared with theEmptyStream by reference, so a matcher signals
            // failure only by returning that shared instance.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cflow = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // ParseStringAtom starts from an empty frame, so every binding it produces comes from
            // matching queryTree alone.
            if (((object)(cflow = ParseStringAtom(queryTree, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                // Only the head of cflow is used: the first solution's frame is adjoined to env so
                // the Segment lookup below can find it. Any later solutions are not taken.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(cflow.getHead()))));
                // Segment is combined with Compound.nil through appendFunc, and the result is the
                // argument list given to ConvertFunction.
                return env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ConvertFunction)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Segment)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // The fallback binds the unparsed queryTree under Query in a new empty frame.
                if (((object)(cflow = BindResult(queryTree, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(cflow.getHead()))));
                    return env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Query));
                }
                else {
                    // Globals.FALSE is returned as a value in place of a stream of frames.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Binds Query to expr exactly as given, without inspecting it, and returns the extended
        /// frame as a single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Query), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom is accepted. Its characters become a Compound list through toCharList
        /// and are matched from EvaluateStringTail. Any other Sexp, including a list, gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return EvaluateStringTail((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList()), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The character list must start with the RuntimeConstants.Quote element and have at least
        /// one more character. The character after the quote goes to InterleaveOperand. Each frame
        /// that yields is passed, with the remaining characters, env and globals, to the
        /// continuation registered as 0x18. A list holding only the quote, or no characters at all,
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.Quote)))) {
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tflow = InterleaveOperand(exp.car, cframe, env, globals);
                return tflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x18, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the Segment scan with both its start and its current position at the head of exp,
        /// so the segment begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for a split point. Segment is bound to a SegmentAtom running from iseg to the
        /// current position, and StripSegmentHead is tried at each position. The first position
        /// that succeeds returns at once, with its frames interleaved with promise 0x17, which
        /// receives that position, iseg and the pre-binding frame. A failed position widens the
        /// segment by one element. Example: on (x y Space z CloseParen), x and y fail, the segment
        /// grows to cover x y, and the Space position succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframe2 keeps the frame as the caller passed it, without the Segment binding added
            // below, and that is the frame handed to the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cflow = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Segment), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (((object)(cflow = StripSegmentHead(exp, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    return cflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0x17, new object[] {
                                exp,
                                iseg,
                                cframe2,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                // setEnd moves the end of seg to the new position, so the segment spans every
                // element skipped so far.
                seg.setEnd(exp);
            }
            // After the loop exp is Compound.nil. StripSegmentHead fails on nil, so a scan with no
            // matching position ends with the empty stream.
            return StripSegmentHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exp to start with the RuntimeConstants.Space element and drops it. The
        /// TailSegment scan then starts on what follows, with the tail segment starting empty.
        /// Anything else, including nil, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StripSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.Space)))) {
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return InterleaveTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Performs the same scan as InterleaveSegments, but binds TailSegment and asks
        /// EvaluateLastSegment at each position. That check succeeds only when one element remains,
        /// so the tail segment grows until just the last element is left. Example: on (z
        /// CloseParen) the first position holds two elements and fails. The segment then widens to
        /// z, and (CloseParen) matches through InterleaveElement. Further alternatives are handed
        /// to promise 0x16 with the matching position, iseg and the original frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cflow = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.TailSegment), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (((object)(cflow = EvaluateLastSegment(exp, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    return cflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0x16, new object[] {
                                exp,
                                iseg,
                                cframe2,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached only when no position matched. EvaluateLastSegment fails on nil, so this
            // returns the empty stream.
            return EvaluateLastSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches a list of exactly one element and passes that element to InterleaveElement with
        /// the current frame. Empty or longer lists fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return InterleaveElement(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first source is MatchAlternativeTwo, which accepts only CloseParen. Its result,
        /// empty or not, is interleaved with promise 0x15, which receives the same element and the
        /// frame from before the call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cflow = null;
            cflow = MatchAlternativeTwo(exp, cframe, env, globals);
            return cflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0x15, new object[] {
                        exp,
                        cframe2,
                        env,
                        globals}));
        }

        /// <summary>
        /// Succeeds only when exp is equalp to RuntimeConstants.CloseBracket, returning cframe with
        /// no new bindings. Everything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.CloseBracket))) == false) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }

        /// <summary>
        /// Applies the same test for RuntimeConstants.CloseParen. Because a Frame is itself a
        /// Flowable, returning cframe yields exactly one solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuntimeConstants.CloseParen))) == false) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }

        /// <summary>
        /// Handles the first character after the quote. FilterFrameOnAltKeyword supplies the first
        /// stream of frames, which is interleaved with promise 0x14; that promise holds the same
        /// character, the caller's frame, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cflow = null;
            cflow = FilterFrameOnAltKeyword(exp, cframe, env, globals);
            return cflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0x14, new object[] {
                        exp,
                        cframe2,
                        env,
                        globals}));
        }
    }
}
