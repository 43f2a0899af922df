/*
 * Implements three closure atoms whose apply method checks an argument list against the arity
 * chosen by closureid, adjoins the matched frame to the captured environment and runs a body
 * method in it. RegisterMachineClosure keeps the method-translation state. AdvanceState saves
 * CurrentMethod and CurrentSection into OldMethod and OldSection and builds a new section name,
 * and InitializeState restores them. It also appends to and reads FooterComments, while
 * AccumulateClosure appends to HeaderComments and stores and reads EmbeddedComments. When the
 * arguments don't fit, each apply shown falls back the same way: an empty stream under
 * CallXOperator, the expression itself if it is a symbol, or else an UnknownErrorException.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public partial class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Each case pairs a binder with a body. The binder returns a frame for a matching argument
        /// list or KStream.theEmptyStream, and only a match reaches the body, which runs in env
        /// extended by that frame. A closureid with no case leaves sol and environments null, so
        /// null is returned without reaching the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable sol = null;
            Flowable environments = null;
            switch (closureid)
            {
                case 6:
                    environments = BindSingleElement(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = BuildSingleton(env.adjoin((Frame)environments.getHead()), globals);
                    break;
                case 5:
                    environments = MatchSingleElement(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = ReduceElements(env.adjoin((Frame)environments.getHead()), globals);
                    break;
                case 4:
                    environments = BindSingleElement2(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = ReduceSingleElements(env.adjoin((Frame)environments.getHead()), globals);
                    break;
                case 3:
                    environments = EvaluateRule(args, env, globals);
                    // Under CallXOperator only this case keeps every matched environment: it
                    // flatmaps them through internal function 50 with globals, where the other
                    // cases use only the head frame.
                    if (environments != KStream.theEmptyStream)
                        if (exp != TranslationSymbols.CallXOperator)
                            sol = ExecuteQuery(env.adjoin((Frame)environments.getHead()), globals);
                        else
                            sol = environments.flatmap(new GenericInternalFunction(this, 50, new object[] { globals }));
                    break;
                case 2:
                    environments = MatchArguments(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = EvaluateMatch(env.adjoin((Frame)environments.getHead()), globals);
                    break;
                case 1:
                    // A zero-argument rule: only Compound.nil matches, and the empty frame
                    // PairFrame.nil is adjoined so the body runs with no new bindings. Any
                    // argument makes the match fail.
                    if (args == Compound.nil)
                    {
                        environments = PairFrame.nil;
                        sol = EvaluateConditionalBody(env.adjoin((Frame)environments.getHead()), globals);
                    }
                    else
                    {
                        environments = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    environments = BindSingleArgument(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = ApplyCrossedArguments(env.adjoin((Frame)environments.getHead()), globals);
                    break;
            }
            // Fallback for a failed match. A CallXOperator call yields an empty stream, so the
            // caller sees no solutions. A SymbolAtom exp is returned unchanged. Any other exp
            // throws, with its text as the message or, for null, a fixed message.
            if (environments == KStream.theEmptyStream)
            {
                if (exp == TranslationSymbols.CallXOperator)
                    sol = KStream.theEmptyStream;
                else
                {
                    if (exp is SymbolAtom)
                        sol = exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return sol;
        }
    }

    /// <summary>
    /// Closure over the method-translation state and the footer comment list, with closureid
    /// choosing which body apply runs: 3 runs InitializeState, 2 runs AdvanceState, 1 runs
    /// ReadCollected and 0 runs AppendCollected.
    /// </summary>
    public class RegisterMachineClosure : ClosureAtom
    {
        /// <summary>
        /// Set once by the constructor and read only by the switch in apply.
        /// </summary>
        private int closureid = 0;
        public RegisterMachineClosure(int cid, Environment env, Globals globals) : base(env) => closureid = cid;
        /// <summary>
        /// Branch bodies for the conditional built in AdvanceState: label 925 yields the MethodName
        /// variable, label 926 yields the ConstructorName variable, and any other label yields
        /// null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable sol = null;
            switch (label)
            {
                case 925:
                    sol = env.lookupVariable(TranslationSymbols.MethodName);
                    break;
                case 926:
                    sol = env.lookupVariable(TranslationSymbols.ConstructorName);
                    break;
            }
            return sol;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable sol = null;
            Flowable environments = null;
            switch (closureid)
            {
                // Cases 3 to 1 accept only an empty argument list. Case 0 takes exactly one
                // argument, which is bound to Comments.
                case 3:
                    if (args == Compound.nil)
                    {
                        environments = PairFrame.nil;
                        sol = InitializeState(env.adjoin((Frame)environments.getHead()), globals);
                    }
                    else
                    {
                        environments = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        environments = PairFrame.nil;
                        sol = AdvanceState(env.adjoin((Frame)environments.getHead()), globals);
                    }
                    else
                    {
                        environments = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        environments = PairFrame.nil;
                        sol = ReadCollected(env.adjoin((Frame)environments.getHead()), globals);
                    }
                    else
                    {
                        environments = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    environments = BindSingleArgument(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = AppendCollected(env.adjoin((Frame)environments.getHead()), globals);
                    break;
            }
            if (environments == KStream.theEmptyStream)
            {
                if (exp == TranslationSymbols.CallXOperator)
                    sol = KStream.theEmptyStream;
                else
                {
                    if (exp is SymbolAtom)
                        sol = exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return sol;
        }
        /// <summary>
        /// Leaves the state that AdvanceState set up. Both inside flags go false, and CurrentMethod
        /// and CurrentSection return to the values saved in OldMethod and OldSection. LocalClasses
        /// is reset to a fresh Segment(), and IsNativeMethod becomes true; that setVariable result
        /// is returned.
        /// </summary>
        public Flowable InitializeState(Environment env, Globals globals)
        {
            // Each intermediate assignment is forced with forceAllSolutions so it takes effect
            // before the next step reads the environment. Only the final setVariable is left for
            // the caller.
            env.setVariable(TranslationSymbols.InsideInitForm, Globals.FALSE).forceAllSolutions();
            env.setVariable(TranslationSymbols.InsideFunction, Globals.FALSE).forceAllSolutions();
            env.setVariable(TranslationSymbols.CurrentMethod, env.lookupVariable(TranslationSymbols.OldMethod)).forceAllSolutions();
            env.setVariable(TranslationSymbols.CurrentSection, env.lookupVariable(TranslationSymbols.OldSection)).forceAllSolutions();
            env.setVariable(TranslationSymbols.LocalClasses, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.setVariable(TranslationSymbols.IsNativeMethod, Globals.TRUE);
        }
        /// <summary>
        /// Enters a method. It must save CurrentMethod and CurrentSection into OldMethod and
        /// OldSection before overwriting them, because InitializeState restores from there. Only
        /// one level is saved, so two calls without InitializeState between them lose the first
        /// saved pair.
        /// </summary>
        public Flowable AdvanceState(Environment env, Globals globals)
        {
            env.setVariable(TranslationSymbols.OldMethod, env.lookupVariable(TranslationSymbols.CurrentMethod)).forceAllSolutions();
            env.setVariable(TranslationSymbols.OldSection, env.lookupVariable(TranslationSymbols.CurrentSection)).forceAllSolutions();
            // CurrentMethod becomes Self, the function flag goes on, IsNativeMethod goes off and
            // NewVarCountersLocal gets a fresh Bag().
            env.setVariable(TranslationSymbols.CurrentMethod, env.lookupVariable(TranslationSymbols.Self)).forceAllSolutions();
            env.setVariable(TranslationSymbols.InsideFunction, Globals.TRUE).forceAllSolutions();
            env.setVariable(TranslationSymbols.IsNativeMethod, Globals.FALSE).forceAllSolutions();
            env.setVariable(TranslationSymbols.NewVarCountersLocal, env.lookupVariable(TranslationSymbols.Bag).apply(Compound.nil, null, globals)).forceAllSolutions();
            // The new CurrentSection is StringAppend over four parts: the result of
            // RenameIfNeeded, OpenParen, ParamListToString(Params, EmptyString) and CloseParen.
            // RenameIfNeeded receives four arguments: NameSymbol; a name chosen through ifmethod
            // labels 926 and 925 by the EqualPredicate test of ReturnType against
            // ConstructorKeyword(); StringAppend(CurrentClassName, Dot, NameSymbol); and Zero.
            return env.setVariable(TranslationSymbols.CurrentSection, env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.RenameIfNeeded).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConstructorKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(926, 925, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, SharedAtoms.Dot.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, SharedAtoms.Zero.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, SharedAtoms.OpenParen.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamListToString).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, SharedAtoms.EmptyString.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, SharedAtoms.CloseParen.cross(Compound.consFunc, Compound.nil)))), null, globals));
        }
        /// <summary>
        /// Returns the current FooterComments value and changes nothing.
        /// </summary>
        public Flowable ReadCollected(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.FooterComments);
        }
        /// <summary>
        /// Matches a list of exactly one element and binds that element to Comments. For example,
        /// (c) gives a frame with Comments = c, while nil or (c d) gives KStream.theEmptyStream,
        /// which sends apply to its fallback.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frames = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frames = frames.addBinding(new Binding(TranslationSymbols.Comments, exp.car));
                return frames;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Appends rather than replaces. The stored FooterComments list is concatenated with the
        /// bound Comments via appendFunc, passed through Segment and written back, and the
        /// setVariable result is returned.
        /// </summary>
        public Flowable AppendCollected(Environment env, Globals globals)
        {
            return env.setVariable(TranslationSymbols.FooterComments, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.FooterComments).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.Comments).cross(Compound.appendFunc, Compound.nil)), null, globals));
        }
    }

    /// <summary>
    /// Uses the same dispatch scheme for two other comment stores: 3 reads HeaderComments, 2
    /// appends one argument to it, 1 reads EmbeddedComments and 0 replaces EmbeddedComments.
    /// </summary>
    public class AccumulateClosure : ClosureAtom
    {
        private int closureid = 0;
        public AccumulateClosure(int cid, Environment env, Globals globals) : base(env) => closureid = cid;
        /// <summary>
        /// Only cases 2 and 0 take an argument, exactly one each. Cases 3 and 1 accept only nil.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable sol = null;
            Flowable environments = null;
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        environments = PairFrame.nil;
                        sol = ReadTally(env.adjoin((Frame)environments.getHead()), globals);
                    }
                    else
                    {
                        environments = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    environments = BindSingleTerm(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = AppendTally(env.adjoin((Frame)environments.getHead()), globals);
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        environments = PairFrame.nil;
                        sol = ReadResult(env.adjoin((Frame)environments.getHead()), globals);
                    }
                    else
                    {
                        environments = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    environments = BindSingleValue(args, env, globals);
                    if (environments != KStream.theEmptyStream)
                        sol = StoreResult(env.adjoin((Frame)environments.getHead()), globals);
                    break;
            }
            if (environments == KStream.theEmptyStream)
            {
                if (exp == TranslationSymbols.CallXOperator)
                    sol = KStream.theEmptyStream;
                else
                {
                    if (exp is SymbolAtom)
                        sol = exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return sol;
        }
        public Flowable ReadTally(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.HeaderComments);
        }
        /// <summary>
        /// Same one-element match as BindSingleValue: exactly one argument is bound to Comments,
        /// and any other list gives the empty stream.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame frames = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frames = frames.addBinding(new Binding(TranslationSymbols.Comments, exp.car));
                return frames;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds HeaderComments exactly as AppendCollected builds FooterComments: the old list,
        /// then the new Comments, passed through Segment.
        /// </summary>
        public Flowable AppendTally(Environment env, Globals globals)
        {
            return env.setVariable(TranslationSymbols.HeaderComments, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.Comments).cross(Compound.appendFunc, Compound.nil)), null, globals));
        }
        public Flowable ReadResult(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.EmbeddedComments);
        }
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame frames = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frames = frames.addBinding(new Binding(TranslationSymbols.Comments, exp.car));
                return frames;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Unlike AppendTally this overwrites. The assignment is forced first, so the lookup that
        /// follows returns the newly stored Comments rather than the earlier value.
        /// </summary>
        public Flowable StoreResult(Environment env, Globals globals)
        {
            env.setVariable(TranslationSymbols.EmbeddedComments, env.lookupVariable(TranslationSymbols.Comments)).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.EmbeddedComments);
        }
    }
}
