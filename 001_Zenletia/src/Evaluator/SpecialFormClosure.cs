/*
 * Implements seven special-form bodies behind one closure type, chosen by the closure id given at
 * construction. apply checks the argument list against the chosen form's shape, which gives a
 * binding frame or the empty stream, and then runs the body in the closure's environment extended
 * by that frame. Some matchers yield lazy streams of frames built with flatmap and interleave.
 * Those steps resume through call with a numeric label and a captured state array, and conditional
 * branches resume through ifmethod labels. Form 4 maps form 5 over the source file names, form 5
 * falls back to form 6 when a file's processing throws, and form 2 maps form 3 over a bound
 * segment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator
{
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which body apply runs and stays fixed for the closure's life; ids 0 to 6 are
		/// handled, and any other id makes apply return null because no case assigns ret or head.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; each body receives the globals passed to apply
		/// instead.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		#region Generated new apply methods
		
		/// <summary>
		/// args is the argument list to match, and exp decides how results are gathered. When exp
		/// is CallXOperatorSymbol, the matcher's whole stream of frames is flatmapped into the
		/// body; otherwise only the first frame, taken with getHead, is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable head = null;
			switch(closureid)
			{
				// Form 6: one argument bound to ESymbol, then the error-handling body that
				// EvaluateGuarded's catch relies on.
				case 6:
					head = BindSingleList(args, env, globals);
					if (head != KStream.theEmptyStream)
						ret = ProcessListLoop((env.adjoin((Frame) head.getHead())), globals);
					break;
				// Form 5: one argument bound to SourceSymbol, then the guarded load and
				// pre-process of that source.
				case 5:
					head = BindSingleTerm(args, env, globals);
					if (head != KStream.theEmptyStream)
						ret = Evaluate((env.adjoin((Frame) head.getHead())), globals);
					break;
				// Form 3: one argument bound to XSymbol and passed to pre-process-object.
				case 3:
					head = BindSingleSymbol(args, env, globals);
					if (head != KStream.theEmptyStream)
						ret = ApplyWithSymbolFrame((env.adjoin((Frame) head.getHead())), globals);
					break;
				// Form 4: exactly two arguments, then the whole setup sequence.
				case 4:
					head = BindPairArguments(args, env, globals);
					if (head != KStream.theEmptyStream)
						ret = RunSetupSequence((env.adjoin((Frame) head.getHead())), globals);
					break;
				// Form 2: one list argument whose head matches a segment keyword; the body maps
				// form 3 over the rest of that list.
				case 2:
					head = EvaluateSingleOperand(args, env, globals);
					if (head != KStream.theEmptyStream)
						if (exp != LanguageSymbols.CallXOperatorSymbol)
							ret = ApplyListOperator((env.adjoin((Frame) head.getHead())), globals);
						else
						{
							// Label 7 in call adjoins each frame of the stream and runs
							// ApplyListOperator, so every match yields its own results.
							Flowable temp5 = head;
							SpecialFormClosure temp6 = this;
							int temp7 = 7;
							Object[] temp8 = new Object[1];
							temp8[0] = globals;
							ret = temp5.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) temp6, temp7, temp8));
						}
					break;
				// Form 1: one list headed by DollarSlashSlashSymbol or DollarSlashStarSymbol; the
				// body yields the empty list.
				case 1:
					head = DispatchSingleExpression(args, env, globals);
					if (head != KStream.theEmptyStream)
						if (exp != LanguageSymbols.CallXOperatorSymbol)
							ret = ReturnNilList((env.adjoin((Frame) head.getHead())), globals);
						else
						{
							Flowable temp9 = head;
							SpecialFormClosure temp10 = this;
							int temp11 = 4;
							Object[] temp12 = new Object[1];
							temp12[0] = globals;
							ret = temp9.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) temp10, temp11, temp12));
						}
					break;
				// Form 0: one argument bound to XSymbol, kept only if the typed guard does not
				// answer FALSE; the body yields the empty list.
				case 0:
					head = BindAndMatchPattern(args, env, globals);
					if (head != KStream.theEmptyStream)
						if (exp != LanguageSymbols.CallXOperatorSymbol)
							ret = ReturnNilResult((env.adjoin((Frame) head.getHead())), globals);
						else
						{
							Flowable temp1 = head;
							SpecialFormClosure temp2 = this;
							int temp3 = 1;
							Object[] temp4 = new Object[1];
							temp4[0] = globals;
							ret = temp1.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) temp2, temp3, temp4));
						}
					break;
				default:
					break;
			}
			
			// No match: under CallXOperatorSymbol the caller gets an empty stream of solutions, a
			// symbol exp is returned unchanged, and anything else raises UnknownErrorException,
			// with a fixed message when exp is null.
			if (head == KStream.theEmptyStream)
				if (exp == LanguageSymbols.CallXOperatorSymbol)
					ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					ret = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			return ret;
		}
		#endregion
		
		#region Generated call methods
		
		/// <summary>
		/// Resumes a suspended step: label picks the step, state holds the values captured when the
		/// GenericInternalFunction or GenericPromise was built, and arg is the element being
		/// mapped. Labels 1, 4 and 7 finish apply's all-solutions branches, 0 filters guard
		/// answers, 2 and 5 are deferred keyword tests, and 3 and 6 bind a list tail; any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				// Guard answer for form 0: anything but FALSE passes on the captured match frame
				// unchanged, and FALSE drops it.
				case 0:
					if (arg != Globals.FALSE)
						ret = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// arg is one element of the matcher's stream; its head is the frame adjoined to
				// the closure's environment, and that environment is also left in the static
				// InternalFunction.addjoinresult.
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ReturnNilResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// state was filled by InterleaveTailPromise in the order exp, frame, env, globals.
				case 2:
					ret = MatchOperatorKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// arg is the frame produced for the list head; state[0] is the list tail captured
				// by EvaluateCompoundTail.
				case 3:
					ret = EvaluateSegmentBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ReturnNilList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5:
					ret = MatchDelimiterKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 6:
					ret = WrapSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ApplyListOperator(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			
			return ret;
		}
		#endregion
		
		#region Generated methods
		
		/// <summary>
		/// Branch bodies for ifinternalfunction. ProcessListLoop passes labels 4382 and 4381 around
		/// its cancel test, and TestMatchBinding passes 4380 and 4379 around its typed test; the
		/// two label pairs are disjoint, so one switch serves both.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ret = null;
			switch(label)
			{
				
				case 4381:
					// return TRUE
					ret = Globals.TRUE;
					break;
				// Reached from the cancel test in ProcessListLoop; logs the cancellation and hands
				// the bound error to the language's throw.
				case 4382:
					ret = ApplyAndLookup(env, globals);
					break;
				// 4379 and 4380 are the two outcomes of the typed test in TestMatchBinding; the
				// FALSE one makes ResolveMatchResult reject the form 0 match.
				case 4379:
					// return TRUE
					ret = Globals.TRUE;
					break;
				case 4380:
					// return FALSE
					ret = Globals.FALSE;
					break;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Matches only a list of length exactly 2, binding the first element to TlSymbol and the
		/// second to SourceFileNamesSymbol as they appear in args. Any other length returns the
		/// empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LanguageSymbols.TlSymbol, (Flowable) exp.car));
				// lexcar(exp)
				exp = (Compound) ((Compound) exp).cdr;
				// lexcdr(exp)
				cframe = cframe.addBinding(new Binding(LanguageSymbols.SourceFileNamesSymbol, (Flowable) exp.car));
				// lexcar(exp)
				exp = (Compound) ((Compound) exp).cdr;
				// lexcdr(exp)
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs form 4's steps strictly in order, each forced with forceAllSolutions so its side
		/// effects complete before the next step reads the same variables.
		/// </summary>
		public Flowable RunSetupSequence(Environment env, Globals globals)
		{
			// Builds the argument list (form-5 closure, source file names) with consFunc and hands
			// it to map-segment, so each source file is loaded and pre-processed in turn under
			// form 5's guard.
			env.lookupVariable(LanguageSymbols.MapSegmentSymbol).apply(((Sexp) new SpecialFormClosure(5, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(LanguageSymbols.SourceFileNamesSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// resolve-access-modifiers-conflicts is applied twice to the value
			// MethodModifiersConflictsSymbol holds, before that variable is cleared.
			env.lookupVariable(LanguageSymbols.ResolveAccessModifiersConflictsSymbol).apply(env.lookupVariable(LanguageSymbols.MethodModifiersConflictsSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.ResolveAccessModifiersConflictsSymbol).apply(env.lookupVariable(LanguageSymbols.MethodModifiersConflictsSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The method list is emptied, and the property list's current value is bound under
			// TempPropertiesConflictsSymbol; resolve-conflicts then runs on that binding and on
			// the live list before the live list is replaced.
			env.setVariable(LanguageSymbols.MethodModifiersConflictsSymbol, (Flowable) Compound.nil).forceAllSolutions();
			((Sexp) env.defineVariable(LanguageSymbols.TempPropertiesConflictsSymbol, env.lookupVariable(LanguageSymbols.PropertiesConflictsSymbol))).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.ResolveConflictsSymbol).apply(env.lookupVariable(LanguageSymbols.TempPropertiesConflictsSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(LanguageSymbols.ResolveConflictsSymbol).apply(env.lookupVariable(LanguageSymbols.PropertiesConflictsSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The value of this method is whatever setVariable returns. The list is reset to the empty
			// segment, the value resolve-conflicts' last clause takes (SyntaxClosure 3) and cons-segment
			// adds to; () matched none of its clauses, so a second migration stopped here.
			return env.setVariable(LanguageSymbols.PropertiesConflictsSymbol, env.lookupVariable(LanguageSymbols.SegmentSymbol).apply(Compound.nil, null, globals));
		}
		
		/// <summary>
		/// One-element list only: the element becomes SourceSymbol, while empty or longer lists
		/// return the empty stream.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound) exp).cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LanguageSymbols.SourceSymbol, (Flowable) exp.car));
				// lexcar(exp)
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Form 5's body; all of its work is done in EvaluateGuarded.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateGuarded(env, globals);
		}
		
		/// <summary>
		/// Runs the load and pre-process for one source. A UserThrownKablokException is caught
		/// here, and the result then comes from a fresh form 6 closure flatmapped through
		/// KCatchInternalFunction. That closure is built on this same environment, so its body
		/// still sees SourceSymbol.
		/// </summary>
		public Flowable EvaluateGuarded(Environment env, Globals globals)
		{
			Flowable ret = null;
			try
			{
				ret = ExecuteBody(env, globals);
			}
			catch (UserThrownKablokException lordexception)
			{
				// ExtendFrameWithThrown binds ExcepSymbol to the exception's type. The exception
				// is rethrown only when that call returns the empty stream; otherwise the frame it
				// returns is discarded.
				if (ExtendFrameWithThrown((Sexp) lordexception.type, (Frame) PairFrame.nil, env, globals) == KStream.theEmptyStream)
					throw lordexception;
				else
					ret = ((Sexp) new SpecialFormClosure(6, env, globals)).flatmap((InternalFunction) new KCatchInternalFunction(lordexception, globals));
			}
			
			return ret;
		}
		
		/// <summary>
		/// Same one-element check as BindSingleTerm, binding ESymbol instead.
		/// </summary>
		public Flowable BindSingleList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound) exp).cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LanguageSymbols.ESymbol, (Flowable) exp.car));
				// lexcar(exp)
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Form 6's body, run for each caught error. It logs e and hands e to throw via
		/// ApplyAndLookup when e equals the quoted CancelMigrationSymbol. It then logs a formatted
		/// message naming the source and returns the empty list.
		/// </summary>
		public Flowable ProcessListLoop(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(env.lookupVariable(LanguageSymbols.ESymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The symbol is quoted so that equal compares e with the symbol itself rather than
			// with its value.
			env.lookupVariable(LanguageSymbols.EqualSymbol).apply(env.lookupVariable(LanguageSymbols.ESymbol).cross((InternalFunction) Compound.consFunc, ((Sexp) new QuotedAtom((Sexp) LanguageSymbols.CancelMigrationSymbol)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4382, 4381, (Ifable) this, env, globals)).forceAllSolutions();
			// format gets nil as its first argument, followed by the message constant and the
			// source bound by form 5.
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(env.lookupVariable(LanguageSymbols.FormatSymbol).apply(((Sexp) Compound.nil).cross((InternalFunction) Compound.consFunc, ((Sexp) TranslationConstants.UnknownPreProcessFileError).cross((InternalFunction) Compound.consFunc, env.lookupVariable(LanguageSymbols.SourceSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Runs only when the cancel test passes: it writes the cancelled message, then returns
		/// whatever throw yields for e.
		/// </summary>
		public Flowable ApplyAndLookup(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.WriteDebugSymbol).apply(((Sexp) TranslationConstants.CancelledPreProcessFilesMessage).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(LanguageSymbols.ThrowSymbol).apply(env.lookupVariable(LanguageSymbols.ESymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Loads the source and pre-processes the loaded result, then runs the advance block with
		/// AdvanceControlSymbol's value; that last result becomes form 5's value.
		/// </summary>
		public Flowable ExecuteBody(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.PreProcessObjectSymbol).apply(env.lookupVariable(LanguageSymbols.LoadSymbol).apply(env.lookupVariable(LanguageSymbols.SourceSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return MUtils.theexecuting(new Compound((Sexp) LanguageSymbols.AdvanceBlockSymbol, (Compound) Compound.nil), env.lookupVariable(LanguageSymbols.AdvanceControlSymbol)).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds the thrown value's type to ExcepSymbol in the given frame and returns that frame.
		/// </summary>
		public Flowable ExtendFrameWithThrown(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LanguageSymbols.ExcepSymbol, (Flowable) exp));
			// (<== exp)
			Flowable ret = null;
			ret = cframe;
			return ret;
		}
		
		/// <summary>
		/// One-element list whose element is then checked as a list; matching starts from an empty
		/// frame.
		/// </summary>
		public Flowable EvaluateSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound) exp).cdr == Compound.nil)
				return EvaluateChecked(exp.car, cframe, env, globals);
			// lexcar(exp) env-cframe
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeCheckExpression returns null to reject; otherwise its result is treated as a
		/// Compound.
		/// </summary>
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateSequenceTail((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the head against the segment keywords and, for each matching frame, binds the
		/// tail through call label 6; an empty list gives no match. Example: for (h a b) with h
		/// matching, the frame binds ContentSymbol to a segment over (a b).
		/// </summary>
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable temp21 = InterleaveWithPromise(exp.car, cframe, env, globals);
				SpecialFormClosure temp22 = this;
				int temp23 = 6;
				Object[] temp24 = new Object[3];
				temp24[0] = ((Compound) exp).cdr;
				temp24[1] = env;
				temp24[2] = globals;
				return temp21.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) temp22, temp23, temp24));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable WrapSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// ContentSymbol gets the whole tail wrapped as a SegmentAtom whose second component is the
		/// empty list.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// exp iseg
			cframe = cframe.addBinding(new Binding(LanguageSymbols.ContentSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			// (segment exp ())
			
			return cframe;
		}
		
		/// <summary>
		/// Tests SegmentSymbol now and DollarBlockSymbol lazily through a promise resumed as call
		/// label 5. The two streams are interleaved, so a head matching either keyword gives a
		/// frame, and the deferred test reuses the same starting frame.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame internalframe = cframe;
			Flowable error = null;
			error = MatchSeparatorKeyword(exp, cframe, env, globals);
			Flowable temp25 = error;
			SpecialFormClosure temp26 = this;
			int temp27 = 5;
			Object[] temp28 = new Object[4];
			temp28[0] = exp;
			temp28[1] = internalframe;
			temp28[2] = env;
			temp28[3] = globals;
			return temp25.interleave((Forzable) new GenericPromise((DelayedCallInterface) temp26, temp27, temp28));
		}
		
		/// <summary>
		/// Accepts the bare keyword or a typed expression whose inner expression is that keyword,
		/// and returns the unchanged frame on success; the other three keyword matchers follow the
		/// same rule.
		/// </summary>
		public Flowable MatchDelimiterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(LanguageSymbols.DollarBlockSymbol)) && ((!exp.typedExpressionp()) || (!exp.getExpression().equalp(LanguageSymbols.DollarBlockSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSeparatorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(LanguageSymbols.SegmentSymbol)) && ((!exp.typedExpressionp()) || (!exp.getExpression().equalp(LanguageSymbols.SegmentSymbol))))
				return KStream.theEmptyStream;

			return cframe;
		}
		
		/// <summary>
		/// Form 2's body: map-segment applies a fresh form 3 closure to the bound ContentSymbol
		/// value.
		/// </summary>
		public Flowable ApplyListOperator(Environment env, Globals globals)
		{
			return env.lookupVariable(LanguageSymbols.MapSegmentSymbol).apply(((Sexp) new SpecialFormClosure(3, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(LanguageSymbols.ContentSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound) exp).cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LanguageSymbols.XSymbol, (Flowable) exp.car));
				// lexcar(exp)
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Form 3's body: pre-process-object applied to the bound XSymbol, with its stream returned
		/// unforced.
		/// </summary>
		public Flowable ApplyWithSymbolFrame(Environment env, Globals globals)
		{
			return env.lookupVariable(LanguageSymbols.PreProcessObjectSymbol).apply(env.lookupVariable(LanguageSymbols.XSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Same shape as EvaluateSingleOperand, but continues into the DollarSlash keyword
		/// matchers.
		/// </summary>
		public Flowable DispatchSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound) exp).cdr == Compound.nil)
				return EvaluateWrappedExpression(exp.car, cframe, env, globals);
			// lexcar(exp) env-cframe
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateCompoundTail((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like EvaluateSequenceTail, except that call label 3 binds the tail to RestSymbol.
		/// </summary>
		public Flowable EvaluateCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable temp13 = InterleaveTailPromise(exp.car, cframe, env, globals);
				SpecialFormClosure temp14 = this;
				int temp15 = 3;
				Object[] temp16 = new Object[3];
				temp16[0] = ((Compound) exp).cdr;
				temp16[1] = env;
				temp16[2] = globals;
				return temp13.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) temp14, temp15, temp16));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// exp iseg
			cframe = cframe.addBinding(new Binding(LanguageSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			// (segment exp ())
			
			return cframe;
		}
		
		/// <summary>
		/// DollarSlashSlashSymbol is tested now, and DollarSlashStarSymbol later through call label
		/// 2.
		/// </summary>
		public Flowable InterleaveTailPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame internalframe = cframe;
			Flowable error = null;
			error = MatchOperatorAlternate(exp, cframe, env, globals);
			Flowable temp17 = error;
			SpecialFormClosure temp18 = this;
			int temp19 = 2;
			Object[] temp20 = new Object[4];
			temp20[0] = exp;
			temp20[1] = internalframe;
			temp20[2] = env;
			temp20[3] = globals;
			return temp17.interleave((Forzable) new GenericPromise((DelayedCallInterface) temp18, temp19, temp20));
		}
		
		public Flowable MatchOperatorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(LanguageSymbols.DollarSlashStarSymbol)) && ((!exp.typedExpressionp()) || (!exp.getExpression().equalp(LanguageSymbols.DollarSlashStarSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchOperatorAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(LanguageSymbols.DollarSlashSlashSymbol)) && ((!exp.typedExpressionp()) || (!exp.getExpression().equalp(LanguageSymbols.DollarSlashSlashSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Form 1's body ignores its bindings.
		/// </summary>
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// BindPatternValue produces the candidate frame, and ResolveMatchResult then decides
		/// whether it survives.
		/// </summary>
		public Flowable BindAndMatchPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound) exp).cdr == Compound.nil)
				return ResolveMatchResult(BindPatternValue(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the typed guard in the environment extended by the candidate frame. An empty guard
		/// stream rejects the frame, a single answer accepts it unless that answer is FALSE, and a
		/// longer stream is filtered answer by answer through call label 0. On acceptance, the
		/// candidate frame is returned rather than the guard value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable ret = null;
				ret = TestMatchBinding((env.adjoin((Frame) matchresult)), globals);
				if (ret == KStream.theEmptyStream)
					ret = KStream.theEmptyStream;
				else if (ret.isSingletonStream())
					if (ret != Globals.FALSE)
						ret = matchresult;
					else
						ret = KStream.theEmptyStream;
				else
				{
					Flowable temp29 = ret;
					SpecialFormClosure temp30 = this;
					int temp31 = 0;
					Object[] temp32 = new Object[1];
					temp32[0] = matchresult;
					ret = temp29.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) temp30, temp31, temp32));
				}
				
				return ret;
			}
		}
		
		/// <summary>
		/// typed is applied to x, and ifinternalfunction turns its answer into FALSE through label
		/// 4380 or TRUE through label 4379.
		/// </summary>
		public Flowable TestMatchBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(LanguageSymbols.TypedSymbol).apply(env.lookupVariable(LanguageSymbols.XSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4380, 4379, (Ifable) this, env, globals));
		}
		
		/// <summary>
		/// Binds the argument to XSymbol as given.
		/// </summary>
		public Flowable BindPatternValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LanguageSymbols.XSymbol, (Flowable) exp));
			// (<== exp)
			
			return cframe;
		}
		
		/// <summary>
		/// Form 0's body; like ReturnNilList, it ignores the bound x.
		/// </summary>
		public Flowable ReturnNilResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		#endregion
	}
}
