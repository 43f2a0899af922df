/*
 * Runs a translation job on the Kablok runtime: one closure class whose closureid picks one of
 * five argument matchers and bodies. Closure 0 takes six arguments (Tl, source path, target path,
 * project name, output directory name, source files) and binds them in a new frame. It then
 * initializes, runs a preprocessing pass and a translation pass, and writes a counter file and a
 * list file under the target path. Closures 1 and 2 turn a file name into a source or target path,
 * closure 4 wraps a name in quoting text, and closure 3 handles a caught user exception. Optional
 * profiler calls go through ifinternalfunction objects that call back into ifmethod with numeric
 * labels.
 */
namespace Zenletia.Evaluator
{
	
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// The same class serves as the entry closure (id 0) and as the helper closures (ids 1–4) that
    /// the entry body creates. Each helper is built on the environment current at that point, so it
    /// sees the six bindings.
    /// </summary>
    public class FormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Branch bodies chosen by label for the ifinternalfunction objects built in this class.
		/// Labels come in pairs, passed as the first and second constructor arguments. In every
		/// pair the first label yields an action or the value of IsProfilingSymbol, and the second
		/// yields a constant TRUE or FALSE. In each two-stage chain, the lookup/FALSE pair is
		/// flatmapped first over the IsProfiling value, and its output feeds the action/TRUE pair.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A label that no case lists leaves this null, and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch(label)
			{
				
				// Second label of the pair that ends InitializeEnvironment; it yields TRUE and
				// never touches the profiler.
				case 4427:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				// Sends WriteResultsSymbol, with an empty argument list, to the value bound to
				// ProfilerSymbol through MUtils.theexecuting. This is the stream
				// InitializeEnvironment returns without forcing it.
				case 4428:  
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.WriteResultsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 4425:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4426:  
					// Closes the profiler block through FinishBlockSymbol. Labels 4412 and 4420
					// run the same call at the end of the preprocessing and translation passes.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 4423:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 4424:  
					// First stage of a two-stage chain: it passes the current IsProfiling value on
					// to the next ifinternalfunction, while its partner 4423 yields FALSE.
					result = env.lookupVariable(LanguageSymbols.IsProfilingSymbol); 
					break;
				
				case 4421:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4422:  
					// Reached from DefineAndQuoteValue after the equality test against
					// CancelMigrationSymbol. It writes CancelledEntryPointMessage as the single
					// argument to the function bound to WriteDebugSymbol.
					result = env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(TranslationConstants.CancelledEntryPointMessage.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 4419:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4420:  
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 4417:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 4418:  
					result = env.lookupVariable(LanguageSymbols.IsProfilingSymbol); 
					break;
				
				case 4415:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4416:  
					// Opens a profiler block labelled TranslationLabel. The argument list is the
					// label alone, consed onto nil.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(TranslationConstants.TranslationLabel.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 4413:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 4414:  
					result = env.lookupVariable(LanguageSymbols.IsProfilingSymbol); 
					break;
				
				case 4411:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4412:  
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 4409:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 4410:  
					result = env.lookupVariable(LanguageSymbols.IsProfilingSymbol); 
					break;
				
				case 4407:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4408:  
					// Opens the profiler block for the preprocessing pass, labelled
					// PreProcessingLabel; 4412 later closes it.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(TranslationConstants.PreProcessingLabel.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 4405:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 4406:  
					result = env.lookupVariable(LanguageSymbols.IsProfilingSymbol); 
					break;
				
				case 4403:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4404:  
					// Opens the outermost profiler block, labelled EntryPointLabel, at the start
					// of InitializeEnvironment; 4426 closes it near the end.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(TranslationConstants.EntryPointLabel.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 4401:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 4402:  
					result = env.lookupVariable(LanguageSymbols.IsProfilingSymbol); 
					break;
				
				case 4399:  
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
					break;
				
				case 4400:  
					// Resets the profiler before any block is opened. It is reached through the
					// single-stage chain at the top of InitializeEnvironment.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.ResetSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				}
				return result;
			}
			
            /// <summary>
            /// Matcher for closure 0. It accepts only a list of exactly six elements and binds
            /// them, in order, to Tl, SourcePath, TargetPath, ProjectName, OutDirectoryName and
            /// SourceFiles. Any other length returns the empty stream, which apply treats as a
            /// failed match. The frame itself is returned as the Flowable, and apply reads it back
            /// through getHead.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Each addBinding result is reassigned to nframeV, so later bindings are added on
                // top of earlier ones.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframeV = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp.Length() == 6)
				{
				// Each step binds the current head and then moves exp to its tail. For arguments
				// (t s g p o f), t goes to Tl and f to SourceFiles, and exp is nil after the sixth
				// step.
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.TlSymbol, exp.car));
				exp = exp.cdr;
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.SourcePathSymbol, exp.car));
				exp = exp.cdr;
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.TargetPathSymbol, exp.car));
				exp = exp.cdr;
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.ProjectNameSymbol, exp.car));
				exp = exp.cdr;
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.OutDirectoryNameSymbol, exp.car));
				exp = exp.cdr;
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.SourceFilesSymbol, exp.car));
				exp = exp.cdr;
				return nframeV;
				
				}
				// A list of five or seven elements ends here.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            /// <summary>
            /// Body of closure 0, run in the environment extended with the six bindings. Statements
            /// run strictly in order, and each is forced with forceAllSolutions and its value
            /// dropped. Only the final profiler step is returned unforced, so the caller decides
            /// when it runs.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
				// Single-stage chain: the IsProfiling value is flatmapped into the 4400/4399 pair,
				// where 4400 resets the profiler and 4399 yields TRUE.
				env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4400,4399,this,env,globals)).forceAllSolutions();
				// Two-stage chain: 4402/4401 yields the IsProfiling value or FALSE, and that
				// output feeds 4404/4403, which opens the EntryPointLabel block or yields TRUE.
				env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4402,4401,this,env,globals)).flatmap(new ifinternalfunction(4404,4403,this,env,globals)).forceAllSolutions();
				// setVariable copies Tl into TargetLanguageSymbol, and the next line copies
				// ProjectName into CurrentProjectNameSymbol. Later lookups of those names through
				// this environment then see this job's values.
				env.setVariable(LanguageSymbols.TargetLanguageSymbol,env.lookupVariable(LanguageSymbols.TlSymbol)).forceAllSolutions();
				env.setVariable(LanguageSymbols.CurrentProjectNameSymbol,env.lookupVariable(LanguageSymbols.ProjectNameSymbol)).forceAllSolutions();
				// InitMigration receives a one-element argument list holding TargetPath.
				env.lookupVariable(LanguageSymbols.InitMigrationSymbol).apply(env.lookupVariable(LanguageSymbols.TargetPathSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
				env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(TranslationConstants.InitFinalizedMessage.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
				(env.defineVariable(LanguageSymbols.WholeSourceFileNamesSymbol,env.lookupVariable(LanguageSymbols.MapSegmentSymbol).apply(new FormClosure(1,env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.SourceFilesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
				(env.defineVariable(LanguageSymbols.WholeTargetFileNamesSymbol,env.lookupVariable(LanguageSymbols.MapSegmentSymbol).apply(new FormClosure(2,env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.SourceFilesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
				// RunBody, reached through here, reads WholeSourceFileNames and
				// WholeTargetFileNames. The two defineVariable calls above must therefore run
				// first; both map over SourceFiles, using closures 1 and 2 built on this
				// environment. An exception that EvaluateWithCatch rethrows leaves this method
				// before the file writes below.
				this.EvaluateWithCatch(env,globals).forceAllSolutions();
				// The destination path is TargetPath with MapsCounterFileName appended by
				// StringAppend. The content is whatever is bound to MapsCounterSymbol when this
				// line runs.
				env.lookupVariable(LanguageSymbols.WriteFileSymbol).apply(env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(env.lookupVariable(LanguageSymbols.TargetPathSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.MapsCounterFileName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.MapsCounterSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
				// Builds the list file. Closure 4 is mapped over WholeTargetFileNames, the mapped
				// list is crossed with appendFunc and joined by StringAppend, and the string is
				// passed to Format with nil as its first argument. WriteFormatFile writes the
				// result to TargetPath plus ListFileName.
				env.lookupVariable(LanguageSymbols.WriteFormatFileSymbol).apply(env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(env.lookupVariable(LanguageSymbols.TargetPathSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.ListFileName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.FormatSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(env.lookupVariable(LanguageSymbols.MapSegmentSymbol).apply(new FormClosure(4,env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.WholeTargetFileNamesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
				// Closes the EntryPointLabel block: 4424/4423 passes the IsProfiling value on, and
				// 4426 sends FinishBlockSymbol.
				env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4424,4423,this,env,globals)).flatmap(new ifinternalfunction(4426,4425,this,env,globals)).forceAllSolutions();
				// Last step, returned unforced: 4428 sends WriteResultsSymbol to the profiler, or
				// 4427 yields TRUE.
				return env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4428,4427,this,env,globals));
				}
			
            /// <summary>
            /// Matcher for closure 4. It accepts a list with exactly one element and binds it to X;
            /// an empty list, or one with two or more elements, gives the empty stream. The nil
            /// test comes first, so cdr is never read from nil.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				nframe = nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.XSymbol, exp.car));
				return nframe;
				
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            /// <summary>
            /// Body of closure 4. It joins DoubleQuote, the value of X and QuoteFormatDirective, in
            /// that order, with StringAppend. For X equal to "out/m", the result is DoubleQuote
            /// followed by "out/m" followed by QuoteFormatDirective, as one string.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithArgumentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(TranslationConstants.DoubleQuote.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.QuoteFormatDirective.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
            /// <summary>
            /// Runs RunBody and catches only UserThrownKablokException; every other exception
            /// passes through. RunBody forces all its statements except the last one inside this
            /// try. The stream it returns is forced by InitializeEnvironment after this method has
            /// returned.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithCatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				
					try
					{
						result = this.RunBody(env,globals);
					}
					catch(Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException kKablokException)
					{
						// ExtendFrame binds the exception's type to Exp in a fresh frame. If that
						// comparison finds the empty stream, the same exception object is thrown
						// again.
						if(this.ExtendFrame(kKablokException.type,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						throw kKablokException;
						else
						result = new FormClosure(3,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.KCatchInternalFunction(kKablokException,globals));
					}
					return result;
			}
            /// <summary>
            /// Matcher for closure 3. It binds a single-element argument list to E and rejects any
            /// other length with the empty stream.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframeV = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.ESymbol, exp.car));
				return nframeV;
				
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            /// <summary>
            /// Body of closure 3. It writes the value of E through WriteDebug, then calls the
            /// function bound to EqualSymbol on E and a QuotedAtom of CancelMigrationSymbol. The
            /// comparison is flatmapped through 4422/4421: 4422 writes CancelledEntryPointMessage,
            /// and 4421 yields TRUE.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndQuoteValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(env.lookupVariable(LanguageSymbols.ESymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
				return env.lookupVariable(LanguageSymbols.EqualSymbol).apply(env.lookupVariable(LanguageSymbols.ESymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(LanguageSymbols.CancelMigrationSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new ifinternalfunction(4422,4421,this,env,globals));
			}
            /// <summary>
            /// The preprocessing pass followed by the translation pass, each wrapped in an optional
            /// profiler block and an AdvanceControl block. It reads Tl, SourceFiles and the two
            /// WholeFileNames lists, so it must run only after InitializeEnvironment has defined
            /// them.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Opens the PreProcessingLabel profiler block: 4406/4405 passes the IsProfiling
                // value on, then 4408/4407 acts on it.
                env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4406,4405,this,env,globals)).flatmap(new ifinternalfunction(4408,4407,this,env,globals)).forceAllSolutions();
				// Sends InitBlockSymbol to the value of AdvanceControlSymbol with FractionLow,
				// FractionMid and the element count of SourceFiles from SegmentLength. The
				// translation pass below uses FractionMid and FractionHigh, so the two passes
				// share FractionMid.
				Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.InitBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.AdvanceControlSymbol)).apply(TranslationConstants.FractionLow.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.FractionMid.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.SegmentLengthSymbol).apply(env.lookupVariable(LanguageSymbols.SourceFilesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).forceAllSolutions();
				// Reports BeginPreprocessingLabel for the project returned by GetProject; a
				// matching call with EndPreprocessingLabel follows the preprocessing step.
				env.lookupVariable(LanguageSymbols.CrsProjectInfoShowPerformanceStatusSymbol).apply(env.lookupVariable(LanguageSymbols.GetProjectSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.BeginPreprocessingLabel.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
				// PreProcessFiles takes two positional arguments: Tl and the list of full source
				// paths built by closure 1.
				env.lookupVariable(LanguageSymbols.PreProcessFilesSymbol).apply(env.lookupVariable(LanguageSymbols.TlSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.WholeSourceFileNamesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
				env.lookupVariable(LanguageSymbols.CrsProjectInfoShowPerformanceStatusSymbol).apply(env.lookupVariable(LanguageSymbols.GetProjectSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.EndPreprocessingLabel.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
				// Closes the AdvanceControl block opened for preprocessing; FinishBlockSymbol is
				// sent with no arguments.
				Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.AdvanceControlSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
				// Closes the PreProcessingLabel profiler block through 4410/4409, then 4412/4411.
				env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4410,4409,this,env,globals)).flatmap(new ifinternalfunction(4412,4411,this,env,globals)).forceAllSolutions();
				env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(TranslationConstants.PreProcessFinalizedMessage.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
				// Converts the value bound to DontChangeToPropertyTableSymbol with
				// HashtableToSegment and passes it to Eval with nil as a second argument. The
				// outcome is written through WriteDebug.
				env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(env.lookupVariable(LanguageSymbols.EvalSymbol).apply(env.lookupVariable(LanguageSymbols.HashtableToSegmentSymbol).apply(env.lookupVariable(LanguageSymbols.DontChangeToPropertyTableSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
				// Opens the TranslationLabel profiler block through 4414/4413, then 4416/4415.
				env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4414,4413,this,env,globals)).flatmap(new ifinternalfunction(4416,4415,this,env,globals)).forceAllSolutions();
				// Opens the AdvanceControl block for translation, this time with FractionMid and
				// FractionHigh and the same source-file count.
				Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.InitBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.AdvanceControlSymbol)).apply(TranslationConstants.FractionMid.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.FractionHigh.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.SegmentLengthSymbol).apply(env.lookupVariable(LanguageSymbols.SourceFilesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).forceAllSolutions();
				// TranslateFiles receives four positional arguments: Tl, WholeSourceFileNames,
				// WholeTargetFileNames and the bare SourceFiles list.
				env.lookupVariable(LanguageSymbols.TranslateFilesSymbol).apply(env.lookupVariable(LanguageSymbols.TlSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.WholeSourceFileNamesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.WholeTargetFileNamesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.SourceFilesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).forceAllSolutions();
				// Closes the translation AdvanceControl block before the profiler block is closed
				// on the next line, mirroring the opening order in reverse.
				Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LanguageSymbols.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(LanguageSymbols.AdvanceControlSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
				env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4418,4417,this,env,globals)).flatmap(new ifinternalfunction(4420,4419,this,env,globals)).forceAllSolutions();
				// Returned unforced, so this debug write runs only when the caller forces the
				// stream.
				return env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(TranslationConstants.TranslateFinalizedMessage.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				}
            /// <summary>
            /// Adds a binding of Exp to exp on top of cframe and returns the extended frame as the
            /// result. EvaluateWithCatch calls it with an exception type and an empty frame.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.ExpSymbol, exp));
				result = cframe;
				return result;
			}
            /// <summary>
            /// Matcher for closure 2. It binds a single-element argument list to File; any other
            /// length yields the empty stream.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframeV = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.FileSymbol, exp.car));
				return nframeV;
				
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            /// <summary>
            /// Body of closure 2. It joins TargetPath, PathSeparator, OutDirectoryName, File and
            /// PlExtension with StringAppend. With TargetPath "out", OutDirectoryName "gen" and
            /// File "m", the parts are "out", PathSeparator, "gen", "m" and PlExtension, and "gen"
            /// and "m" are joined with nothing between them.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAndApplyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(env.lookupVariable(LanguageSymbols.TargetPathSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.PathSeparator.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.OutDirectoryNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.FileSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.PlExtension.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
			}
            /// <summary>
            /// Matcher for closure 1, with the same shape as MatchOneExpression: one element, bound
            /// to File.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframeV = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				nframeV = nframeV.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LanguageSymbols.FileSymbol, exp.car));
				return nframeV;
				
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            /// <summary>
            /// Body of closure 1. It joins SourcePath, File and AstExtension directly. For
            /// SourcePath "in/" and File "m", it gives "in/m" followed by AstExtension.
            /// </summary>
            public	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(LanguageSymbols.StringAppendSymbol).apply(env.lookupVariable(LanguageSymbols.SourcePathSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LanguageSymbols.FileSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.AstExtension.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			/// <summary>
			/// Selects the matcher and body in apply: 0 is the entry, 1 the source path, 2 the
			/// target path, 3 the catch handler and 4 the quoting.
			/// </summary>
			private int closureid = 0;
			
			/// <summary>
			/// env goes to the ClosureAtom base, and apply later adjoins matched frames onto that
			/// env; globals is not kept.
			/// </summary>
			public FormClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				closureid = cid;
			}
			
			/// <summary>
			/// Each case runs its matcher on args. On a match, the matched frame is adjoined to the
			/// closure's env and the body runs in that extended environment. The exp parameter is
			/// consulted only when matching fails.
			/// </summary>
			public override 		Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Stays null when closureid is outside 0–4, so the fallback below is skipped and
				// null is returned.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameslist = null;
				
				switch(closureid)
				{
					
					case 4:  
						frameslist = MatchOneArgument(args,env,globals); 
						if(frameslist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ApplyWithArgumentList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameslist.getHead()), globals); 
						break;
					
					case 3:  
						frameslist = MatchSingleValue(args,env,globals); 
						if(frameslist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = DefineAndQuoteValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameslist.getHead()), globals); 
						break;
					
					case 2:  
						frameslist = MatchOneExpression(args,env,globals); 
						if(frameslist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = BuildAndApplyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameslist.getHead()), globals); 
						break;
					
					case 1:  
						frameslist = MatchSingleExpression(args,env,globals); 
						if(frameslist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ApplyWithArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameslist.getHead()), globals); 
						break;
					
					case 0:  
						frameslist = BindSixArguments(args,env,globals); 
						if(frameslist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = InitializeEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameslist.getHead()), globals); 
						break;
				}
				// Fallback after a failed match; the else branches belong to the inner ifs. If exp
				// is CallXOperatorSymbol, tested by reference, the result is the empty stream. Any
				// other SymbolAtom is returned as the result. Anything else, including null,
				// throws UnknownErrorException with exp's text, or "Out of the language" for null.
				if(frameslist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if(exp == LanguageSymbols.CallXOperatorSymbol)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
				else
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language":exp.ToString());
				// On a successful match this is the body's stream, which may still be unforced.
				return result;
			}
			
		}

	
}
