/*
 * Sorts the arguments of a message-box style expression into three lists: default-button entries,
 * icon entries and button-style entries. It does this by matching each resolved name against named
 * constants. It also provides helpers that fold a segment into a bit-or expression, map an empty
 * segment to nil, and pass a single value through. apply picks one of four behaviours by
 * closureid, matches the argument list into a frame, adjoins that frame to env and runs the
 * matching body. Conditional steps call back into ifmethod by numeric label, and lazy alternatives
 * call back into call by label, so each label must stay paired with the code that creates it.
 * Matchers signal failure by returning KStream.theEmptyStream, which is compared by reference, and
 * signal success by returning a frame.
 */
namespace Zenletia.JLCA.Evaluation
{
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
	using System;
	
	/// <summary>
	/// One class body serves several closures: the closureid given at construction decides which
	/// argument pattern and body apply uses, and env is the environment inherited from ClosureAtom
	/// that match frames are adjoined to.
	/// </summary>
	public class MessageBoxStyleClosure : ClosureAtom
	{
		/// <summary>
		/// Callback target for ifinternalfunction. Each label is one branch of a conditional built
		/// elsewhere in this class: 3405/3406 by ResolveSegmentRule, 3407/3408 and 3409/3410 by
		/// ResolveSpecialForm, 3411/3412 by DefineAndSolveRules, and 3413/3414 by ResolveSubgoals.
		/// Variables are read from env, which already holds the frame adjoined before the test was
		/// made. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
	
				// Args still has elements: split off the first one and classify it.
				case 3413:
					result = this.DefineAndSolveRules(env, globals);
					break;
	
