/*
 * Builds the runtime's starting environment. Primitives are installed first, then a SequenceForm
 * is built on the environment and forced, and then six special-form symbols are each defined to a
 * fresh scope made by one of the Define...Frame builders. Each builder adjoins an empty frame,
 * seeds it with state variables at neutral defaults (FALSE, the empty string or nil), and creates
 * its closures with that same adjoined environment, so the closures and the state share one scope.
 * The builder returns that scope, which becomes the symbol's value.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex
{
    /// <summary>
    /// Shared string atoms stored as defaults and names by the builders below; the fields are
    /// static and not readonly, so reassigning one changes what every later builder stores.
    /// </summary>
    public class StringConstants
    {
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnPaint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_EventArg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("base");
    }

    public class PrimitiveLibrary : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs the setup in a fixed order and returns 1 once all steps have run. Each
        /// defineVariable result is cast to Sexp and forced with forceAllSolutions before the next
        /// step starts.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Primitives go in before any frame builder runs; DefineRangeFrame looks up Vb7Symbol
            // through env, so that name must be reachable by then.
            PrimitivesInitializer.initializeprimitives(env);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SequenceForm(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SpecialFormSymbols.RenameVarEnvSymbol, DefinePathFrame(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SpecialFormSymbols.SearchDeclEnvSymbol, DefineStatusFrame(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SpecialFormSymbols.QualifyVarRefEnvSymbol, DefineRangeFrame(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SpecialFormSymbols.SearchVarRefEnvSymbol, DefineStateFrame(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SpecialFormSymbols.SearchDeclAndRefEnvSymbol, DefineFlagFrame(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SpecialFormSymbols.FixContainerPaintEnvSymbol, DefinePaintFixFrame(env, globals))).forceAllSolutions();
            return 1;
        }

        /// <summary>
        /// Scope for FixContainerPaintEnvSymbol: a search name starting empty, a RuleClosure setter
        /// with id 1 and a RuleClosure call handler with id 2.
        /// </summary>
        public Flowable DefinePaintFixFrame(Environment env, Globals globals)
        {
            // Rebinding env to the adjoined scope means each defineVariable below, and the
            // environment given to each closure, is the new scope rather than the caller's.
            env = env.adjoin(PairFrame.nil);
            Flowable defined = env.defineVariable(SpecialFormSymbols.BadParameterNameToSearchSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.SetBadParameterNameSymbol, new RuleClosure(1, env, globals));
            // CallSymbol is first defined to itself and then to its closure, the same two-step
            // pattern the other builders use for their handled symbols.
            env.defineVariable(SpecialFormSymbols.CallSymbol, SpecialFormSymbols.CallSymbol);
            env.defineVariable(SpecialFormSymbols.CallSymbol, new RuleClosure(2, env, globals));
            return env;
        }

        /// <summary>
        /// FieldDeclSymbol and IdSymbol are each bound to themselves and then to their rule
        /// closures.
        /// </summary>
        public Flowable DefineFlagFrame(Environment env, Globals globals)
        {
            env = env.adjoin(PairFrame.nil);
            // Five state variables start neutral: two flags at FALSE, the code and usage lists at
            // nil, and the found name empty; the init, setter and field-declaration closures below
            // share this scope.
            Flowable defined = env.defineVariable(SpecialFormSymbols.InitQuerySymbol, Globals.FALSE);
            env.defineVariable(SpecialFormSymbols.FoundSymbol, Globals.FALSE);
            env.defineVariable(SpecialFormSymbols.CodeSymbol, Compound.nil);
            env.defineVariable(SpecialFormSymbols.IsUsedSymbol, Compound.nil);
            env.defineVariable(SpecialFormSymbols.FoundVarNameSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.InitSymbol, new RuleClosure3(1, env, globals));
            env.defineVariable(SpecialFormSymbols.SetInfoSymbol, new RuleClosure3(2, env, globals));
            env.defineVariable(SpecialFormSymbols.FieldDeclSymbol, SpecialFormSymbols.FieldDeclSymbol);
            env.defineVariable(SpecialFormSymbols.FieldDeclSymbol, new RuleClosure3(3, env, globals));
            env.defineVariable(SpecialFormSymbols.IdSymbol, SpecialFormSymbols.IdSymbol);
            // IdSymbol's handler is a RuleClosure with id 0, unlike the RuleClosure3 instances
            // above it.
            env.defineVariable(SpecialFormSymbols.IdSymbol, new RuleClosure(0, env, globals));
            return env;
        }

        /// <summary>
        /// Scope for SearchVarRefEnvSymbol: a found flag at FALSE and an empty searched name, a
        /// RuleClosure2 setter with id 3 and a RuleClosure3 handler for IdSymbol with id 0.
        /// </summary>
        public Flowable DefineStateFrame(Environment env, Globals globals)
        {
            env = env.adjoin(PairFrame.nil);
            Flowable defined = env.defineVariable(SpecialFormSymbols.SearchedVarRefFoundSymbol, Globals.FALSE);
            env.defineVariable(SpecialFormSymbols.SearchedNameSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.SetInfoSymbol, new RuleClosure2(3, env, globals));
            env.defineVariable(SpecialFormSymbols.IdSymbol, SpecialFormSymbols.IdSymbol);
            env.defineVariable(SpecialFormSymbols.IdSymbol, new RuleClosure3(0, env, globals));
            return env;
        }

        /// <summary>
        /// Scope for QualifyVarRefEnvSymbol: an empty name, and TargetLanguageSymbol bound to
        /// whatever Vb7Symbol resolves to when this builder runs.
        /// </summary>
        public Flowable DefineRangeFrame(Environment env, Globals globals)
        {
            env = env.adjoin(PairFrame.nil);
            Flowable defined = env.defineVariable(SpecialFormSymbols.NameSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.TargetLanguageSymbol, env.lookupVariable(SpecialFormSymbols.Vb7Symbol));
            env.defineVariable(SpecialFormSymbols.SetInfoSymbol, new RuleClosure2(1, env, globals));
            env.defineVariable(SpecialFormSymbols.IdSymbol, SpecialFormSymbols.IdSymbol);
            env.defineVariable(SpecialFormSymbols.IdSymbol, new RuleClosure2(2, env, globals));
            return env;
        }

        /// <summary>
        /// Scope for SearchDeclEnvSymbol: a declaration-found flag at FALSE and an empty searched
        /// name, a RuleClosure4 setter with id 3 and a RuleClosure2 handler for FieldDeclSymbol
        /// with id 0.
        /// </summary>
        public Flowable DefineStatusFrame(Environment env, Globals globals)
        {
            env = env.adjoin(PairFrame.nil);
            Flowable defined = env.defineVariable(SpecialFormSymbols.SearchedDeclFoundSymbol, Globals.FALSE);
            env.defineVariable(SpecialFormSymbols.SearchedDeclNameSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.SetInfoSymbol, new RuleClosure4(3, env, globals));
            env.defineVariable(SpecialFormSymbols.FieldDeclSymbol, SpecialFormSymbols.FieldDeclSymbol);
            env.defineVariable(SpecialFormSymbols.FieldDeclSymbol, new RuleClosure2(0, env, globals));
            return env;
        }

        /// <summary>
        /// Scope for RenameVarEnvSymbol: the old and new names both start empty, and RuleClosure4
        /// instances with ids 0, 1 and 2 handle SetInfo, Id and FieldsDecl, all sharing this one
        /// scope.
        /// </summary>
        public Flowable DefinePathFrame(Environment env, Globals globals)
        {
            env = env.adjoin(PairFrame.nil);
            Flowable defined = env.defineVariable(SpecialFormSymbols.OldNameSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.NewNameSymbol, StringConstants.EmptyString);
            env.defineVariable(SpecialFormSymbols.SetInfoSymbol, new RuleClosure4(0, env, globals));
            env.defineVariable(SpecialFormSymbols.IdSymbol, SpecialFormSymbols.IdSymbol);
            env.defineVariable(SpecialFormSymbols.IdSymbol, new RuleClosure4(1, env, globals));
            env.defineVariable(SpecialFormSymbols.FieldsDeclSymbol, SpecialFormSymbols.FieldsDeclSymbol);
            env.defineVariable(SpecialFormSymbols.FieldsDeclSymbol, new RuleClosure4(2, env, globals));
            return env;
        }
    }
}
