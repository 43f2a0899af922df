/*
 * Runs four interpreter closures for a file-migration driver, with the body chosen by `closureid`.
 * `apply` checks the argument list against a fixed arity and binds each argument in a new frame
 * adjoined to the captured environment. Closure 3 resets the per-run state. Closure 0 maps closure
 * 1 over three lists. Closure 1 loads, evaluates and writes one file, and sends a user-thrown
 * exception to closure 2, which either rethrows it or logs it. Conditionals are handed to
 * `ifinternalfunction` as pairs of numeric labels, and `ifmethod` holds the bodies those labels
 * run.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using static Zenletia.Kablok.Runtime.evaluator.Globals;
using static Zenletia.Kablok.Runtime.matcher.MUtils;
using SymbolTableDotNet = Zenletia.JLCA.SymbolTableDotNet;
using GlobalVarSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex.SymbolConstants;

namespace Zenletia.Evaluator
{
	/// <summary>
	/// Closure whose behaviour depends on the id given at construction; the environment passed to
	/// the base constructor is the one each matched frame is adjoined to.
	/// </summary>
	public class SpecialFormClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the body `apply` runs: 0, 1, 2 or 3; any other value matches no case.
		/// </summary>
		private int closureid=0;

		/// <summary>
		/// The `globals` argument is not stored; every method receives it again on each call.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}

		/// <summary>
		/// Branch bodies for the label pairs passed to `ifinternalfunction` below; each case pairs
		/// with its neighbour (4397/4398 for the target-language test, 4395/4396 for the cancel
		/// test, and so on). A label not listed here returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable answer=null;
			switch(label)
			{
				case 4397:
					answer=env.setVariable(LanguageSymbols.ForCsharpSymbol, TRUE);
					break;
				case 4398:
					answer=env.setVariable(LanguageSymbols.ForVbSymbol, TRUE);
					break;
				case 4395:
					answer=TRUE;
					break;
				case 4396:
					answer=RaiseUserError(env, globals);
					break;
				case 4393:
					answer=TRUE;
					break;
				// Builds the additional pretty-printer info by string-appending the servlet label,
				// a comma and the current servlet class.
				case 4394:
					answer=env.setVariable(LanguageSymbols.PrettyPrinterAdditionalInfoSymbol,
						env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(
							TranslationConstants.ServletLabel.cross(Compound.consFunc,
								TranslationConstants.Comma.cross(Compound.consFunc,
									env.lookupVariable(LanguageSymbols.ServletClassSymbol).cross(Compound.consFunc, Compound.nil))),
							null, globals));
					break;
				case 4391:
					answer=TRUE;
					break;
				// Writes a second file named target plus the code-behind extension, with contents
				// from the code-behind manager's `GetResult`.
				case 4392:
					answer=env.lookupVariable(LanguageSymbols.WriteFileSymbol).apply(
						env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(
							env.lookupVariable(LanguageSymbols.TargetSymbol).cross(Compound.consFunc,
								TranslationConstants.CbExtension.cross(Compound.consFunc, Compound.nil)),
							null, globals).cross(Compound.consFunc,
							theexecuting(new Compound(LanguageSymbols.GetResultSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.CodeBehindManagerSymbol))
								.apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals);
					break;
				case 4389:
					answer=TRUE;
					break;
				case 4390:
					answer=theexecuting(new Compound(LanguageSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol))
						.apply(Compound.nil, null, globals);
					break;
				case 4387:
					answer=FALSE;
					break;
				case 4388:
					answer=env.lookupVariable(LanguageSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 4385:
					answer=TRUE;
					break;
				// Opens a profiler block tagged with the environment-comments label.
				case 4386:
					answer=theexecuting(new Compound(LanguageSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol))
						.apply(TranslationConstants.EnvironmentCommentsLabel.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 4383:
					answer=FALSE;
					break;
				case 4384:
					answer=env.lookupVariable(LanguageSymbols.IsProfilingEnvironmentsSymbol);
					break;
			}
			return answer;
		}

		/* apply of function  */

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// `cframe` is either the bound frame or the empty stream; an id outside 0–3 leaves
			// both `cframe` and `answer` null, so null is returned without reaching the fallback
			// below.
			Flowable answer=null;
			Flowable cframe=null;

			switch(closureid)		{
				case 2:
					cframe = MatchSingleArgument(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer=BindCatchHandler(env.adjoin((Frame) (cframe.getHead())),globals);
					break;
				case 1:
					cframe = MatchThreeArguments(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer=RunWithCatch(env.adjoin((Frame) (cframe.getHead())),globals);
					break;
				case 3:
					cframe = MatchSingleOperand(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer=EvaluateGuardedBody(env.adjoin((Frame) (cframe.getHead())),globals);
					break;
				case 0:
					cframe = MatchFourArguments(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer=DefineLocalClosure(env.adjoin((Frame) (cframe.getHead())),globals);
					break;
			}

			// On an arity mismatch, the call-operator symbol yields the empty stream, any other
			// symbol is returned unchanged, and anything else raises `UnknownErrorException` with
			// its text, or "Out of the language" for null.
			if (cframe == KStream.theEmptyStream)
				if (exp == LanguageSymbols.CallXOperatorSymbol) answer=KStream.theEmptyStream;
				else if (exp is SymbolAtom) answer =exp;
				else throw new UnknownErrorException((exp == null) ? "Out of the language"
							: exp.ToString());

			return answer;
		}

		/// <summary>
		/// Matches exactly one argument and binds it to `TargetPath`: (a) binds a, while nil or (a
		/// b) give the empty stream.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe=cframe.addBinding(new Binding(LanguageSymbols.TargetPathSymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resets state for a run rooted at `TargetPath`. Every intermediate call is forced with
		/// `forceAllSolutions` so its effect happens before the next step; the final statistics
		/// call is returned unforced.
		/// </summary>
		public Flowable EvaluateGuardedBody(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.InitDebugSymbol).apply(
				env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(
					env.lookupVariable(LanguageSymbols.TargetPathSymbol).cross(Compound.consFunc,
						TranslationConstants.KablokLogFileName.cross(Compound.consFunc, Compound.nil)),
					null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals).forceAllSolutions();
			env.setVariable(LanguageSymbols.UsingAdoSymbol, FALSE).forceAllSolutions();
			// The tables a migration fills start empty at each one (the globals' loader makes them
			// once): the records the rules keep across its files (properties, renamings, method
			// modifiers, maps to non-virtual methods, AWT special methods, callback renamings,
			// possible default values) and the maps' hits that entry-point writes.
			foreach (SymbolAtom table in new[] { GlobalVarSymbols.PropertyTable, GlobalVarSymbols.RenamingTable, GlobalVarSymbols.MethodModifiersTable, GlobalVarSymbols.MapToNonVirtualMethods,
				GlobalVarSymbols.AwtSpecialMethods, GlobalVarSymbols.CallbackChanged, GlobalVarSymbols.PossibleDefaultValues, GlobalVarSymbols.MapsCounter })
				env.setVariable(table, env.lookupVariable(GlobalVarSymbols.MakeHash).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Compares the target language with Vb7 and, through labels 4397/4398, sets either the
			// VB or the C# flag to TRUE.
			env.lookupVariable(LanguageSymbols.EqualSymbol).apply(
				env.lookupVariable(LanguageSymbols.TargetLanguageSymbol).cross(Compound.consFunc,
					env.lookupVariable(LanguageSymbols.Vb7Symbol).cross(Compound.consFunc, Compound.nil)),
				null, globals).flatmap(new ifinternalfunction(4398,4397,this,env,globals)).forceAllSolutions();
			// The symbol-table manager is created with the integer one as its only argument.
			env.setVariable(LanguageSymbols.StPlusManagerSymbol,
				env.lookupVariable(LanguageSymbols.CSymbolTableManagerInstanceSymbol).apply(
					TranslationConstants.IntegerOne.cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(LanguageSymbols.DotnetSymbolTableSymbol, GetSymbolTable(env, globals)).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(
				TranslationConstants.MapsLinkerModeLabel.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The maps-linker flag is set to zero and then written to the debug log after its
			// label.
			env.setVariable(LanguageSymbols.MapsLinkerActiveSymbol, TranslationConstants.IntegerZero).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(
				env.lookupVariable(LanguageSymbols.MapsLinkerActiveSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.InitSupportManagerSymbol).apply(Compound.nil,null,globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.InitWin32ApiManagerSymbol).apply(Compound.nil,null,globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.InitErrorManagerSymbol).apply(Compound.nil,null,globals).forceAllSolutions();
			// Statistics go to `TargetPath` joined with the stats file name, through the
			// `InitStatistics` member of the statistics-control object.
			return theexecuting(new Compound(LanguageSymbols.InitStatisticsSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.StatisticsControlSymbol)).apply(
				env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(
					env.lookupVariable(LanguageSymbols.TargetPathSymbol).cross(Compound.consFunc,
						TranslationConstants.StatsFileName.cross(Compound.consFunc, Compound.nil)),
					null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals);
		}

		/// <summary>
		/// Wraps the instance returned by `SymbolTableDotNet.GetInstance` in a new native
		/// expression on each call.
		/// </summary>
		public Flowable GetSymbolTable(Environment env, Globals globals)
		{
			return (new NativeTypedExpression(SymbolTableDotNet.GetInstance()));
		}

		/// <summary>
		/// Needs exactly four arguments, bound in order to `Tl`, source file names, target file
		/// names and source files; any other length gives the empty stream.
		/// </summary>
		public Flowable MatchFourArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 4){
				cframe=cframe.addBinding(new Binding(LanguageSymbols.TlSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LanguageSymbols.SourceFileNamesSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LanguageSymbols.TargetFileNamesSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LanguageSymbols.SourceFilesSymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines the pretty-printer info as empty in this frame before mapping, so the per-file
		/// closures set it there and not in an outer scope.
		/// </summary>
		public Flowable DefineLocalClosure(Environment env, Globals globals)
		{
			env.defineVariable(LanguageSymbols.PrettyPrinterAdditionalInfoSymbol, TranslationConstants.EmptyString).forceAllSolutions();
			// Passes closure 1 (which takes three arguments) to `MapSegment` together with the
			// three lists, with this environment captured as its parent.
			return env.lookupVariable(LanguageSymbols.MapSegmentSymbol).apply(
				new SpecialFormClosure2(1, env, globals).cross(Compound.consFunc,
					env.lookupVariable(LanguageSymbols.SourceFileNamesSymbol).cross(Compound.consFunc,
						env.lookupVariable(LanguageSymbols.TargetFileNamesSymbol).cross(Compound.consFunc,
							env.lookupVariable(LanguageSymbols.SourceFilesSymbol).cross(Compound.consFunc, Compound.nil)))),
				null, globals);
		}

		/// <summary>
		/// Binds three arguments in order to `Source`, `Target` and `SourceName`; a list of any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable MatchThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 3){
				cframe=cframe.addBinding(new Binding(LanguageSymbols.SourceSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LanguageSymbols.TargetSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LanguageSymbols.SourceNameSymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunWithCatch(Environment env, Globals globals)
		{
			return TryEvaluate(env, globals);
		}

		/// <summary>
		/// Runs one file's translation; a `UserThrownKablokException` thrown from it is caught
		/// here, not passed up.
		/// </summary>
		public Flowable TryEvaluate(Environment env, Globals globals)
		{
			Flowable answer=null;
			try{
				answer= ApplyCallFrame(env,globals);
			}catch(UserThrownKablokException e){
				// The exception's type is bound to `Excep` in a fresh frame; only an empty-stream
				// result rethrows the exception unchanged.
				if(AddTypeBinding(e.type,PairFrame.nil,env,globals) == KStream.theEmptyStream)
					throw e;
				// Otherwise closure 2 is flatmapped through a `KCatchInternalFunction` holding the
				// exception, which leads to `BindCatchHandler`.
				answer=new SpecialFormClosure2(2,env,globals).flatmap(new KCatchInternalFunction(e,globals));
			}
			return answer;
		}

		/// <summary>
		/// Binds the single caught value to `E`; an empty or longer argument list gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe=cframe.addBinding(new Binding(LanguageSymbols.ESymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Logs the caught value, then tests it against the cancel-migration symbol.
		/// </summary>
		public Flowable BindCatchHandler(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(
				env.lookupVariable(LanguageSymbols.ESymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Through labels 4395/4396, one outcome rethrows via `RaiseUserError`, which ends this
			// method; the other yields TRUE and continues.
			env.lookupVariable(LanguageSymbols.EqualSymbol).apply(
				env.lookupVariable(LanguageSymbols.ESymbol).cross(Compound.consFunc,
					new QuotedAtom(LanguageSymbols.CancelMigrationSymbol).cross(Compound.consFunc, Compound.nil)),
				null, globals).flatmap(new ifinternalfunction(4396,4395,this,env,globals)).forceAllSolutions();
			// When not rethrown, a formatted unknown-translate-file error naming `Source` is
			// logged and nil is returned, so mapping goes on with the next file.
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(
				env.lookupVariable(LanguageSymbols.FormatSymbol).apply(
					Compound.nil.cross(Compound.consFunc,
						TranslationConstants.UnknownTranslateFileError.cross(Compound.consFunc,
							env.lookupVariable(LanguageSymbols.SourceSymbol).cross(Compound.consFunc, Compound.nil))),
					null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Logs the cancellation message, then applies the interpreter's throw to the caught value
		/// in `E`.
		/// </summary>
		public Flowable RaiseUserError(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(
				TranslationConstants.CancelledTranslateFilesMessage.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(LanguageSymbols.ThrowSymbol).apply(
				env.lookupVariable(LanguageSymbols.ESymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Translates one file and writes it to `Target`. The steps run in order because later ones
		/// read state that earlier ones set.
		/// </summary>
		public Flowable ApplyCallFrame(Environment env, Globals globals)
		{
			env.defineVariable(LanguageSymbols.ResultSymbol, BuildDispatchTable(env, globals)).forceAllSolutions();
			theexecuting(new Compound(LanguageSymbols.AdvanceBlockSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.AdvanceControlSymbol))
				.apply(Compound.nil,null,globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.CrsProjectInfoShowEndConvertSymbol).apply(
				env.lookupVariable(LanguageSymbols.GetProjectSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
					env.lookupVariable(LanguageSymbols.SourceNameSymbol).cross(Compound.consFunc, Compound.nil)),
				null, globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.WriteFileSymbol).apply(
				env.lookupVariable(LanguageSymbols.TargetSymbol).cross(Compound.consFunc,
					env.lookupVariable(LanguageSymbols.ResultSymbol).cross(Compound.consFunc, Compound.nil)),
				null, globals).forceAllSolutions();
			// The JSP and servlet branches run after the main write. The servlet branch must come
			// before the reset below, because it reads `ServletClass`.
			env.lookupVariable(LanguageSymbols.IsJspClassSymbol).flatmap(new ifinternalfunction(4392,4391,this,env,globals)).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.IsServletSymbol).flatmap(new ifinternalfunction(4394,4393,this,env,globals)).forceAllSolutions();
			// The servlet flag and class are cleared so the next file in the mapping starts
			// without them.
			env.setVariable(LanguageSymbols.IsServletSymbol, FALSE).forceAllSolutions();
			env.setVariable(LanguageSymbols.ServletClassSymbol, TranslationConstants.EmptyString).forceAllSolutions();
			// Pretty-prints the target with whatever additional info the servlet branch produced,
			// or the empty string defined earlier.
			env.lookupVariable(LanguageSymbols.CrsProjectInfoPrettyPrintFileSymbol).apply(
				env.lookupVariable(LanguageSymbols.GetProjectSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
					env.lookupVariable(LanguageSymbols.TargetSymbol).cross(Compound.consFunc,
						env.lookupVariable(LanguageSymbols.PrettyPrinterAdditionalInfoSymbol).cross(Compound.consFunc, Compound.nil))),
				null, globals).forceAllSolutions();
			// The info is reset to empty for the next file, and the result of that set is
			// returned.
			return env.setVariable(LanguageSymbols.PrettyPrinterAdditionalInfoSymbol, TranslationConstants.EmptyString);
		}

		/// <summary>
		/// Evaluates the loaded source in the embedded-comments environment, with optional
		/// profiling around it.
		/// </summary>
		public Flowable BuildDispatchTable(Environment env, Globals globals)
		{
			// The first flatmap gives either FALSE or the `IsProfilingEnvironments` value. The
			// second turns that into either a profiler `StartBlock` call or TRUE.
			env.lookupVariable(LanguageSymbols.IsProfilingSymbol)
				.flatmap(new ifinternalfunction(4384,4383,this,env,globals))
				.flatmap(new ifinternalfunction(4386,4385,this,env,globals)).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.CrsProjectInfoShowBeginConvertSymbol).apply(
				env.lookupVariable(LanguageSymbols.GetProjectSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
					env.lookupVariable(LanguageSymbols.SourceNameSymbol).cross(Compound.consFunc, Compound.nil)),
				null, globals).forceAllSolutions();
			// `Res` holds the evaluation of the loaded `Source` after `Arrow` is applied to it; it
			// is defined in this frame and returned below.
			env.defineVariable(LanguageSymbols.ResSymbol,
				env.lookupVariable(LanguageSymbols.EvalSymbol).apply(
					env.lookupVariable(LanguageSymbols.ArrowSymbol).apply(
						env.lookupVariable(LanguageSymbols.LoadSymbol).apply(
							env.lookupVariable(LanguageSymbols.SourceSymbol).cross(Compound.consFunc, Compound.nil),
							null, globals).cross(Compound.consFunc, Compound.nil),
						null, globals).cross(Compound.consFunc,
						env.lookupVariable(LanguageSymbols.EmbeddedCommentsEnvironmentSymbol).cross(Compound.consFunc, Compound.nil)),
					null, globals)).forceAllSolutions();
			// The same two-step test closes the profiler block with `FinishBlock`.
			env.lookupVariable(LanguageSymbols.IsProfilingSymbol)
				.flatmap(new ifinternalfunction(4388,4387,this,env,globals))
				.flatmap(new ifinternalfunction(4390,4389,this,env,globals)).forceAllSolutions();
			return env.lookupVariable(LanguageSymbols.ResSymbol);
		}

		/// <summary>
		/// Adds the exception type as `Excep` to the given frame and returns the new frame.
		/// </summary>
		public Flowable AddTypeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(LanguageSymbols.ExcepSymbol,exp));
			return cframe;
		}
	}
}