				// Args is empty, so the fold is finished. The three lists are returned as a
				// three-part segment in the order DefButtons, Icons, Buttons. Label 3410 reads
				// them back by position in this same order.
				case 3414:
					result = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.DefButtons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Icons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Buttons).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals);
					break;
	
				// CurArg is not a VjNamesReference, so it is tried as a bit-or of two
				// sub-expressions instead.
				case 3411:
					result = this.EvaluateWithAssumptions(env, globals);
					break;
	
				// CurArg is a VjNamesReference, so it is classified by its resolved name.
				case 3412:
					result = this.ResolveQuery(env, globals);
					break;
	
				// The nested bit-or result is empty. It is dropped, and the fold continues with
				// NewArgs, passing the three lists on unchanged.
				case 3409:
					result = env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.NewArgs).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.DefButtons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Icons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Buttons).cross(((InternalFunction)Compound.consFunc), Compound.nil)))), null, globals);
					break;
	
				// The nested bit-or result has content. The part at ZeroValue is appended to
				// DefButtons, the part at OneValue to Icons, and the part at TwoValue to Buttons.
				// GetIconButtonStyle then continues with NewArgs and the extended lists.
				case 3410:
					result = env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.NewArgs).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.AppendSegment).apply(env.lookupVariable(Symbols.DefButtons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.SegmentRef).apply(((Sexp)(TranslationConstants.ZeroValue)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.ResArg).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.AppendSegment).apply(env.lookupVariable(Symbols.Icons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.SegmentRef).apply(((Sexp)(TranslationConstants.OneValue)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.ResArg).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.AppendSegment).apply(env.lookupVariable(Symbols.Buttons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.SegmentRef).apply(((Sexp)(TranslationConstants.TwoValue)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.ResArg).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)))), null, globals);
					break;
	
				// One of the two boolean results of the emptiness test on ResArg. The next flatmap
				// in ResolveSpecialForm turns it into label 3409 or 3410.
				case 3407:
					result = Globals.TRUE;
					break;
	
				case 3408:
					result = Globals.FALSE;
					break;
	
				// S holds every item before the last one. A bit-or node is built with MakeOrExp
				// applied to S on the left and the last item E on the right. For example, segment
				// (a b c) gives S=(a b) and E=c, so the result is BitOr(MakeOrExp((a b)), c).
				case 3405:
					result = env.lookupVariable(Symbols.BitOrOperator).apply(env.lookupVariable(Symbols.MakeOrExp).apply(env.lookupVariable(Symbols.SSymbol).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.EMarker).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
					break;
	
				// S is empty, which means the segment had exactly one item, and that item is the
				// result on its own.
				case 3406:
					result = env.lookupVariable(Symbols.EMarker);
					break;
	
				default:
					break;
	
			}
			return result;
		}
	
		/// <summary>
		/// Argument pattern for closure 3: exactly four arguments, bound in order to Args,
		/// DefButtons, Icons and Buttons. Any other length, including zero, returns the empty
		/// stream, which apply treats as no match. addBinding returns the extended frame, so each
		/// result has to be assigned back to cframe or the binding is lost.
		/// </summary>
		public Flowable BuildFrameFromQuad(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Args, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.DefButtons, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Icons, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Buttons, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Body of closure 3 and the entry point of the classification fold. It tests whether Args
		/// is empty and routes the outcome to label 3414 (return the lists) or 3413 (handle the
		/// next element).
		/// </summary>
		public Flowable ResolveSubgoals(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.Args).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).flatmap(new ifinternalfunction(3414, 3413, this, env, globals));
		}
	
		/// <summary>
		/// Defines CurArg as the first element of Args and NewArgs as the rest, forcing each value
		/// with forceAllSolutions. These definitions must come before CheckAssertion, because it
		/// reads CurArg. CheckAssertion's TRUE or FALSE then selects ResolveQuery or
		/// EvaluateWithAssumptions.
		/// </summary>
		public Flowable DefineAndSolveRules(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(Symbols.CurArg, env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Args).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(Symbols.NewArgs, env.lookupVariable(Symbols.SegmentRest).apply(env.lookupVariable(Symbols.Args).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals)))).forceAllSolutions();
			return this.CheckAssertion(env, globals).flatmap(new ifinternalfunction(3412, 3411, this, env, globals));
		}
	
		/// <summary>
		/// Returns TRUE when the head of CurArg is a VjNamesReference and FALSE otherwise. The
		/// second test, PassThroughFrameA, accepts any expression, so every value that fails the
		/// type test ends up with FALSE there.
		/// </summary>
		public Flowable CheckAssertion(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.CurArg).getHead();
			Flowable cframe_1;
			Frame cframe_2 = PairFrame.nil;
			if ((object)((cframe_1 = this.RejectIfNotType(exp, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cframe_1.getHead())));
				return Globals.TRUE;
			}
			else
			{
				if ((object)((cframe_1 = this.PassThroughFrameA(exp, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)(cframe_1.getHead())));
					return Globals.FALSE;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
	
		/// <summary>
		/// Catch-all pattern: accepts any expression and returns the frame unchanged.
		/// </summary>
		public Flowable PassThroughFrameA(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	
		/// <summary>
		/// Type guard: returns the empty stream unless AMHelper.isType reports expr as a
		/// VjNamesReference, and otherwise returns the frame unchanged.
		/// </summary>
		public Flowable RejectIfNotType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(Symbols.VjNamesReference, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Runs FetchCompleteName on CurArg through MUtils.theexecuting and keeps the first result
		/// as the name to classify. The name is tested against three groups in this order:
		/// default-button constants, icon constants, then button-style constants. The first group
		/// that matches decides which list receives CurArg itself, not the resolved name, and
		/// GetIconButtonStyle then continues with NewArgs. A name in no group reaches
		/// KeepFrameUnchanged, which always matches, so this call returns an empty Segment instead
		/// of continuing the fold.
		/// </summary>
		public Flowable ResolveQuery(Environment env, Globals globals)
		{
			Sexp newvalue = MUtils.theexecuting(new Compound(((Sexp)(Symbols.FetchCompleteName)), ((Compound)(Compound.nil))), env.lookupVariable(Symbols.CurArg)).apply(((Compound)(Compound.nil)), null, globals).getHead();
			Flowable cframe_1;
			Frame cframe_2 = PairFrame.nil;
			// Default-button group matched: CurArg is consed onto the front of DefButtons.
			if ((object)((cframe_1 = this.InterleaveAlternativeC(newvalue, cframe_2, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cframe_1.getHead())));
				return env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.NewArgs).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.CurArg).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.DefButtons).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Icons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Buttons).cross(((InternalFunction)Compound.consFunc), Compound.nil)))), null, globals);
			}
			else
			{
				// Icon group matched: CurArg is consed onto the front of Icons.
				if ((object)((cframe_1 = this.InterleaveAlternativeB(newvalue, cframe_2, env, globals))) != (object)KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)(cframe_1.getHead())));
					return env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.NewArgs).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.DefButtons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.CurArg).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Icons).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Buttons).cross(((InternalFunction)Compound.consFunc), Compound.nil)))), null, globals);
				}
				else
				{
					// Button-style group matched: CurArg is consed onto the front of Buttons.
					if ((object)((cframe_1 = this.InterleaveAlternative(newvalue, cframe_2, env, globals))) != (object)KStream.theEmptyStream)
					{
						env = env.adjoin(((Frame)(cframe_1.getHead())));
						return env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.NewArgs).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.DefButtons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Icons).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.CurArg).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Buttons).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)))), null, globals);
					}
					else
					{
						// No group matched. The catch-all accepts the name, and the result becomes
						// an empty Segment.
						if ((object)((cframe_1 = this.KeepFrameUnchanged(newvalue, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
						{
							env = env.adjoin(((Frame)(cframe_1.getHead())));
							return env.lookupVariable(Symbols.Segment).apply(((Compound)(Compound.nil)), null, globals);
						}
						else
						{
							return Globals.FALSE;
						}
					}
				}
			}
		}
	
		public Flowable KeepFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	
		/// <summary>
		/// Tries the button-style constants. MatchSymbolZeta is tried first, then promise 15 lazily
		/// chains Epsilon, Delta, Gamma, Beta and Alpha through call labels 15 down to 11. temp
		/// keeps the caller's frame so that every alternative starts from the same frame.
		/// </summary>
		public Flowable InterleaveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable ftemp = null;
			ftemp = this.MatchSymbolZeta(exp, cframe, env, globals);
			return ftemp.interleave(new GenericPromise(this, 15, new object[]{exp, temp, env, globals}));
		}
	
		/// <summary>
		/// Each MatchSymbol method returns the frame unchanged only when exp is equalp to its one
		/// constant, and returns the empty stream otherwise. None of them binds anything.
		/// </summary>
		public Flowable MatchSymbolAlpha(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxYesNoCancel))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolBeta(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxYesNo))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolGamma(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxRetryCancel))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolDelta(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxOkCancel))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolEpsilon(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxOk))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolZeta(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxAbortRetryIgnore))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Tries the icon constants. MatchSymbolXi is tried first, then promise 10 chains Nu, Mu,
		/// Lambda, Kappa, Iota, Theta and Eta through call labels 10 down to 4.
		/// </summary>
		public Flowable InterleaveAlternativeB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable ftemp = null;
			ftemp = this.MatchSymbolXi(exp, cframe, env, globals);
			return ftemp.interleave(new GenericPromise(this, 10, new object[]{exp, temp, env, globals}));
		}
	
		public Flowable MatchSymbolEta(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconWarning))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolTheta(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconStop))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolIota(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconQuestion))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolKappa(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconInformation))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolLambda(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconHand))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolMu(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconExclamation))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolNu(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconError))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolXi(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxIconAsterisk))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Tries the default-button constants. MatchSymbolRho is tried first, then promise 3 chains
		/// Pi and Omicron through call labels 3 and 2.
		/// </summary>
		public Flowable InterleaveAlternativeC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable ftemp = null;
			ftemp = this.MatchSymbolRho(exp, cframe, env, globals);
			return ftemp.interleave(new GenericPromise(this, 3, new object[]{exp, temp, env, globals}));
		}
	
		public Flowable MatchSymbolOmicron(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxDefButton3))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolPi(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxDefButton2))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchSymbolRho(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)TranslationConstants.MessageBoxDefButton1))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Handles a CurArg that is not a VjNamesReference. If it is a bit-or with two operands, X
		/// and Y are bound and ResolveSpecialForm takes over. Any other expression falls to
		/// PassThroughFrameB, which never fails, and the call returns an empty Segment without
		/// going on to NewArgs.
		/// </summary>
		public Flowable EvaluateWithAssumptions(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.CurArg).getHead();
			Flowable cframe_1;
			Frame cframe_2 = PairFrame.nil;
			if ((object)((cframe_1 = this.MatchFunctorHead(exp, cframe_2, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cframe_1.getHead())));
				return this.ResolveSpecialForm(env, globals);
			}
			else
			{
				if ((object)((cframe_1 = this.PassThroughFrameB(exp, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)(cframe_1.getHead())));
					return env.lookupVariable(Symbols.Segment).apply(((Compound)(Compound.nil)), null, globals);
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
	
		public Flowable PassThroughFrameB(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	
		/// <summary>
		/// Classifies the two bit-or operands on their own by calling GetIconButtonStyle on
		/// Segment(X, Y) with three fresh empty lists, and defines the result as ResArg. The first
		/// flatmap maps the emptiness of ResArg to a boolean through labels 3407/3408. The second
		/// maps that boolean to a continuation through labels 3409/3410: 3409 ignores ResArg, and
		/// 3410 merges its three parts into the outer lists. Both continuations resume the fold
		/// with NewArgs.
		/// </summary>
		public Flowable ResolveSpecialForm(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(Symbols.ResArg, env.lookupVariable(Symbols.GetIconButtonStyle).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.XSymbol).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.YSymbol).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Segment).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Segment).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.Segment).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)))), null, globals)))).forceAllSolutions();
			return env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.ResArg).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).flatmap(new ifinternalfunction(3408, 3407, this, env, globals)).flatmap(new ifinternalfunction(3410, 3409, this, env, globals));
		}
	
		/// <summary>
		/// Succeeds when WfeHelper.wfeFunctorCheckExpression returns a non-null result for exp and
		/// BitOrToken. The operands after the functor, which are the cdr of that result, are then
		/// passed on to be bound.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.BitOrToken))))) != null)
			{
				return this.BindPairArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds the first operand to X and the second to Y. A list of any other length, including
		/// an empty one, fails with the empty stream.
		/// </summary>
		public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.YSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Argument pattern for closure 2: the list must hold exactly one element, meaning it is
		/// non-nil and its cdr is nil, and that element must then be a SegmentAtom.
		/// </summary>
		public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return this.MatchSegmentArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// A value that is not a SegmentAtom fails. For a SegmentAtom, its underlying list is split
		/// by ExpandSegment.
		/// </summary>
		public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp is SegmentAtom)
			{
				return this.ExpandSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Starts the split with both the scan position and the segment start at the head of the
		/// list.
		/// </summary>
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandSegmentLoop(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Finds the split of the list into S, all items before the last, and E, the last item.
		/// allbindings is bound to S and starts empty; after each failed step setEnd moves its end
		/// to the new exp. Trace for (a b c): exp=(a b c) fails and S spans (a); exp=(b c) fails
		/// and S spans (a b); exp=(c) binds E=c. Promise 0 resumes from exp.cdr using the untouched
		/// frame temp, and nil never matches, so no further split is produced. An empty list skips
		/// the loop and fails.
		/// </summary>
		public Flowable ExpandSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable ftemp = null;
			SegmentAtom allbindings = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.SSymbol, ((Flowable)(allbindings))));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)((ftemp = this.BindLastSegmentItem(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					return ftemp.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, temp, env, globals}));
				}
				exp = exp.cdr;
				allbindings.setEnd(exp);
			}
			return this.BindLastSegmentItem(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Succeeds only when exp holds exactly one item, binding that item to E on top of a frame
		/// that already binds S.
		/// </summary>
		public Flowable BindLastSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EMarker, ((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Body of closure 2. It tests whether S is empty and chooses between returning E alone
		/// (label 3406) and building a bit-or node (label 3405).
		/// </summary>
		public Flowable ResolveSegmentRule(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.SSymbol).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).flatmap(new ifinternalfunction(3406, 3405, this, env, globals));
		}
	
		/// <summary>
		/// Argument pattern for closure 1: exactly one argument, and it must be a SegmentAtom whose
		/// isEmpty is true. Nothing is bound, so an empty frame is the success value.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals)
		{
			Frame newrenv = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				if (!(((Sexp)(exp.car)) is SegmentAtom) || !((SegmentAtom)(exp.car)).isEmpty())
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return newrenv;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Body of closure 1: an empty segment maps to nil.
		/// </summary>
		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}
	
		/// <summary>
		/// Argument pattern for closure 0: exactly one argument, which is bound to Expression.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Expression, ((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Body of closure 0: returns the bound argument unchanged.
		/// </summary>
		public Flowable LookupSingleVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.Expression);
		}
	
		/// <summary>
		/// Callback target for GenericPromise and GenericInternalFunction. state holds the values
		/// captured when each callback was created, in the order they were packed. Labels 2 to 15
		/// are the chained constant matchers: each tries one constant and interleaves with the next
		/// lower label. The chains end at labels 2, 4 and 11, which add no further promise.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
	
				case 0:
					// Resumes the segment split one position further along, keeping the original
					// segment start and frame.
					result = this.ExpandSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
	
				case 1:
					// Used by closure 2 under CallXOperator. Each frame from the match stream is
					// adjoined to the inherited env, because state holds only globals. The result
					// is stored in the shared InternalFunction.addjoinresult and passed to
					// ResolveSegmentRule.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = this.ResolveSegmentRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
	
				case 2:
					result = this.MatchSymbolOmicron((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
	
				case 3:
					result = this.MatchSymbolPi((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 4:
					result = this.MatchSymbolEta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
	
				case 5:
					result = this.MatchSymbolTheta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 6:
					result = this.MatchSymbolIota((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 7:
					result = this.MatchSymbolKappa((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 8:
					result = this.MatchSymbolLambda((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 9:
					result = this.MatchSymbolMu((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 10:
					result = this.MatchSymbolNu((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 11:
					result = this.MatchSymbolAlpha((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
	
				case 12:
					result = this.MatchSymbolBeta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 13:
					result = this.MatchSymbolGamma((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 12, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 14:
					result = this.MatchSymbolDelta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				case 15:
					result = this.MatchSymbolEpsilon((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 14, new object[]{state[0], state[1], state[2], state[3]}));
					break;
	
				default:
					break;
	
			}
			return result;
		}
		/// <summary>
		/// Chooses which pattern and body apply runs. It is set once by the constructor.
		/// </summary>
		private int closureid = 0;
		public MessageBoxStyleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern chosen by closureid. On success, the first match frame
		/// (getHead) is adjoined to env and the matching body runs on that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable temp = null;
			Flowable ret = null;
			switch (closureid)
			{
			case 3:
				temp = BuildFrameFromQuad(args, env, globals);
				if (temp != KStream.theEmptyStream) ret = ResolveSubgoals(env.adjoin(((Frame)temp.getHead())), globals);
				break;
	
			case 2:
				temp = ExtractSingleArgument(args, env, globals);
				// Under CallXOperator, every frame of the match stream is processed through call
				// label 1 via flatmap. Otherwise only the first frame is used.
				if (temp != KStream.theEmptyStream) if (exp != Symbols.CallXOperator) ret = ResolveSegmentRule(env.adjoin(((Frame)temp.getHead())), globals);
					else ret = temp.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
				break;
	
			case 1:
				temp = MatchEmptySegment(args, env, globals);
				if (temp != KStream.theEmptyStream) ret = ReturnNil(env.adjoin(((Frame)temp.getHead())), globals);
				break;
	
			case 0:
				temp = BindSingleVariable(args, env, globals);
				if (temp != KStream.theEmptyStream) ret = LookupSingleVariable(env.adjoin(((Frame)temp.getHead())), globals);
				break;
			}
			// No match: in a CallXOperator context the result is the empty stream. A SymbolAtom
			// exp is returned as it is. Any other exp raises UnknownErrorException carrying its
			// text, or "Out of the language" when exp is null.
			if (temp == KStream.theEmptyStream) if (exp == Symbols.CallXOperator) ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom) ret = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return ret;
		}
	}
}
