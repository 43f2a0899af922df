/*
 * Matches nested s-expression patterns against input lists and builds an output expression from
 * the variables they bind. Each matcher takes an expression and a Frame of bindings and returns a
 * Flowable of frames: KStream.theEmptyStream means no match, and a returned Frame stands for one
 * match. Entry points check the head symbol with WfeHelper.wfeFunctorCheckExpression and then walk
 * the arguments. Segment variables are bound to SegmentAtom spans of the input list. Work that is
 * left over is handed to GenericPromise or GenericInternalFunction objects, which are selected by
 * a numeric tag. ComposeMatcher reads the bound variables back from the environment to assemble
 * the result.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	/* package pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex */
	public partial class PatternClosure:ClosureAtom
	{
		
			/// <summary>
			/// Succeeds only when exp is a form headed by TranslatorSymbols.Case, whose argument
			/// list is then matched. The helper returns null for any other shape, and that becomes
			/// the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression2(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case))) == null))
				{
					// The non-null result is treated as a Compound, so its cdr is the argument
					// list without the head symbol.
					return this.MatchCompoundFrom(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Starts the Val2 segment match with the segment's start and the current position both
			/// at the first argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundFrom(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchRepeatedSegment2(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Binds Val2 to a prefix of the list and matches what follows it. Splits are tried
			/// shortest first, beginning with an empty prefix. For arguments (a b), Val2 is tried
			/// as (), then (a), then (a b), and each time MatchSequence receives the rest: (a b),
			/// (b), then nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment2(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Keeps the frame from before Val2 is bound, so the deferred work below gets a
				// frame without this binding.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame CtmpFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable CtmpFlow = null;
				
				// The segment starts out empty because its start and end are the same cell.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// One SegmentAtom is bound once and is afterwards widened in place through setEnd,
				// rather than being bound again for every split.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Val2, seg));
				// Each step moves exp one cell on and then sets the segment's end to the new
				// position, so the segment always covers iseg up to, but not including, exp.
				for (;!(exp == Compound.nil);exp = ((Compound) exp.cdr), seg.setEnd(exp))
				{
					// Stops at the first split whose remainder yields any match.
					if (!((CtmpFlow = this.MatchSequence(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Returns the matches found so far, interleaved with a promise tagged 21.
						// The promise carries the current position, the segment start and the
						// frame from before the binding.
						return CtmpFlow.interleave(new GenericPromise(this, 21, (Object[]) (new System.Object[]{exp, iseg, CtmpFrame, env, globals})));
					}
				}
				// Reached only when no earlier split matched. Here exp is nil, and Val2 spans the
				// whole argument list.
				return this.MatchSequence(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Needs at least one element after the Val2 segment. The first element must match
			/// MatchSegmentPattern, and every frame that produces is passed on to internal function
			/// 20 along with the rest of the list. An empty list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Compound.nil))
				{
					// flatmap runs the continuation on each frame from the head match, so bindings
					// made for the head are visible while the tail is handled.
					return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchSegmentPattern(((Sexp) exp.car), cframe, env, globals))).flatmap(new GenericInternalFunction(this, 20, new Object[]{((Compound) exp.cdr), env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds the whole list given to EmbeddedComments2, starting at its first cell.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrom(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindSequenceTail(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// The SegmentAtom runs from exp to nil, so this covers the entire rest of the list. It
			/// always succeeds and yields the extended frame as a single result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.EmbeddedComments2, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Accepts only a form headed by TranslatorSymbols.SeqTransition and binds its
			/// arguments to Code2. Anything else gives the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition))) == null))
				{
					return this.MatchSegmentRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds all of the SeqTransition arguments, without splitting them.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindSegmentRest(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Like BindSequenceTail, this cannot fail. Code2 receives the span from exp to nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code2, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Accepts a form headed by TranslatorSymbols.BlankLine and matches its argument list
			/// against the Dim variable.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine))) == null))
				{
					return this.MatchOptionalRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Dim may already carry a value from an earlier part of the match. In that case the
			/// arguments must repeat that value. Otherwise Dim is bound fresh.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A non-null value means Dim was bound further out in the current frame chain.
				if (!(cframe.getValue(TranslatorSymbols.Dim) == null))
				{
					return this.MatchBoundSegment2(exp, cframe, env, globals);
				}
				else
				{
					// If Dim is unbound, it is bound here, with the segment start and the current
					// position both at the first argument.
					return this.MatchOptionalRepeat(exp, exp, cframe, env, globals);
				}
			}
			
			/// <summary>
			/// Same split loop as MatchRepeatedSegment2, but the continuation is MatchEndOfInput,
			/// which accepts only an empty remainder. As a result Dim ends up spanning everything
			/// from iseg to the end of the list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalRepeat(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame CtmpFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable CtmpFlow = null;
				
				// The segment is bound before the loop and widened in place by setEnd as exp
				// advances.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Dim, seg));
				// MatchEndOfInput inside the loop sees a non-nil exp at every step. The split that
				// covers the whole list is the one handled after the loop.
				for (;!(exp == Compound.nil);exp = ((Compound) exp.cdr), seg.setEnd(exp))
				{
					if (!((CtmpFlow = this.MatchEndOfInput(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						return CtmpFlow.interleave(new GenericPromise(this, 19, (Object[]) (new System.Object[]{exp, iseg, CtmpFrame, env, globals})));
					}
				}
				// At this point exp is nil and seg covers the full argument list, so this returns
				// the frame with Dim bound.
				return this.MatchEndOfInput(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Checks that the argument list has exactly the same elements as the segment already
			/// bound to Dim, compared with equalp, and nothing more. For example, if Dim spans (a
			/// b), then (a b) matches, while (a b c) and (a) both give the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment2(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Compound limit = null;
				Compound listptr = null;
				// Only the first value of the Dim binding is read. It has to be a SegmentAtom,
				// because the loop below walks its cells from start to end.
				Sexp expressionV_0 = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
				if (expressionV_0 is SegmentAtom)
				{
					SegmentAtom s = ((SegmentAtom) expressionV_0);
					limit = s.getEnd();
					listptr = s.getStart();
				}
				else
				{
					// A non-segment binding is not a normal failure to match. It throws instead of
					// returning the empty stream.
					throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				// listptr moves over the bound segment and exp over the input, in step. The loop
				// ends when listptr reaches the segment's end cell, which is compared by
				// reference.
				for (;!(listptr == limit); listptr = ((Compound) listptr.cdr), exp = ((Compound) exp.cdr))
				{
					if (!(exp == Compound.nil))
					{
						// The first element that differs ends the match.
						if (!(((Sexp) exp.car).equalp(((Sexp) listptr.car))))
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// The input ran out before the bound segment did, so it is too short.
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				// Every element of the segment matched. Any input left over means the match fails.
				return this.CheckEndOfInput(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Yields the frame as a single match only when the whole list has been used up.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfInput(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same test as CheckEndOfInput. It serves as the continuation for the Dim segment
			/// loop.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts a form headed by TranslatorSymbols.Default and matches its arguments as a
			/// SeqTransition item followed by a trailing segment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroup(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default))) == null))
				{
					return this.MatchGroupRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first argument must match MatchGroupItem. Each resulting frame continues through
			/// internal function 18 with the remaining arguments. An empty list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Compound.nil))
				{
					return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchGroupItem(((Sexp) exp.car), cframe, env, globals))).flatmap(new GenericInternalFunction(this, 18, new Object[]{((Compound) exp.cdr), env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds the whole remaining list to EmbeddedComments1.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupFrom(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindGroupSegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Always succeeds and yields one frame. The segment covers exp up to nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Accepts a SeqTransition form, then binds its argument list to Code1.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition))) == null))
				{
					return this.MatchGroupItemRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItemRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindGroupItemSegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Code1 receives all of the item's arguments as one segment, and the match cannot fail
			/// once the head check has passed.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupItemSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code1, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Builds the result expression from variables bound in env. apply wraps its argument
			/// in the form named by a symbol. Crossing with Compound.appendFunc adds a segment
			/// variable's elements, and crossing with Compound.consFunc adds a single built form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The resulting shape is (UseGotosForCasesVb (Seq S1... (Case Val2...
				// (SeqTransition Code2...) EmbeddedComments2...) S2... (Case Val3...
				// (SeqTransition Code3...) EmbeddedComments3...) Blank2... (Default (SeqTransition
				// Code1...) EmbeddedComments1...) Blank...)). Here "..." stands for a segment
				// whose elements are placed inline.
				return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
					env.lookupVariable(TranslatorSymbols.Seq).apply(
						env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc,
							env.lookupVariable(TranslatorSymbols.Case).apply(
								env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.appendFunc,
									env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
										env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
										((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc,
									env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))),
								((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc,
							env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc,
								env.lookupVariable(TranslatorSymbols.Case).apply(
									env.lookupVariable(TranslatorSymbols.Val3).cross(Compound.appendFunc,
										env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
											env.lookupVariable(TranslatorSymbols.Code3).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
											((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc,
										env.lookupVariable(TranslatorSymbols.EmbeddedComments3).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))),
									((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc,
								env.lookupVariable(TranslatorSymbols.Blank2).cross(Compound.appendFunc,
									env.lookupVariable(TranslatorSymbols.Default).apply(
										env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
											env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
											((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc,
										env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil))),
										((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc,
									env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))))))),
						((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			
			/// <summary>
			/// Entry point over an argument list. It starts from the empty PairFrame and requires
			/// exactly one argument, which must match MatchSingleItem.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Because matching begins with no bindings, every variable used later is bound
				// within this match.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A list of zero arguments, or of two or more, gives the empty stream. For
				// example, (x) goes on to matching, while () and (x y) do not.
				if (!(exp == Compound.nil) && ((exp.cdr == Compound.nil)))
				{
					return this.MatchSingleItem(((Sexp) exp.car), cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts a form headed by TranslatorSymbols.Seq and splits its arguments around the
			/// S1 segment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq))) == null))
				{
					return this.MatchSingleItemRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItemRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindSingleItemSegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Binds S1 to a prefix of the Seq arguments, shortest first, and hands the rest to
			/// EvaluateEach. This is the same split pattern as MatchRepeatedSegment2.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItemSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame CtmpFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable CtmpFlow = null;
				
				// The segment starts out empty, at iseg. The frame from before the binding is kept
				// in CtmpFrame for the deferred promise.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S1, seg));
				// After each step, S1 covers iseg up to, but not including, the new exp.
				for (;!(exp == Compound.nil);exp = ((Compound) exp.cdr), seg.setEnd(exp))
				{
					// The first split for which EvaluateEach yields any match ends the loop.
					if (!((CtmpFlow = this.EvaluateEach(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Interleaves those matches with a promise tagged 16, which holds the
						// current position, the segment start and the frame from before S1 was
						// bound.
						return CtmpFlow.interleave(new GenericPromise(this, 16, (Object[]) (new System.Object[]{exp, iseg, CtmpFrame, env, globals})));
					}
				}
				// If no earlier split matched, S1 takes every argument, and EvaluateEach is called
				// with nil.
				return this.EvaluateEach(exp, cframe, env, globals);
			}
		
	}
}
