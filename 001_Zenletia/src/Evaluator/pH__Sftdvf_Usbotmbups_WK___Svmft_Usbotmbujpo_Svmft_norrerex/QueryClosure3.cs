/*
 * Each QueryClosure3 matches a call's argument list against one of four fixed shapes, chosen by
 * closureid, and builds a result from the matched parts. Matching builds Frames that bind catalog
 * symbols to argument pieces, or yields KStream.theEmptyStream on mismatch. Multi-argument shapes
 * match one argument at a time, chaining steps through flatmap with GenericInternalFunction
 * objects whose integer labels lead back into call. Once a frame is found, it is adjoined to the
 * closure's environment, and a builder looks those symbols up to assemble the result, usually by
 * applying the value bound to ClassifyStatements or Epair.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

	/// <summary>
	/// A closure whose behaviour is fixed at construction by closureid rather than by a stored
	/// body; the environment passed to the base constructor is the one every result builder adjoins
	/// its frames to.
	/// </summary>
	public class QueryClosure3 : ClosureAtom
	{	
		/// <summary>
		/// Selects the shape in apply: 0, 1, 2 or 3. Any other value leaves both locals in apply
		/// null, so apply returns null without throwing.
		/// </summary>
		private int closureid = 0;
		public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// When exp is SymbolCatalog.CallXOperator, the shapes with a flatmap branch return the
		/// whole stream of results. Otherwise they build one result from the head of the match
		/// stream only.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnFlowable = null;
			Flowable stream = null;

			// Every case first runs its matcher and leaves the outcome in stream, so the
			// empty-stream fallback after the switch covers all four shapes.
			switch(closureid)
			{
				#region post-call
				// Shape 3 takes exactly one argument and returns it unchanged through Slot1. It
				// has no CallXOperator branch, so both call modes give the same single value.
				case 3:
					stream = BindSingle(args, env, globals);
					if (stream != KStream.theEmptyStream)
					{
						returnFlowable = LookupValue(env.adjoin((Frame)stream.getHead()), globals);
					}

					break;
				// Shape 2 takes one segment argument and hands its contents to ClassifyStatements
				// as the third of three segments.
				case 2:
					stream = ParseSingle(args, env, globals);
					if (stream != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							returnFlowable = BuildSegmentList(env.adjoin((Frame)stream.getHead()), globals);
						}
						else
						{
							// Label 6 makes call adjoin each matched frame and run
							// BuildSegmentList on it. globals is carried in the state array
							// because call receives no Globals of its own.
							returnFlowable = stream.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] {globals}));
						}
					}

					break;
				// Shape 1 takes exactly three segment arguments, and the third must be non-empty.
				// MatchPattern then routes its first statement according to its form.
				case 1:
					stream = MatchSequence(args, env, globals);
					if (stream != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							returnFlowable = MatchPattern(env.adjoin((Frame)stream.getHead()), globals);
						}
						else
						{
							returnFlowable = stream.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[] {globals}));
						}
					}

					break;
				// Shape 0 takes two segment arguments followed by an empty segment, and pairs the
				// first two through Epair.
				case 0:
					stream = MatchAllArguments(args, env, globals);
					if (stream != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							returnFlowable = BuildResult(env.adjoin((Frame)stream.getHead()), globals);
						}
						else
						{
							returnFlowable = stream.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] {globals}));
						}
					}

					break;
				#endregion
			}

			// A failed match is resolved by the caller's exp: a stream call gets an empty result
			// stream, and a symbol comes back as the value. Anything else raises
			// UnknownErrorException, whose message is exp's text, or "Out of the language" when
			// exp is null.
			if (stream == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					returnFlowable = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnFlowable = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}

			return returnFlowable;
		}

		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects built in this class.
		/// Labels 0, 1, 3 and 4 continue argument matching, with state holding the remaining
		/// arguments, environment and globals. Labels 2, 5 and 6 finish shapes 0, 1 and 2, with
		/// state holding only globals.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnFlowable = null;

			switch(label)
			{
				case 0:
					returnFlowable = MatchEmptySegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					returnFlowable = MatchAlternatives((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult before being passed on. Every closure that
					// runs these labels writes that same field.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnFlowable = BuildResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					returnFlowable = MatchLastElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					returnFlowable = MatchSequenceInFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnFlowable = MatchPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnFlowable = BuildSegmentList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}

			return returnFlowable;
		}
		/// <summary>
		/// Succeeds only for a one-element list. For (v) it returns a frame binding Slot1 to v; for
		/// () or (a b) it returns the empty stream.
		/// </summary>
		public Flowable BindSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads back the Slot1 value that BindSingle bound, after apply has adjoined that frame.
		/// </summary>
		public Flowable LookupValue(Environment env, Globals globals)
		{			
			return env.lookupVariable(SymbolCatalog.Slot1);			
		}
		/// <summary>
		/// Same one-argument rule as BindSingle, but the argument must also be a SegmentAtom;
		/// ExpandSegment returns the empty stream otherwise.
		/// </summary>
		public Flowable ParseSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return ExpandSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Unwraps the segment to its underlying Compound list before binding, so later lookups see
		/// the element list itself.
		/// </summary>
		public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);			
		}
		/// <summary>
		/// Binds Statements to a new SegmentAtom over the list. iseg plays no part in the result.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Statements, new SegmentAtom(exp, Compound.nil)));
						
			return cframe;			
		}
		/// <summary>
		/// Builds a three-element list of segments, two empty and the third holding the Statements
		/// elements, and applies ClassifyStatements to it. For a segment [s1 s2] the argument is
		/// ([] [] [s1 s2]), with each bracket a Segment result.
		/// </summary>
		public Flowable BuildSegmentList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ClassifyStatements)
				.apply(env.lookupVariable(SymbolCatalog.Segment)
					.apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
							.apply(Compound.nil, null, globals)
								.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
									.apply(env.lookupVariable(SymbolCatalog.Statements).cross(Compound.appendFunc, Compound.nil), null, globals)
										.cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// First step of shape 1: the first argument must be a segment and binds Declarations.
		/// Label 4 continues with the rest of the list in the same frame. An empty argument list
		/// fails immediately.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil)
			{
				return MatchPrefix(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of shape 1: the next argument must be a segment and binds NonDeclarations.
		/// Label 3 then requires exactly one argument to remain.
		/// </summary>
		public Flowable MatchSequenceInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFirstSegment(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final step of shape 1: exactly one argument may remain, so four or more arguments fail
		/// here. That last argument must be a segment.
		/// </summary>
		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchHeadSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the segment into its first element, bound to FirstStat, and the remainder, bound
		/// to RestStat. An empty segment fails, so shape 1 needs at least one statement here.
		/// </summary>
		public Flowable MatchHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstStat, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RestStat, new SegmentAtom(exp, Compound.nil)));
						
			return cframe;			
		}
		public Flowable MatchFirstSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchTailSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NonDeclarations, new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		/// <summary>
		/// Binds Declarations to the first argument's elements; any non-segment first argument ends
		/// shape 1 with the empty stream.
		/// </summary>
		public Flowable MatchPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchPrefixSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchPrefixSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPrefixSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindPrefixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Declarations, new SegmentAtom(exp, Compound.nil)));
						
			return cframe;			
		}
		public Flowable MatchPattern(Environment env, Globals globals)
		{
			return MatchPatternBody(env, globals);
		}
		/// <summary>
		/// Routes the first statement of the third segment. Example: Declarations [d1 d2],
		/// NonDeclarations [n1], FirstStat s1, RestStat [s2 s3]. If s1 is a FieldsDeclOperator form
		/// with arguments a b, ClassifyStatements gets ([d1 d2 F(a b)] [n1] [s2 s3]), where F is
		/// the value bound to FieldsDeclOperator. Otherwise it gets ([d1 d2] [n1 s1] [s2 s3]).
		/// </summary>
		public Flowable MatchPatternBody(Environment env, Globals globals)
		{
			Sexp a = env.lookupVariable(SymbolCatalog.FirstStat).getHead();
			Flowable f = null;
			Frame cframe = PairFrame.nil;

			// The functor check runs against a fresh frame, and its Slot2 binding is layered over
			// the environment that already holds the match frame.
			if ((f = MatchFunctorCheck(a, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) f.getHead());
				return env.lookupVariable(SymbolCatalog.ClassifyStatements)
					.apply(env.lookupVariable(SymbolCatalog.Segment)
						.apply(env.lookupVariable(SymbolCatalog.Declarations)
							.cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.FieldsDeclOperator)
								.apply(env.lookupVariable(SymbolCatalog.Slot2)
									.cross(Compound.appendFunc, Compound.nil), null, globals)
										.cross(Compound.consFunc, Compound.nil)), null, globals)
						.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
							.apply(env.lookupVariable(SymbolCatalog.NonDeclarations)
								.cross(Compound.appendFunc, Compound.nil), null, globals)
									.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
										.apply(env.lookupVariable(SymbolCatalog.RestStat)
											.cross(Compound.appendFunc, Compound.nil), null, globals)
												.cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((f = BindSingleTerm(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// In this branch the statement is bound whole to X and appended to the end of the
				// NonDeclarations segment.
				env = env.adjoin((Frame) f.getHead());
				return env.lookupVariable(SymbolCatalog.ClassifyStatements)
					.apply(env.lookupVariable(SymbolCatalog.Segment)
						.apply(env.lookupVariable(SymbolCatalog.Declarations)
							.cross(Compound.appendFunc, Compound.nil), null, globals)
								.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
									.apply(env.lookupVariable(SymbolCatalog.NonDeclarations)
										.cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.X)
											.cross(Compound.consFunc, Compound.nil)), null, globals)
												.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
													.apply(env.lookupVariable(SymbolCatalog.RestStat)
														.cross(Compound.appendFunc, Compound.nil), null, globals)
															.cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else
			{
				// Reached only if BindSingleTerm returns the empty stream.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Binds X to the given expression with no check of its form.
		/// </summary>
		public Flowable BindSingleTerm(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, expr));

			return cframe;
		}
		/// <summary>
		/// Passes only when WfeHelper.wfeFunctorCheckExpression gives a non-null result for the
		/// FieldsDeclOperator functor. That result's cdr, the functor's arguments, is then bound to
		/// Slot2 as a segment.
		/// </summary>
		public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FieldsDeclOperator)) != null)
			{
				return MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);				
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindFunctorArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
						
			return cframe;
		}
		/// <summary>
		/// First step of shape 0: the first argument must be a segment and binds Declarations.
		/// Label 1 continues with the remaining arguments.
		/// </summary>
		public Flowable MatchAllArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil)
			{
				return MatchElement(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of shape 0: the next argument must be a segment and binds NonDeclarations.
		/// Label 0 then checks what is left.
		/// </summary>
		public Flowable MatchAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSegmentElement(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final step of shape 0: exactly one argument may remain, and it must be a SegmentAtom
		/// with no elements. A non-segment or non-empty segment fails, as does a list of any other
		/// length. It adds no binding and returns the frame as it stands.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if ((!(exp.car is SegmentAtom)) || (!(((SegmentAtom) exp.car).isEmpty())))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rejects any non-segment second argument in shape 0.
		/// </summary>
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchElementSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElementSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindElementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NonDeclarations, new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		/// <summary>
		/// Rejects any non-segment first argument in shape 0.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchElementAtom(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElement(exp, exp, cframe, env, globals);
		}
		public Flowable BindElement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Declarations, new SegmentAtom(exp, Compound.nil)));
						
			return cframe;
		}
		/// <summary>
		/// Applies the value bound to Epair to a two-element list of segments. For Declarations
		/// [d1] and NonDeclarations [n1 n2] the argument is ([d1] [n1 n2]).
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Epair)
				.apply(env.lookupVariable(SymbolCatalog.Segment)
					.apply(env.lookupVariable(SymbolCatalog.Declarations)
						.cross(Compound.appendFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment)
								.apply(env.lookupVariable(SymbolCatalog.NonDeclarations)
									.cross(Compound.appendFunc, Compound.nil), null, globals)
										.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
