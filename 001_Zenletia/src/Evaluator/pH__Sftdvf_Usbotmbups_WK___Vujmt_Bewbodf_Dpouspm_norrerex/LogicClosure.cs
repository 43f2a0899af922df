/*
 * Implements four closure bodies for an s-expression evaluator, and the id given to the
 * constructor picks which one apply runs. Each body works on environment variables named by
 * GrammarSymbols. It reads them with lookupVariable, combines them through the Less, Equal, Plus
 * and Slash functions looked up the same way, and writes results back with setVariable.
 * Conditional choices are flatmap stages holding ifinternalfunction objects, each built from two
 * numeric labels plus this closure and its environment. ifmethod maps each label to the expression
 * for that branch. Two bodies take no arguments and end by applying Update; the other two first
 * bind one argument into a new frame.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Bewbodf_Dpouspm_norrerex
{
	using GrammarSymbols = Zenletia.JLCA.AdvanceControl.GrammarSymbols;
	using IntegerConstants = Zenletia.JLCA.AdvanceControl.IntegerConstants;
    /// <summary>
    /// Stores the environment through the base constructor. apply builds each body's scope from
    /// that inherited env, not from its own parameters.
    /// </summary>
    public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Labels arrive in pairs, one pair per ifinternalfunction created below: 2753 to 2760
        /// serve ResolveSecondClause, 2761 to 2768 ResolveFirstClause, 2769 and 2770
        /// ExpandAlternatives, and 2771 and 2772 ExpandSequence. Each case evaluates only its own
        /// branch in the env it receives, so a lookup such as NClassesSymbol resolves through any
        /// frame the caller adjoined.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // 2771 and 2772 are the pair ExpandSequence uses: either the current ClassElements
                // value, or ClassAdvance passed together with 1 to Plus.
                case 2771:
                    result = env.lookupVariable(GrammarSymbols.ClassElementsSymbol);
                    break;
                case 2772:
                    // cross with consFunc conses a value onto the list built to its right, so with
                    // ClassAdvance 2 the argument list is (2 1). exp is passed as null.
                    result = env.lookupVariable(GrammarSymbols.PlusSymbol).apply(env.lookupVariable(GrammarSymbols.ClassAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)IntegerConstants.One).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // 2769 and 2770 repeat the same shape for ExpandAlternatives, using FileElements
                // and FileAdvance.
                case 2769:
                    result = env.lookupVariable(GrammarSymbols.FileElementsSymbol);
                    break;
                case 2770:
                    result = env.lookupVariable(GrammarSymbols.PlusSymbol).apply(env.lookupVariable(GrammarSymbols.FileAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)IntegerConstants.One).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // 2767 and 2768 give ResolveFirstClause the value it stores into ClassElements:
                // Zero, or the NClasses argument bound by BindSingleArgument.
                case 2767:
                    result = IntegerConstants.Zero;
                    break;
                case 2768:
                    result = env.lookupVariable(GrammarSymbols.NClassesSymbol);
                    break;
                // 2765 and 2766 finish the ClassTotal chain. Zero is the alternative to dividing
                // FileTotal by FileElements, which with values 12 and 4 hands the list (12 4) to
                // Slash.
                case 2765:
                    result = IntegerConstants.Zero;
                    break;
                case 2766:
                    result = env.lookupVariable(GrammarSymbols.SlashSymbol).apply(env.lookupVariable(GrammarSymbols.FileTotalSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.FileElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // 2763 and 2764 form the middle stage, where one branch yields FALSE outright and
                // the other runs the Less test of FileAdvance against FileElements.
                case 2763:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2764:
                    result = env.lookupVariable(GrammarSymbols.LessSymbol).apply(env.lookupVariable(GrammarSymbols.FileAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.FileElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // 2761 and 2762 form the first stage, turning the outcome of the Equal test into
                // TRUE or FALSE for the next stage to branch on.
                case 2761:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2762:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                // 2753 to 2760 mirror 2761 to 2768 one level down: Block variables take the place
                // of File ones, File ones take the place of Class ones, and NElements is the bound
                // argument.
                case 2759:
                    result = IntegerConstants.Zero;
                    break;
                case 2760:
                    result = env.lookupVariable(GrammarSymbols.NElementsSymbol);
                    break;
                case 2757:
                    result = IntegerConstants.Zero;
                    break;
                case 2758:
                    result = env.lookupVariable(GrammarSymbols.SlashSymbol).apply(env.lookupVariable(GrammarSymbols.BlockTotalSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.BlockElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                case 2755:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2756:
                    result = env.lookupVariable(GrammarSymbols.LessSymbol).apply(env.lookupVariable(GrammarSymbols.BlockAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.BlockElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                case 2753:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2754:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Recomputes ClassAdvance from the Less test of ClassAdvance against ClassElements, with
        /// labels 2772 and 2771 giving the two outcomes. The stored value is therefore either
        /// ClassAdvance plus one or ClassElements. The assignment is forced before Update is
        /// applied to an empty argument list, and Update's stream becomes the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(GrammarSymbols.ClassAdvanceSymbol, env.lookupVariable(GrammarSymbols.LessSymbol).apply(env.lookupVariable(GrammarSymbols.ClassAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.ClassElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2772, 2771, this, env, globals))).forceAllSolutions();
            return env.lookupVariable(GrammarSymbols.UpdateSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }

        /// <summary>
        /// Sets ClassAdvance back to zero, then moves FileAdvance against FileElements with labels
        /// 2770 and 2769, the same way ExpandSequence moves ClassAdvance. Both assignments are
        /// forced before Update is applied, so Update sees ClassAdvance at zero.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(GrammarSymbols.ClassAdvanceSymbol, IntegerConstants.Zero).forceAllSolutions();
            env.setVariable(GrammarSymbols.FileAdvanceSymbol, env.lookupVariable(GrammarSymbols.LessSymbol).apply(env.lookupVariable(GrammarSymbols.FileAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.FileElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2770, 2769, this, env, globals))).forceAllSolutions();
            return env.lookupVariable(GrammarSymbols.UpdateSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }

        /// <summary>
        /// Matches an argument list of exactly one element. (7) yields a frame binding
        /// NClassesSymbol to 7, while () or (7 8) yields theEmptyStream, which apply treats as no
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test comes first, and && keeps cdr from being read on the empty list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GrammarSymbols.NClassesSymbol, exp.car));
                return newFrame;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// When called from apply, env carries the NClasses binding. ClassTotal is set through
        /// three chained stages: the Equal test of FileElements against zero, a TRUE/FALSE stage
        /// that may run the Less test of FileAdvance against FileElements, and a last stage
        /// choosing between Zero and FileTotal divided by FileElements. ClassElements then becomes
        /// NClasses or Zero by that Less test, and the stream that resets ClassAdvance to zero is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(GrammarSymbols.ClassTotalSymbol, env.lookupVariable(GrammarSymbols.EqualSymbol).apply(env.lookupVariable(GrammarSymbols.FileElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)IntegerConstants.Zero).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2762, 2761, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2764, 2763, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2766, 2765, this, env, globals))).forceAllSolutions();
            // Both assignments read FileAdvance, FileElements and FileTotal, which
            // ExpandAlternatives and ResolveSecondClause write, so the results depend on which of
            // those ran before.
            env.setVariable(GrammarSymbols.ClassElementsSymbol, env.lookupVariable(GrammarSymbols.LessSymbol).apply(env.lookupVariable(GrammarSymbols.FileAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.FileElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2768, 2767, this, env, globals))).forceAllSolutions();
            return env.setVariable(GrammarSymbols.ClassAdvanceSymbol, IntegerConstants.Zero);
        }

        /// <summary>
        /// Uses the same matching rule as BindSingleArgument, but binds the single element to
        /// NElementsSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GrammarSymbols.NElementsSymbol, exp.car));
                return newFrame;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Counterpart of ResolveFirstClause one level down. FileTotal comes from the chain over
        /// BlockElements, BlockAdvance and BlockTotal. FileElements becomes NElements or Zero by
        /// the Less test of BlockAdvance against BlockElements. FileAdvance is reset to zero as the
        /// returned stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first two assignments are each forced with forceAllSolutions before the next
            // statement runs, while the last one is handed back to the caller unforced.
            env.setVariable(GrammarSymbols.FileTotalSymbol, env.lookupVariable(GrammarSymbols.EqualSymbol).apply(env.lookupVariable(GrammarSymbols.BlockElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)IntegerConstants.Zero).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2754, 2753, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2756, 2755, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2758, 2757, this, env, globals))).forceAllSolutions();
            env.setVariable(GrammarSymbols.FileElementsSymbol, env.lookupVariable(GrammarSymbols.LessSymbol).apply(env.lookupVariable(GrammarSymbols.BlockAdvanceSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(GrammarSymbols.BlockElementsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2760, 2759, this, env, globals))).forceAllSolutions();
            return env.setVariable(GrammarSymbols.FileAdvanceSymbol, IntegerConstants.Zero);
        }
        /// <summary>
        /// Selects the body apply runs: 3 is ExpandSequence, 2 ExpandAlternatives, 1
        /// ResolveFirstClause and 0 ResolveSecondClause.
        /// </summary>
        private int closureid = 0;
        public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        => this.closureid = cid;
        /// <summary>
        /// Matches args against the chosen body's pattern and runs the body in the stored env
        /// extended by the resulting frame, returning the body's stream. exp is consulted only when
        /// the pattern fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Holds the match outcome: a frame on success or theEmptyStream on failure, and it is
            // tested after the switch.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern_argument = null;
            switch (this.closureid)
            {
                // The argument-free bodies match only an empty list and run in env adjoined with
                // the empty PairFrame.nil, so they add no bindings of their own.
                case 3:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        pattern_argument = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // getHead supplies the Frame that adjoin expects, the same route the
                        // one-argument cases take.
                        result = this.ExpandSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pattern_argument.getHead()), globals);
                    }
                    else pattern_argument = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        pattern_argument = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = this.ExpandAlternatives(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pattern_argument.getHead()), globals);
                    }
                    else pattern_argument = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // For the one-argument bodies, the Bind method builds the frame, and the body runs
                // only when the argument list matched.
                case 1:
                    pattern_argument = this.BindSingleArgument(args, env, globals);
                    if (pattern_argument != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ResolveFirstClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pattern_argument.getHead()), globals);
                    break;
                case 0:
                    pattern_argument = this.BindFirstArgument(args, env, globals);
                    if (pattern_argument != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ResolveSecondClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pattern_argument.getHead()), globals);
                    break;
            }
            // After a failed match, the CallXOperator symbol gives an empty stream and any other
            // SymbolAtom is returned as it is. Anything else raises UnknownErrorException, whose
            // message is "Out of the language" when exp is null.
            if (pattern_argument == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == GrammarSymbols.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString(
                ));
            return result;
        }
    }
}
