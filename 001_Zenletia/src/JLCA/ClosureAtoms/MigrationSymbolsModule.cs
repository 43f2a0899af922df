/*
 * Installs the primitives into an environment, then binds each migration symbol this module names
 * to a closure, to a literal, or to the symbol itself, and finally binds one log entry per
 * numbered logm- field of MigrationSymbols. Each closure is built from an index together with the
 * same env and globals, and the index is the only argument that changes between instances of one
 * class. Each definition's result is cast to Sexp and forced before the next line runs, so
 * bindings happen one at a time in the order written. DefineLogEntries runs last and looks up
 * epair in the same environment, so epair must already be bound there by then.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.ClosureAtoms;

namespace Zenletia.JLCA.ClosureAtoms
{
    using ListPrimitiveFlow = Zenletia.JLCA.ClosureAtoms.QueryClosure5;
    /// <summary>
    /// Declares no fields of its own. Everything it sets up lives in the Environment passed to
    /// initialize.
    /// </summary>
    public class MigrationSymbolsModule : FileBase
    {
        /// <summary>
        /// Several symbols, such as AddSupport, ApplyJspClassNameLogPatch and PrintWarning, are
        /// defined several times in a row with different closures. What a later defineVariable does
        /// to an earlier binding is decided by Environment, so reordering or dropping one of these
        /// lines may change what a call sees. Returns 1 when every definition completes. An
        /// exception from any definition ends the method early.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Runs before any definition, so the primitives are in env before any closure is
            // handed that env and before DefineLogEntries looks up epair.
            PrimitivesInstaller.initializeprimitives(env);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddReference, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddAssemblyInfo, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.GenerateStrongNameKey, new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.InitSupportManager, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddSupport, new ListPrimitiveFlow(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddSupport, new ListPrimitiveFlow(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddSupport, new ListPrimitiveFlow(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.GetSupportClassName, new ListPrimitiveFlow(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.GetStringRes, new QueryClosure4(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.InitWin32ApiManager, new QueryClosure4(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddWin32Api, new QueryClosure4(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddWin32Api, new QueryClosure4(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AddWin32Api, new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.GetWin32ApiClassName, new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.RsMigrationLog, Literals.Zero)).forceAllSolutions();
            // After the defineVariable above, this assigns zero again, so RsMigrationLog holds
            // zero once initialize finishes, whatever the definition did with an existing binding.
            // setVariable's result is forced directly, without the Sexp cast the definitions need.
            env.setVariable(MigrationSymbols.RsMigrationLog, Literals.Zero).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.InitErrorManager, new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ApplyJspClassNameLogPatch, new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ApplyJspClassNameLogPatch, new MatchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ApplyJspClassNameLogPatch, new MatchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ApplyJspSectionLogPatch, new MatchClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ApplyJspSectionLogPatch, new MatchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.WriteToLog, new RelationalClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.RsUpdateStatus, new RelationalClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.RsUpdatePercent, new RelationalClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.LogGetNum, new ExpressionClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.LogGetNum, new ExpressionClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.DoDisplayLog, new ExpressionClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.DoDisplayLog, new ExpressionClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.UpgradeTodo, MigrationSymbols.UpgradeTodo)).forceAllSolutions();
            // log-ewi-params and log-add-support build the log instructions that do-print-warning
            // (RuleClosure RunExecutionStep/RunExecutionStepEmpty), add-support (QueryClosure5) and
            // add-win32api (QueryClosure2/4) hand to the statements control's add-log-instruction,
            // which keeps them per block until close-block commits them. Nothing reads the result
            // but commit-log-instruction, whose clauses (the statement-control module, named with
            // these two in its StatementSymbols) match an instruction by its head: so each is
            // defined as itself, like UpgradeTodo above, and applying it builds the node it heads,
            // (log-ewi-params code params…) or (log-add-support manager num flag).
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.LogEwiParams, MigrationSymbols.LogEwiParams)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.LogAddSupport, MigrationSymbols.LogAddSupport)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.MakeTodo, new FormClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.SourceWarning, new FormClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.EwiNameFix, new FormClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ApplyEwiParamPatch, new FormClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NormalizeEwiParams, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.DoPrintWarning, new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new RecursiveRuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new RecursiveRuleClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new RecursiveRuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new RecursiveRuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new QueryClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new QueryClosure3(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new QueryClosure3(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new QueryClosure3(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new MacroPrimitiveFlow(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new MacroPrimitiveFlow(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new MacroPrimitiveFlow(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.PrintWarning, new MacroPrimitiveFlow(3, env, globals))).forceAllSolutions();
            // Called after all the explicit definitions. It calls env.lookupVariable for epair
            // once for each numbered logm- field, so epair has to be resolvable in env at this
            // point.
            DefineLogEntries(env, globals);
            // 1 is the only value this method returns. No failure code exists, and errors surface
            // as exceptions.
            return 1;
        }

        /// <summary>
        /// The log entries this module names (logm-...-N), each (epair N entry), which no file
        /// defined. The evidence: make-todo, do-display-log and log-get-num take an entry as
        /// (epair num message) (FormClosure 0, ExpressionClosure 3 and 1; log-get-num answers the
        /// number), ewi-name-fix evaluates an entry's name to reach it (RuleClosure.ResolveTail), and
        /// each entry's name ends in its number (the migration log's codes, as Literals.Code1073).
        /// The message, which do-display-log hands to get-string-res, is the entry itself: nothing
        /// shows another. Entries without a number (logm-invalid-error, ...) stay undefined.
        /// </summary>
        private void DefineLogEntries(Environment env, Globals globals)
        {
            // Reflection over the public fields of MigrationSymbols, so a new numbered logm- field
            // there gets its entry without any change to this method.
            foreach (System.Reflection.FieldInfo field in typeof(MigrationSymbols).GetFields())
            {
                // The as cast gives null for a field that holds something other than a SymbolAtom.
                // Such fields get an empty name on the next line and are never defined.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom entry = field.GetValue(null) as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                // The name is the symbol's printed text from ToString. The prefix test below is
                // case-sensitive and needs a lower-case logm- start.
                string name = entry == null ? "" : entry.ToString();
                // Receives the text after the last hyphen. For logm-meth-diff-behave-1073,
                // LastIndexOf finds the hyphen before 1073, Substring gives "1073", and num
                // becomes 1073. For logm-invalid-error the tail "error" fails TryParse, so no
                // entry is bound.
                long num;
                // Builds the two-element list (num entry) from two cons cells ending in nil and
                // applies epair to it, passing null as the second argument of apply. It then binds
                // the result under the entry's own symbol, so evaluating logm-...-1073 yields that
                // epair value.
                if (name.StartsWith("logm-") && long.TryParse(name.Substring(name.LastIndexOf('-') + 1), out num))
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(entry, env.lookupVariable(MigrationSymbols.Epair).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(num).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, entry.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            }
        }
    }
}
