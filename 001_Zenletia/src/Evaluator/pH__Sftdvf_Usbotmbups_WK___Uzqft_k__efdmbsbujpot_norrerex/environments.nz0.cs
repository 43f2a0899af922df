/*
 * Implements four callable bodies in one closure class, chosen by the id given at construction. Id
 * 0 resets a few class-related variables. Id 1 loads a long fixed list of type handles, wrapped in
 * profiler start and finish calls. Id 2 unwraps a PercentId form to its single argument, and id 3
 * turns a PercentDot form into a string built from its two arguments. apply matches the arguments
 * against the expected shape, extends the closure's environment with the resulting frame and runs
 * the body there. theEmptyStream means no match, and other matches are tried lazily through
 * promise and function objects that call back into call or ifmethod with a numeric label.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex
{
	/// <summary>
	/// Each instance serves one of the four bodies selected by closureid; the environment handed to
	/// the base constructor is the env that apply and call later extend with matched frames.
	/// </summary>
	public class EvaluationClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs: 0, 1, 2 or 3. Any other value makes apply return null.
		/// </summary>
		private int closureid=0;
		/// <summary>
		/// The env goes to the base class and is kept there; cid picks the body. The globals
		/// argument is not stored, because apply and call receive globals on every invocation.
		/// </summary>
		public EvaluationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Callback target for the ifinternalfunction objects built in ResolveGoalSequence, which
		/// are created with the label pairs (602,601), (604,603), (606,605) and (608,607). In each
		/// pair the first label does the work or looks up IsProfilingSymbolTable, and the second
		/// returns a constant: FALSE for 601 and 605, TRUE for 603 and 607. An unknown label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			switch (label)
			{
			case 607: 
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			case 608: 
				// Label 608 builds the compound (FinishBlock), combines it with the current
				// Profiler value through theexecuting, and applies the result to an empty argument
				// list. It is the closing partner of label 604.
				return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			case 605: 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			case 606: 
				// Labels 602 and 606 read IsProfilingSymbolTable fresh from env each time, so the
				// value checked before loading and the value checked after can differ if the load
				// changes it.
				return env.lookupVariable(SymbolNames.IsProfilingSymbolTable);
			case 603: 
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			case 604: 
				// Label 604 works like 608 but with (StartBlock). It passes a one-element argument
				// list holding the result of EvaluateQueryForm, which is a string built from the
				// format call or the raw format result.
				return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
						env.lookupVariable(SymbolNames.Profiler)).apply(EvaluateQueryForm(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			case 601: 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			case 602: 
				return env.lookupVariable(SymbolNames.IsProfilingSymbolTable);
			}
			// Reached for any label other than 601–608. Callers get null, not theEmptyStream.
			return null;
		}
		
		/// <summary>
		/// Entry matcher for body 3. The argument list must hold exactly one element. For args (e),
		/// the method calls MatchSingleFunctor(e) with an empty PairFrame. For () or (e f) it
		/// returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleFunctor(exp.car, /* cframe */ Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp fits the PercentDot functor.
			// Otherwise its result is reassigned to exp and cast to Compound, and the cdr (the
			// functor's arguments) is passed on.
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentDot)) != null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly two arguments are present. The first is bound to LeftSide and
		/// the second to Name, in that order, on a frame derived from cframe. The frame itself is
		/// returned as the success value, and any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Example: for arguments (a b), Length is 2, so LeftSide=a and Name=b. For (a) or (a b
			// c), the result is theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.LeftSide, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Name, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 3, run in an environment that already has LeftSide and Name bound. It
		/// calls TempPatchContract on LeftSide, then applies StringAppend to the three-element list
		/// (that result, Dot, Name). For LeftSide=a and Name=b, the argument list is
		/// (TempPatchContract(a) Dot b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.StringAppend).apply(
					env.lookupVariable(SymbolNames.TempPatchContract).apply(
							env.lookupVariable(SymbolNames.LeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.Dot).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry matcher for body 2, with the same one-element rule as ParseSingleForm. Args (e) go
		/// on to MatchSingleArgumentFunctor with an empty frame, and anything else gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleArgumentFunctor(exp.car, /* cframe */ Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same check as in MatchSingleFunctor but against PercentId. A null result means the
			// functor did not match, so the method returns theEmptyStream.
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentId)) != null)
			{
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The functor must carry exactly one argument, which is bound to Name. Example: arguments
		/// (v) bind Name=v and return the frame, while () or (v w) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Name, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 2: returns whatever BindSingleArgument bound to Name in the adjoined
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.Name);
		}
		
		/// <summary>
		/// Body of closure 1. The order matters: the start step runs first, then LoadSymbolTable's
		/// result is stored under ProfilerResult, then the finish step runs. The stored value is
		/// read back last. Each intermediate stream is forced with forceAllSolutions, so its side
		/// effects happen before the next step begins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Chains IsProfiling through label pairs (602,601) and then (604,603), which may look
			// up IsProfilingSymbolTable and call StartBlock. Forcing all solutions makes the
			// profiler call happen now rather than when the stream is consumed.
			env.lookupVariable(SymbolNames.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(602, 601, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(604, 603, this, env, globals)).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ProfilerResult, LoadSymbolTable(env, globals))).forceAllSolutions();

			// Mirror of the start step using labels (606,605) and (608,607), which may end in
			// FinishBlock. It runs only after ProfilerResult has been defined, so the profiled
			// block spans the whole load.
			env.lookupVariable(SymbolNames.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(606, 605, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(608, 607, this, env, globals)).forceAllSolutions();

			// Returns the stored value rather than the defineVariable stream, so the caller gets
			// the last handle that LoadSymbolTable assigned.
			return env.lookupVariable(SymbolNames.ProfilerResult);
		}
		
		/// <summary>
		/// Assigns 37 handle variables in sequence. Each one applies StGetTypeHandleComplete to a
		/// one-element list holding a KnownNames value and stores the result with setVariable.
		/// Every assignment except the last is forced immediately. The last setVariable stream is
		/// returned unforced, and ResolveGoalSequence stores it under ProfilerResult and forces it
		/// there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadSymbolTable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Pattern repeated for every handle below: build (name) with cross and consFunc, apply
			// StGetTypeHandleComplete with a null exp, store the value, then force it. Adding a
			// handle means copying this block; a block that is not forced may never perform its
			// assignment.
			env.setVariable(SymbolNames.JavaAwtContainerHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtContainerClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtComponentHandle,
				env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtComponentClass).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtButtonHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtButtonClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtMenuitemHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtMenuItemClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtTextfieldHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtTextFieldClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtListHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtListClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtScrollbarHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtScrollbarClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtCheckboxHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtCheckboxClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtCheckboxmenuitemHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtCheckboxMenuItemClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtChoiceHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtChoiceClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtTextcomponentHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtTextComponentClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtTextareaHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtTextAreaClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtWindowHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtWindowClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtFrameHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtFrameClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtAwteventHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.AwtEventClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAwtFiledialogHandle,
				env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AwtFileDialogClass).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaAppletAppletHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.AppletClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaLangThreadHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.JavaThreadClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaLangRunnableHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.RunnableInterface).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaUtilEnumerationHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.EnumerationInterface).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaUtilIteratorHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.IteratorInterface).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsDllCallbackHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.ComCallbackClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcUiUsercontrolHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcUserControlClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcUiFormHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcFormClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcCoreComponentHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcComponentClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcCoreEnumHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcEnumClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsDxmediaBehaviorHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.DxBehaviorClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcUiAxhostHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcAxHostClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcCoreEventhandlerHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcEventHandlerClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsWfcCoreEventHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.WfcEventClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.ComMsLangMulticastdelegateHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.MulticastDelegateClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaxServletJspTagextTagHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.TagInterface).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaxServletJspTagextIterationtagHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.IterationTagInterface).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaxServletJspTagextBodytagHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.BodyTagInterface).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaxServletJspTagextTagsupportHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.TagSupportClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			env.setVariable(SymbolNames.JavaxServletJspTagextBodytagsupportHandle, env.lookupVariable(SymbolNames.StGetTypeHandleComplete).apply(
							((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.BodyTagSupportClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();


			// The final assignment is returned instead of forced, so its effect depends on the
			// caller forcing the stream, which ResolveGoalSequence does through defineVariable.
			return env.setVariable(SymbolNames.JavaxServletJspTagextBodycontentHandle, env.lookupVariable(
							SymbolNames.StGetTypeHandleComplete).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.BodyContentClass).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Produces the argument for the profiler's StartBlock. It calls Format and takes the first
		/// solution. If that result is a string of the shape Quote, an opening marker, functor
		/// text, Space, parameter text and a closing marker, it returns StringName applied to the
		/// functor characters. Otherwise the method returns the Format result itself, bound as X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list for Format is (nil FormatArgument '(InitConstantTypeHandles)),
			// with the last element quoted so it is passed as data. getHead keeps only the first
			// solution of the call.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp from = env.lookupVariable(SymbolNames.Format).apply(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNames.FormatArgument).cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (
								(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(
									(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( 
										(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolNames.InitConstantTypeHandles, 
										((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
									)
								)
							).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						)
				), 
				null, globals).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Tries the string matcher first with an empty frame. Only the first matching frame is
			// used, even though the matcher can yield more splits lazily.
			if ((res = ParseStringAtomSegments(from, fframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Extends env with the first match frame so that FunctorChars, bound by
				// MatchSegmentLoop, is visible to the lookup below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return env.lookupVariable(
                            SymbolNames.StringName).apply(env.lookupVariable(
                            SymbolNames.FunctorChars).cross(
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((res = BindResultFrame(from, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Fallback when the result is not a string of the expected shape: BindResultFrame
				// binds X to the whole Format result, and X is returned unchanged.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return env.lookupVariable(SymbolNames.X);
			}
			else
			{
				// Reached only if BindResultFrame returns theEmptyStream.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}

		}
		
		/// <summary>
		/// Always binds X to expr on the given frame and returns that frame, which is why the
		/// fallback branch of EvaluateQueryForm normally succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is rebound rather than mutated in place, and the returned value is the new
			// frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom can match. Any other value yields theEmptyStream, which sends
		/// EvaluateQueryForm to its X fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStringAtomSegments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				// The string is turned into a list of characters so that the matchers below can
				// walk it one cons cell at a time.
				return MatchStringSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first character must equal KnownNames.Quote, and at least one more character must
		/// follow. Example: for Quote followed by (f x), the Quote is consumed, MatchLeadingItem
		/// checks the next character, and the remaining characters go to MatchSegmentSequence
		/// through callback label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list or a first character other than Quote fails at once, without trying
			// any marker.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car.equalp(KnownNames.Quote)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// flatmap feeds each frame from MatchLeadingItem into call label 4 as arg. State
				// holds the remaining characters after the marker, plus env and globals.
				return MatchLeadingItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the functor split with the segment start equal to the current position, so the
		/// first candidate functor is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the split between the functor characters and the parameters. FunctorChars
		/// is bound to a SegmentAtom running from iseg up to the current position. At each position
		/// the method tries MatchEllipsisTail, which needs a Space there. Example: for f o o Space
		/// x ), candidates "", "f" and "fo" fail, and "foo" succeeds when exp reaches Space.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame without the FunctorChars binding, so a resumed search (label 3) can
			// add a fresh binding for its own segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// The SegmentAtom is shared with the binding below and is moved by setEnd as the loop
			// advances, so the bound value always spans iseg up to the current exp.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FunctorChars, tmp));

			// The step advances exp before calling setEnd, so the segment grows by one character
			// each time the loop moves on.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, tmp.setEnd(exp))
			{
				if ((res = MatchEllipsisTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// On the first success, the method returns that result interleaved with a
					// promise for label 3. The promise resumes the search one position later with
					// the original frame, so later splits are produced only when needed.
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, iseg, fframe, env, globals}));
				}
			}
			// After the loop exp is nil, and MatchEllipsisTail rejects nil, so reaching here
			// without an earlier success yields theEmptyStream.
			return MatchEllipsisTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current character must equal KnownNames.Space. It is skipped, and the parameter
		/// split starts right after it with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Nil or a non-Space character fails, which makes MatchSegmentLoop try the next split
			// position.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car.equalp(KnownNames.Space)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The same list is passed as both the position and the segment start, so
			// FunctionParamsChars begins empty.
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scanning scheme as MatchSegmentLoop, but it binds FunctionParamsChars and requires
		/// exactly one character to remain, which must be a closing marker. Example: for x ), the
		/// candidate "" leaves two characters and fails, and "x" leaves ")" and succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			// Binds the growing segment on a copy of the frame and keeps fframe unbound for the
			// label 2 resume.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FunctionParamsChars, tmp));

			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, tmp.setEnd(exp))
			{
				if ((res = MatchSingleSegmentItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Further matches come from the label 2 promise, which restarts this method
					// one character later with the original segment start.
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, iseg, fframe, env, globals}));
				}
			}
			// exp is nil here, and MatchSingleSegmentItem rejects nil, so this yields
			// theEmptyStream.
			return MatchSingleSegmentItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the remaining list to hold exactly one character. This ties the parameter
		/// segment to end just before the last character of the string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchItemWithPromise(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Offers two alternatives for the last character: CloseParen is tried directly, and
		/// CloseBracket is tried through the label 1 promise. Matching frames come back
		/// interleaved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

			// MatchOpeningMarker tests KnownNames.CloseParen, despite its name.
			res = MatchOpeningMarker(exp, cframe, env, globals);
			// The promise receives the frame from before this step, so both alternatives start
			// from the same bindings.
			return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, fframe, env, globals}));
		}
		
		/// <summary>
		/// Accepts only a value equalp to KnownNames.CloseBracket and returns the frame unchanged,
		/// adding no binding. It is reached through call label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(KnownNames.CloseBracket))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Accepts only KnownNames.CloseParen and returns the frame unchanged. Any other value
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpeningMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(KnownNames.CloseParen))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Offers two alternatives for the character after Quote: OpenParen is tried directly, and
		/// OpenBracket is tried through the label 0 promise. Opening and closing markers are
		/// checked separately, so their kinds are not tied together.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			// MatchSecondMarker tests KnownNames.OpenParen.
			res = MatchSecondMarker(exp, cframe, env, globals);
			// The promise captures the original frame so the OpenBracket alternative starts from
			// the same bindings.
			return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {exp, fframe, env, globals}));
		}
		
		/// <summary>
		/// Accepts only KnownNames.OpenBracket and is reached through call label 0. On success the
		/// frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(KnownNames.OpenBracket))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Accepts only KnownNames.OpenParen and returns the frame unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(KnownNames.OpenParen))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Body of closure 0. It sets CurrentClass and CurrentInterface to nil, sets
		/// CurrentClassRef to DollarId applied to (EmptyString), and sets IsJspClass to FALSE. The
		/// first three assignments are forced here, while the last setVariable stream is returned
		/// for the caller to consume.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolNames.CurrentClass, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			
			env.setVariable(SymbolNames.CurrentInterface, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			
			// CurrentClassRef is computed by calling DollarId, not stored as a literal, so it
			// depends on whatever DollarId is bound to in env at that moment.
			env.setVariable(SymbolNames.CurrentClassRef, env.lookupVariable(
						SymbolNames.DollarId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNames.EmptyString).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			
			// Unlike the earlier assignments this one is not forced here, so it happens when the
			// returned stream is consumed.
			return env.setVariable(SymbolNames.IsJspClass, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Dispatch target for the GenericPromise and GenericInternalFunction objects created in
		/// this class. The label picks the continuation, and state holds the values captured at
		/// creation in the same order as the casts below. arg is the incoming stream element and is
		/// used only by labels 4, 5 and 6.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch (label)
			{
				// From MatchLeadingItem: state is {exp, frame, env, globals}, and this tries the
				// OpenBracket alternative.
				case 0: 
				{
					return MatchFirstMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)/* cframe */ state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				}

			// From MatchItemWithPromise: the same state layout as label 0, trying the CloseBracket
			// alternative.
			case 1:
			{
				return MatchClosingMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
				    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) /* cframe */ state[1],
				    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
				    (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
			}

			// From MatchSegmentRest: it resumes one character after the position that last
			// succeeded, keeping the same segment start and the frame without the
			// FunctionParamsChars binding.
			case 2:
			{
				return MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) /* cframe */ state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
			}

			// From MatchSegmentLoop: it resumes the functor split one character later, with the
			// same segment start and the frame without the FunctorChars binding.
			case 3:
			{
				return MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],
					(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
			}

			// From MatchStringSegmentList: arg is the frame produced by the opening-marker match,
			// and state[0] holds the characters after that marker.
			case 4:
			{
				return MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}

			// From apply for body 2 when called with CallXOperator. Each frame in the stream
			// extends the closure env. The extended environment passes through the static
			// InternalFunction.addjoinresult, which every user of that field shares.
			case 5:
			{
				// arg.getHead takes the frame at the head of the element, and env here is the
				// closure's own environment, not one captured in state.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				return GetSingleArgument(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
			}

			// Same as label 5 for body 3, ending in BuildPairResult.
			case 6:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				return BuildPairResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
			}
			}
			// Any label outside 0–6 returns null.
			return null;
		}
		
		/// <summary>
		/// Entry point for invoking the closure. closureid picks the body, and args is matched
		/// against that body's expected shape. When exp is CallXOperator, bodies 2 and 3 run lazily
		/// over every match frame; otherwise they use only the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fres = null;
			
			// fres holds the match result. It stays null for an unknown id, which skips the
			// failure block below and returns null.
			switch (closureid)
			{
				case 3:
                    // Body 3 needs a single PercentDot form with two arguments. A failed match
                    // falls through to the failure handling after the switch.
                    if ((fres = ParseSingleForm(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
                        // A reference comparison: only the CallXOperator object itself takes the
                        // lazy branch.
                        if (exp != SymbolNames.CallXOperator)
						{
                            // Eager path: only the first match frame is adjoined, and
                            // BuildPairResult runs once.
                            return BuildPairResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fres.getHead()), globals);
						}
						else
						{
                            // Lazy path: label 6 runs BuildPairResult for each match frame as the
                            // stream is consumed.
                            return fres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {globals}));
						}
					}
					break;
				case 2:
                    // Body 2 needs a single PercentId form with exactly one argument, and it
                    // returns that argument.
                    if ((fres = ParseSingleArgumentForm(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
                        if (exp != SymbolNames.CallXOperator)
						{
                            return GetSingleArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fres.getHead()), globals);
						}
						else
						{
                            // Lazy path through label 5, which returns Name for each match frame.
                            return fres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
				// Bodies 0 and 1 take no arguments. An empty args list runs the body in the
				// closure env extended by an empty frame, and any other list counts as a failed
				// match.
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						fres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Runs the profiled type-handle load and returns ProfilerResult.
						return ResolveGoalSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fres.getHead()), globals);
					}
					else
					{
						// Marking the failure with theEmptyStream routes control into the failure
						// handling after the switch.
						fres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Same no-argument rule as body 1, but it runs InitializeBindings.
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						fres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						return InitializeBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fres.getHead()), globals);
					}
					else
					{
						fres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			
			// Failure handling: only a failed match gets here with fres equal to theEmptyStream,
			// since successful matches return inside the switch.
			if (fres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under CallXOperator a failed match is an empty result stream, not an error.
				if (exp == SymbolNames.CallXOperator)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// Otherwise a symbol passed as exp is handed back as the result,
						// unchanged.
						res = exp;
					}
					else
					{
						// Any other exp raises UnknownErrorException. A null exp gives the message
						// "Out of the language"; otherwise the message is exp's text.
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((((object) exp == null)?"Out of the language":exp.ToString()));
					}
			}
			
			// res is still null here when closureid is not 0–3.
			return res;
		}
	}
	
}
