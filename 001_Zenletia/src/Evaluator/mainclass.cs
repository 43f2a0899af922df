/*
 * Starts the Kablok runtime from the command line and runs a fixed start-up sequence. Main turns
 * the argument strings into a list, wraps it in a SegmentAtom and passes it to mainmethod. On
 * first use, mainmethod creates the shared globals and user environment, installs primitives and
 * binds the arguments. It then runs a long chain of initializers against that same env and globals
 * in a fixed order. Finally it defines a series of closures under language symbols, forcing each
 * result at once, and returns the forced result of the entry-point definition.
 */
namespace Zenletia.Evaluator
{
	using System;

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Entry class; the env and globals it works on are not declared here, so they come from
	/// MainBase and persist on the instance across mainmethod calls.
	/// </summary>
	public class mainclass : Zenletia.Kablok.Runtime.utils.MainBase
	{

    /// <summary>
    /// Builds the runtime state and returns the Flowable produced by forcing the entry-point
    /// definition; arguments is bound into the environment only when this call is the one that
    /// creates that environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable mainmethod(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arguments)
		{
      // Setup runs only when both fields are still null, so a second call on the same instance
      // reuses the existing environment and does not rebind the arguments.
      if (globals == null && env == null)
      {
        globals= new Zenletia.Kablok.Runtime.evaluator.Globals();
				// Globals is reinitialized before its user environment is read on the next line,
				// so env is taken from the freshly set up state.
				globals.reinitializeKablok();
        env= globals.THE_USER_ENVIRONMENT;
        // Primitives go into env before the arguments binding and before any initializer below
        // runs.
        PrimitivesInitializer.initializeprimitives(env);
        // Makes the command-line SegmentAtom reachable under the language's arguments symbol in
        // the user environment.
        env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.CommandLineArgumentsSymbol,arguments));
      }
      // Every initializer from here on receives the same env and globals and runs in the listed
      // order, so whatever an earlier one adds to env is already present when a later one runs;
      // reordering these lines changes what each one can see.
      new Zenletia.JLCA.Evaluator.StatisticsInitializer().initialize(env, globals);
      new Zenletia.JLCA.Profiling.ProfilerInitializer().initialize(env, globals);
      new Zenletia.JLCA.Closures.IoInitializer().initialize(env, globals);
      new Zenletia.JLCA.Closures2.BuiltinRegistry().initialize(env, globals);
      new Zenletia.JLCA.ClosureAtoms.MigrationSymbolsModule().initialize(env, globals);
      new Zenletia.JLCA.Interfaces.InterfaceInitializer().initialize(env, globals);
      new Zenletia.JLCA.Closures3.BootstrapFile().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_DTibsq_Svmft_dtibsq_svmft_norrerex.ExpListLoader().initialize(env, globals);
      new Zenletia.JLCA.RuleEvaluation.Bootstrapper().initialize(env, globals);
      new Zenletia.Evaluator.ClassDeclaration.ClassDeclarationModule().initialize(env, globals);
      new Zenletia.ExpressionRules.SpecialDeclarationLoader().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex.LibraryLoader().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.ModuleLoader().initialize(env, globals);
      new Zenletia.Evaluator.FieldDeclarations.BootstrapFile().initialize(env, globals);
      new Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.Bootstrapper().initialize(env, globals);
      new Zenletia.JLCA.Bootstrap.BootstrapFile().initialize(env, globals);
      new Zenletia.JLCA.ComInteropRules.ComDirectivesInitializer().initialize(env, globals);
      new Zenletia.JLCA.Definitions.BootstrapFile().initialize(env, globals);
      new Zenletia.JLCA.LogicRules.ModuleLoader().initialize(env, globals);
      new Zenletia.JLCA.Closures4.EnvironmentInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex.ScriptModule().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex.ParserBootstrap().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.Bootstrapper().initialize(env, globals);
      new Zenletia.Evaluator.Invocations.InvocationFile().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex.FileInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.MigrationRuleFile().initialize(env, globals);
      new Zenletia.JLCA.FlowControlStatements.FlowControlInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex.Loader().initialize(env, globals);
      new Zenletia.JLCA.AdvanceControl.ProgramLoader().initialize(env, globals);
      new Zenletia.JLCA.Closures5.PrimitiveLibrary().initialize(env, globals);
      new Zenletia.JLCA.Evaluation.MappingTableFile().initialize(env, globals);
      new Zenletia.JLCA.StatementControl.Bootstrap2().initialize(env, globals);
      new Zenletia.JLCA.ClosureRules.LabelsConflictsInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex.ArgumentListBuilder().initialize(env, globals);
      new Zenletia.JLCA.DefaultValues.DefaultValuesLoader().initialize(env, globals);
      new Zenletia.JLCA.Sexpressions.PrimitivesModule().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex.PrimitiveLibraryLoader().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex.PrimitiveLibrary().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_bxu_dpogmjdut_norrerex.ProfilerLoader().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.EnvironmentInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex.EnvironmentInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex.RenamingBootstrapper().initialize(env, globals);
      new Zenletia.Evaluator.Grammar.EnvironmentBootstrap().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex.Bootstrap2().initialize(env, globals);
      new Zenletia.JLCA.VolatileSegments.VolatileInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex.PrimitiveLoader().initialize(env, globals);
      new Zenletia.JLCA.AwtEventHandling.LanguageLoader().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.PrimitiveBootstrapper().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__Bqqmfut_norrerex.AppletBootstrap().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex.LibraryInitializer().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex.EncapsulationFunctionsFile().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex.PreludeFile().initialize(env, globals);
      new Zenletia.JLCA.StreamClosures.RuntimeInitializer().initialize(env, globals);
      new Zenletia.Evaluator.InvocationFunctions.StartupScript().initialize(env, globals);
      new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.EnvironmentInitializer().initialize(env, globals);
      new Zenletia.JLCA.Closures6.AwtSpecialMapsFile().initialize(env, globals);
      new Zenletia.Evaluator.MapFunctionMethod.AppletScript().initialize(env, globals);
      new Zenletia.JLCA.CodeBehindMigration.CodeBehindInitializer().initialize(env, globals);
      // Forces nil repeatedly and then forces the returned nil once more, before any definition
      // below. After that, each defineVariable result is cast to Sexp and forced immediately, so
      // each definition is forced before the next one is made; several symbols are passed to
      // defineVariable more than once in a row, with closures of the same type and different
      // numeric indexes.
      ForceNilSolutions(env,globals).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.CompareSegmentsSymbol,new SyntaxClosure(0,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.CompareSegmentsSymbol,new SyntaxClosure(1,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.CompareSegmentsSymbol,new SyntaxClosure(2,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.ResolveConflictsSymbol,new SyntaxClosure(3,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.ResolveConflictsSymbol,new SegmentMatchClosure(0,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.ResolveAccessModifiersConflictsSymbol,new SegmentMatchClosure(1,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.ResolveAccessModifiersConflictsSymbol,new SegmentMatchClosure(2,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.PreProcessObjectSymbol,new SegmentMatchClosure(3,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.PreProcessObjectSymbol,new SpecialFormClosure(0,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.PreProcessObjectSymbol,new SpecialFormClosure(1,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.PreProcessObjectSymbol,new SpecialFormClosure(2,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.PreProcessFilesSymbol,new SpecialFormClosure(4,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.TranslateFilesSymbol,new SpecialFormClosure2(0,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.InitMigrationSymbol,new SpecialFormClosure2(3,env,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.CurrentProjectNameSymbol,TranslationConstants.EmptyString)).forceAllSolutions();
      // Only this last definition's forced result reaches the caller; the results of the earlier
      // forced definitions are discarded, and Main drops this one too.
      return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LanguageSymbols.EntryPointSymbol,new FormClosure(0,env,globals))).forceAllSolutions();
    }
    /// <summary>
    /// Forces the shared nil compound repeatedly and returns that same nil, so the caller can force
    /// it once more in a chained call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNilSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The loop count is fixed and does not depend on env, globals or any input.
      for (int i= 0; i < 40; i++)
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
    /// <summary>
    /// Process entry point: converts args into a Kablok list, runs a new mainclass on it and
    /// ignores the Flowable that mainmethod returns.
    /// </summary>
    public static void Main(string[] args)
    {
      // Starts from nil, the empty list, so with no arguments the SegmentAtom wraps nil.
      var result= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         // Prepending each argument builds the list back to front; for args a, b the loop first
         // gives (a), then (b a).
         for (int i= 0; i < args.Length; i++)
           result= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(args[i]),result);
         // Reversing restores the command-line order, turning (b a) into (a b).
         result= result.reverse();
         // A new instance is made for each run, and the ordered list goes into the SegmentAtom
         // with nil as its second constructor argument.
         new mainclass().mainmethod(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
    }
	}
}
