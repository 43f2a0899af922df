/*
 * Rewrites lists of declarations by pattern matching. Each instance runs one of four rule bodies,
 * picked by closureid, whenever apply is called. The longest rule matches this shape: optional
 * ($BlankLine n) item, comment segment, optional ($BlankLine n), a declaration, optional
 * ($BlankLine n), comment segment, optional ($BlankLine n), then the rest of the list. The chain
 * of Bind* and Evaluate* methods builds Frames of bindings from that match. When a step must
 * branch over several frames, it hands a numbered continuation to GenericInternalFunction, and
 * that number comes back through call. Numbered branches of conditions come back through ifmethod
 * instead, and the rule bodies read and set variables in env adjoined with the matched frame.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{

	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;

	/// <summary>
	/// One closure object per rule. The closureid given at construction picks which of the four
	/// patterns and bodies apply uses; env comes from the ClosureAtom base.
	/// </summary>
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Holds the branch bodies referred to by number in the ifinternalfunction objects built
		/// below. Each ifinternalfunction takes a pair of these numbers. Most cases return
		/// Globals.TRUE or Globals.FALSE; others look up a query flag, compare two counts, or run
		/// one of the two query procedures. An unknown label falls through and returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;

			switch (label)
			{
				case 2561: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2562: 
				{
					ret = ExecuteRuleQuery(env, globals);
					break;
				}

				case 2559: 
				{
					ret = Globals.FALSE;
					break;
				}

				// Footer condition. It chains BlankLines3Query through the 2554/2553 and 2556/2555
				// pairs, so that the N3 < N4 comparison is reached only through them. The result
				// then goes to continuation 7, which is ConditionalOnFalseOne.
				case 2560: 
				{
					Flowable step0 = env.lookupVariable(TransformSymbols.BlankLines3Query).flatmap(new ifinternalfunction(2554, 2553, this, env, globals)).flatmap(new ifinternalfunction(2556, 2555, this, env, globals));
					RuleClosure3 gsthis2 = this;
					int x2 = 7;
					object[] gsargs2 = new object[]{env, globals};
					ret = step0.flatmap(new GenericInternalFunction(gsthis2, x2, gsargs2));
					break;
				}

				case 2557: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2558: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2555: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2556: 
				{
					// Builds the two-element argument list (N3 N4) by consing onto Compound.nil
					// and applies LessThan to it. N3 and N4 are the counts bound by
					// BindSingleArgument and BindSingleTail.
					ret = env.lookupVariable(TransformSymbols.LessThan).apply(env.lookupVariable(TransformSymbols.N3).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.N4).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				}

				case 2553: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2554: 
				{
					// Cases 2554 and 2552 both yield the BlankLines4Query flag, which is bound to
					// TRUE or FALSE by BindTailFirst.
					ret = env.lookupVariable(TransformSymbols.BlankLines4Query);
					break;
				}

				case 2551: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2552: 
				{
					ret = env.lookupVariable(TransformSymbols.BlankLines4Query);
					break;
				}

				case 2549: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2550: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2547: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2548: 
				{
					ret = ExecuteNegatedQuery(env, globals);
					break;
				}

				case 2545: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2546: 
				{
					// Header counterpart of case 2560. It chains BlankLines1Query through the
					// 2540/2539 and 2542/2541 pairs, comparing N1 >= N2, and continues with label
					// 4 (ConditionalNotFalse).
					Flowable step1 = env.lookupVariable(TransformSymbols.BlankLines1Query).flatmap(new ifinternalfunction(2540, 2539, this, env, globals)).flatmap(new ifinternalfunction(2542, 2541, this, env, globals));
					RuleClosure3 gsthis0 = this;
					int x0 = 4;
					object[] gsargs0 = new object[]{env, globals};
					ret = step1.flatmap(new GenericInternalFunction(gsthis0, x0, gsargs0));
					break;
				}

				case 2543: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2544: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2541: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2542: 
				{
					// Applies GreaterOrEqual to the list (N1 N2), the counts bound by
					// BindSecondArgumentTail and BindSecondArgument.
					ret = env.lookupVariable(TransformSymbols.GreaterOrEqual).apply(env.lookupVariable(TransformSymbols.N1).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.N2).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				}

				case 2539: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2540: 
				{
					ret = env.lookupVariable(TransformSymbols.BlankLines2Query);
					break;
				}

				case 2537: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2538: 
				{
					ret = env.lookupVariable(TransformSymbols.BlankLines2Query);
					break;
				}

				case 2535: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2536: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2533: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2534: 
				{
					// Nested use: the BlankLines2Query flag is itself passed through the 2530/2529
					// pair, whose cases return the opposite constants of each other.
					ret = env.lookupVariable(TransformSymbols.BlankLines2Query).flatmap(new ifinternalfunction(2530, 2529, this, env, globals));
					break;
				}

				case 2531: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2532: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2529: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2530: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2527: 
				{
					ret = Globals.FALSE;
					break;
				}

				case 2528: 
				{
					ret = env.lookupVariable(TransformSymbols.BlankLines2Query).flatmap(new ifinternalfunction(2526, 2525, this, env, globals));
					break;
				}

				case 2525: 
				{
					ret = Globals.TRUE;
					break;
				}

				case 2526: 
				{
					ret = Globals.FALSE;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Pattern for closureid 3: the argument list must be non-empty. For (a b c), Decl1 is
		/// bound to a and the tail (b c) goes on to AddRestSegment. An empty list gives the empty
		/// stream, which apply treats as no match.
		/// </summary>
		public Flowable BuildHeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.Decl1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return AddRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RestDecls becomes a segment from exp to Compound.nil, so it covers the whole
			// remaining tail. The extended frame is itself returned as the match result.
			return cframe = cframe.addBinding(new Binding(TransformSymbols.RestDecls, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CombineAppendResults(Environment env, Globals globals)
		{
			// Body of closureid 3: Segment applied to a list of Decl1 followed by the elements of
			// GroupHeaderFooterCommentsInDeclarations2 applied to RestDecls. The rest of the list
			// is regrouped and the first declaration is kept in front.
			return env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.Decl1).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations2).apply(env.lookupVariable(TransformSymbols.RestDecls).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}

		public Flowable EmptyApplication(Environment env, Globals globals)
		{
			// Body of closureid 2, used only when the argument list is empty: Segment applied to
			// no arguments.
			return env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Entry to the closureid 1 pattern. Matching starts with a frame that has no bindings and
		/// walks the argument list position by position through EvaluateSequence.
		/// </summary>
		public Flowable EvaluateWithEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// First optional position. If exp's head matches ($BlankLine n), continuation 17 marks it
		/// consumed with TRUE. That branch is interleaved with one that leaves the element
		/// unconsumed and marks FALSE, so both readings stay available. If the head does not match,
		/// or exp is empty, only the FALSE reading is produced.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				// Prepending Globals.FALSE makes the flag the first element, so that BindFirstTail
				// binds it as BlankLines1Query and continues with the unchanged list.
				return BindFirstTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			Flowable ret = EvaluateHead(exp.car, cframe, env, globals);
			if (ret != KStream.theEmptyStream)
			{
				{
					// Each frame from the head match (with N1 and BlankLines1 bound) goes to call
					// label 17. That label rebuilds the list as (TRUE . rest of exp), so the
					// consumed element is dropped.
					Flowable step2 = ret.flatmap(new GenericInternalFunction(this, 17, new object[]{exp, env, globals}));
					return step2.interleave(BindFirstTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
			}
			return BindFirstTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
		}

		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateThreeStep(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds BlankLines1Query to the flag at the front of exp, then starts the header comment
		/// segment on what follows. An empty exp cannot carry a flag, so it yields no match.
		/// </summary>
		public Flowable BindFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines1Query, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy comment segment bound as PossiblyHeaderComments, starting where iseg starts. Each
		/// element that passes CheckTypeMatch is consumed and setEnd moves the segment's end past
		/// it. The first element that fails ends the segment, and matching goes on with
		/// EvaluateRest from that element. Shorter segments are not tried.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformSymbols.PossiblyHeaderComments, iseg2));
			while (exp != Compound.nil)
			{
				if ((ret = CheckTypeMatch(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ret.isSingletonStream())
					{
						cframe = (Frame) ret.getHead();
					}
					else
					{
						// When the check yields more than a single frame, the loop cannot just
						// continue. Each frame resumes the loop through label 16 with the already
						// advanced exp and the original segment start.
						Flowable step3 = ret.flatmap(new GenericInternalFunction(this, 16, new object[]{exp, iseg, env, globals}));
						return step3;
					}
				}
				else
				{
					return EvaluateRest(exp, cframe, env, globals);
				}
				iseg2.setEnd(exp);
			}
			return EvaluateRest(exp, cframe, env, globals);
		}

		public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exp only when AMHelper reports it as VjComment. It then returns the
			// unchanged frame as its single result; otherwise it returns the empty stream.
			if (!AMHelper.isType(TransformSymbols.VjComment, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		public Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateArgumentList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Second optional position, ($BlankLine n) before the declaration. It works like
		/// EvaluateSequence: the consumed reading goes through label 15 and binds N2 and
		/// BlankLines2, and it is interleaved with the FALSE reading.
		/// </summary>
		public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				return BindTwoArguments(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			Flowable ret = EvaluateFirstArgument(exp.car, cframe, env, globals);
			if (ret != KStream.theEmptyStream)
			{
				{
					Flowable step4 = ret.flatmap(new GenericInternalFunction(this, 15, new object[]{exp, env, globals}));
					return step4.interleave(BindTwoArguments(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
			}
			return BindTwoArguments(new Compound(Globals.FALSE, exp), cframe, env, globals);
		}

		public Flowable EvaluateFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateChainBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds BlankLines2Query to the leading flag, then requires one more element to be the
		/// declaration. A missing element or one that fails the type check ends this match with the
		/// empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines2Query, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The declaration position accepts only elements of type
				// VjHeaderFooterCommentsStructure, so a list with no such element after the header
				// part never matches.
				if (!AMHelper.isType(TransformSymbols.VjHeaderFooterCommentsStructure, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(TransformSymbols.TheDeclaration, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateSecondTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Third optional position, ($BlankLine n) after the declaration. The consumed reading goes
		/// through label 14 and binds N3 and BlankLines3; the FALSE reading leaves exp untouched.
		/// </summary>
		public Flowable EvaluateSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				return BindRemainingArgs(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			Flowable ret = EvaluateArgumentExpr(exp.car, cframe, env, globals);
			if (ret != KStream.theEmptyStream)
			{
				{
					Flowable step5 = ret.flatmap(new GenericInternalFunction(this, 14, new object[]{exp, env, globals}));
					return step5.interleave(BindRemainingArgs(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
			}
			return BindRemainingArgs(new Compound(Globals.FALSE, exp), cframe, env, globals);
		}

		public Flowable EvaluateArgumentExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateChainedExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds BlankLines3Query to the flag, then starts the footer comment segment on the
		/// remaining list. An empty exp yields no match.
		/// </summary>
		public Flowable BindRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines3Query, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentFromHead(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Footer counterpart of BindSegmentTail. VjComment elements are collected greedily into
		/// PossiblyFooterComments, and each resumes through label 13 when a check yields several
		/// frames. The first non-comment element, or the end of the list, goes on to the last
		/// optional position.
		/// </summary>
		public Flowable BindSegmentFromHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformSymbols.PossiblyFooterComments, iseg2));
			while (exp != Compound.nil)
			{
				if ((ret = CheckArgumentType(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ret.isSingletonStream())
					{
						cframe = (Frame) ret.getHead();
					}
					else
					{
						Flowable step6 = ret.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, iseg, env, globals}));
						return step6;
					}
				}
				else
				{
					return EvaluateTailArgs(exp, cframe, env, globals);
				}
				iseg2.setEnd(exp);
			}
			return EvaluateTailArgs(exp, cframe, env, globals);
		}

		public Flowable CheckArgumentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TransformSymbols.VjComment, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		public Flowable EvaluateTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateTailExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Fourth optional position, ($BlankLine n) after the footer comments. The consumed reading
		/// goes through label 12 and binds N4 and BlankLines4; it is interleaved with the FALSE
		/// reading.
		/// </summary>
		public Flowable EvaluateTailExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				return BindTailFirst(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			Flowable ret = EvaluateTailHead(exp.car, cframe, env, globals);
			if (ret != KStream.theEmptyStream)
			{
				{
					Flowable step7 = ret.flatmap(new GenericInternalFunction(this, 12, new object[]{exp, env, globals}));
					return step7.interleave(BindTailFirst(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
			}
			return BindTailFirst(new Compound(Globals.FALSE, exp), cframe, env, globals);
		}

		public Flowable EvaluateTailHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateWithGenericClosure(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds BlankLines4Query to the flag and sends everything after it to BindTailSegment. An
		/// empty exp yields no match.
		/// </summary>
		public Flowable BindTailFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines4Query, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Whatever is left after the last optional position, possibly nothing, becomes the
			// RestDeclarations segment. Once the earlier positions have matched, this step accepts
			// any remainder.
			return cframe = cframe.addBinding(new Binding(TransformSymbols.RestDeclarations, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches exp against ($BlankLine n) for the fourth position. Through label 11 it then
		/// binds the whole expression as BlankLines4 in each resulting frame. A failed match is the
		/// empty stream, which flatmap presumably leaves empty.
		/// </summary>
		public Flowable EvaluateWithGenericClosure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			ret = ReduceFunctorCheck(exp, cframe, env, globals);
			Flowable step8 = ret;
			RuleClosure3 gsthis3 = this;
			int x3 = 11;
			object[] gsargs3 = new object[]{exp, env, globals};
			return step8.flatmap(new GenericInternalFunction(gsthis3, x3, gsargs3));
		}

		public Flowable AddSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines4, exp));
			return cframe;
		}

		public Flowable ReduceFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is a compound headed by
			// DollarBlankLine. The cast to Compound is therefore reached only for such
			// expressions.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlankLine)) != null)
			{
				return BindSingleTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument after the functor. For ($BlankLine 2) it binds N4 to
			// 2; for ($BlankLine) or ($BlankLine 1 2) it yields no match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.N4, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same as EvaluateWithGenericClosure for the third position: N3 is bound by
		/// BindSingleArgument and the whole expression is bound as BlankLines3 through label 10.
		/// </summary>
		public Flowable EvaluateChainedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			ret = ReduceFunctorHead(exp, cframe, env, globals);
			Flowable step9 = ret;
			RuleClosure3 gsthis5 = this;
			int x5 = 10;
			object[] gsargs5 = new object[]{exp, env, globals};
			return step9.flatmap(new GenericInternalFunction(gsthis5, x5, gsargs5));
		}

		public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines3, exp));
			return cframe;
		}

		public Flowable ReduceFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlankLine)) != null)
			{
				return BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.N3, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same pattern for the second position: N2 comes from BindSecondArgument and BlankLines2
		/// is bound through label 9.
		/// </summary>
		public Flowable EvaluateChainBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			ret = ReduceFunctorBody(exp, cframe, env, globals);
			Flowable step10 = ret;
			RuleClosure3 gsthis6 = this;
			int x6 = 9;
			object[] gsargs6 = new object[]{exp, env, globals};
			return step10.flatmap(new GenericInternalFunction(gsthis6, x6, gsargs6));
		}

		public Flowable AddSexpFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines2, exp));
			return cframe;
		}

		public Flowable ReduceFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlankLine)) != null)
			{
				return BindSecondArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.N2, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same pattern for the first position: N1 comes from BindSecondArgumentTail and
		/// BlankLines1 is bound through label 8.
		/// </summary>
		public Flowable EvaluateThreeStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			ret = ReduceSecondFunctor(exp, cframe, env, globals);
			Flowable step11 = ret;
			RuleClosure3 gsthis8 = this;
			int x8 = 8;
			object[] gsargs8 = new object[]{exp, env, globals};
			return step11.flatmap(new GenericInternalFunction(gsthis8, x8, gsargs8));
		}

		public Flowable AddSexpSecondFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.BlankLines1, exp));
			return cframe;
		}

		public Flowable ReduceSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlankLine)) != null)
			{
				return BindSecondArgumentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSecondArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.N1, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closureid 1. SpecialHeaderComments starts as an empty segment.
		/// BeforeHeaderComments is set to the leading blanks, the header comments and the trailing
		/// blanks, and a condition may then run ExecuteNegatedQuery to redistribute them. The
		/// footer side does the same with SpecialFooterComments, AfterFooterComments and
		/// ExecuteRuleQuery. Each statement's result is passed to forceAllSolutions before the next
		/// statement, so the variables are set in that order before the final Segment is built.
		/// </summary>
		public Flowable InstallRuleDefinitions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TransformSymbols.SpecialHeaderComments, env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// GetBlankLines receives each optional position's flag together with the matched
			// expression, here BlankLines1Query with BlankLines1, and BlankLines2Query with
			// BlankLines2.
			Flowable headerLeadingBlanks = env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines1Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines1).cross(Compound.consFunc, Compound.nil)), null, globals);
			Flowable headerTrailingBlanks = env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines2Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines2).cross(Compound.consFunc, Compound.nil)), null, globals);
			((Sexp) env.defineVariable(TransformSymbols.BeforeHeaderComments, env.lookupVariable(TransformSymbols.Segment).apply(headerLeadingBlanks.cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.PossiblyHeaderComments).cross(Compound.appendFunc, headerTrailingBlanks.cross(Compound.appendFunc, Compound.nil))), null, globals))).forceAllSolutions();
			// The header condition starts from EmptySegmentQuery on PossiblyHeaderComments. It
			// then passes through the 2544/2543, 2546/2545 and 2548/2547 pairs, the last of which
			// holds case 2548 that runs ExecuteNegatedQuery.
			env.lookupVariable(TransformSymbols.EmptySegmentQuery).apply(env.lookupVariable(TransformSymbols.PossiblyHeaderComments).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2544, 2543, this, env, globals)).flatmap(new ifinternalfunction(2546, 2545, this, env, globals)).flatmap(new ifinternalfunction(2548, 2547, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.SpecialFooterComments, env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// Footer counterparts of the header blank-line values, taken from the third and fourth
			// optional positions.
			Flowable footerLeadingBlanks = env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines3Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines3).cross(Compound.consFunc, Compound.nil)), null, globals);
			Flowable footerTrailingBlanks = env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines4Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines4).cross(Compound.consFunc, Compound.nil)), null, globals);
			((Sexp) env.defineVariable(TransformSymbols.AfterFooterComments, env.lookupVariable(TransformSymbols.Segment).apply(footerLeadingBlanks.cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.PossiblyFooterComments).cross(Compound.appendFunc, footerTrailingBlanks.cross(Compound.appendFunc, Compound.nil))), null, globals))).forceAllSolutions();
			// The footer condition passes EmptySegmentQuery on PossiblyFooterComments through the
			// 2558/2557, 2560/2559 and 2562/2561 pairs; case 2562 runs ExecuteRuleQuery.
			env.lookupVariable(TransformSymbols.EmptySegmentQuery).apply(env.lookupVariable(TransformSymbols.PossiblyFooterComments).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2558, 2557, this, env, globals)).flatmap(new ifinternalfunction(2560, 2559, this, env, globals)).flatmap(new ifinternalfunction(2562, 2561, this, env, globals)).forceAllSolutions();
			// Result in order: BeforeHeaderComments, then SpecialHeaderComments, then
			// TheDeclaration, then SpecialFooterComments. Last come the elements of
			// GroupHeaderFooterCommentsInDeclarations1 applied to AfterFooterComments followed by
			// RestDeclarations, so the rest of the list is itself regrouped.
			return env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.BeforeHeaderComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.SpecialHeaderComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.TheDeclaration).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.SpecialFooterComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations1).apply(env.lookupVariable(TransformSymbols.AfterFooterComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.RestDeclarations).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil))))), null, globals);
		}

		/// <summary>
		/// Continuation 7 of the footer condition. A FALSE result tries the next alternative, built
		/// from BlankLines3Query and BlankLines4Query through the 2550/2549 and 2552/2551 pairs,
		/// and continues with label 6. Any other constant is returned as the condition's value.
		/// </summary>
		public Flowable ConditionalOnFalseOne(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				// A condition value that is still symbolic cannot be tested against FALSE, so
				// evaluation stops with an exception instead of picking a branch.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable step21 = env.lookupVariable(TransformSymbols.BlankLines3Query).flatmap(new ifinternalfunction(2550, 2549, this, env, globals)).flatmap(new ifinternalfunction(2552, 2551, this, env, globals));
				RuleClosure3 gsthis19 = this;
				int x19 = 6;
				object[] gsargs19 = new object[]{env, globals};
				return step21.flatmap(new GenericInternalFunction(gsthis19, x19, gsargs19));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation 6. When the previous alternative was FALSE, the last alternative is whether
		/// RestDeclarations is an empty segment; its result goes to label 5.
		/// </summary>
		public Flowable ConditionalOnFalseTwo(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable step22 = env.lookupVariable(TransformSymbols.EmptySegmentQuery).apply(env.lookupVariable(TransformSymbols.RestDeclarations).cross(Compound.consFunc, Compound.nil), null, globals);
				RuleClosure3 gsthis17 = this;
				int x17 = 5;
				object[] gsargs17 = new object[]{env, globals};
				return step22.flatmap(new GenericInternalFunction(gsthis17, x17, gsargs17));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// End of the footer chain: the value passes through unchanged, with FALSE kept as FALSE
		/// and symbolic values rejected.
		/// </summary>
		public Flowable ConditionalCheckFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Runs when the footer condition selects case 2562. MatchRuleClauses first splits the
		/// footer comments. A segment of the footer's leading blanks plus PossiblyFooterComments
		/// then goes through ProcessSegment to the AddFooterComments action for TheDeclaration.
		/// Last, AfterFooterComments is reset to the trailing blanks only.
		/// </summary>
		public Flowable ExecuteRuleQuery(Environment env, Globals globals)
		{
			MatchRuleClauses(env, globals).forceAllSolutions();
			Flowable footerSegment = env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines3Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines3).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.PossiblyFooterComments).cross(Compound.appendFunc, Compound.nil)), null, globals);
			// MUtils.theexecuting is given the action (AddFooterComments) and the declaration;
			// what it returns is applied to the one-element list holding the processed segment.
			MUtils.theexecuting(new Compound(TransformSymbols.AddFooterComments, Compound.nil), env.lookupVariable(TransformSymbols.TheDeclaration)).apply(env.lookupVariable(TransformSymbols.ProcessSegment).apply(footerSegment.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(TransformSymbols.AfterFooterComments, env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines4Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines4).cross(Compound.consFunc, Compound.nil)), null, globals));
		}

		public Flowable MatchRuleClauses(Environment env, Globals globals)
		{
			// ExtractSpecialComments gets the footer comments followed by two empty segments. Only
			// the head of its result is kept and matched.
			Sexp exp = env.lookupVariable(TransformSymbols.ExtractSpecialComments).apply(env.lookupVariable(TransformSymbols.PossiblyFooterComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable cframe = null;
			Frame cframe2 = PairFrame.nil;
			// If the head has the form (Epair x y), the two parts rebind the footer variables in
			// an environment extended with the match. If not, the fallback frame from ReturnFrame
			// is tried; with neither, the result is FALSE.
			if ((cframe = MatchFrameHead(exp, cframe2, env, globals)) != KStream.theEmptyStream)
			{
				return ApplyMatchedFrame(env.adjoin((Frame) cframe.getHead()), globals);
			}
			else if ((cframe = ReturnFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The extended environment is only assigned to the local parameter, so the
				// caller's env is not affected, and Compound.nil is returned.
				env = env.adjoin((Frame) cframe.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable ApplyMatchedFrame(Environment env, Globals globals)
		{
			// PossiblyFooterComments is replaced by the first part of the Epair match, and
			// SpecialFooterComments takes the second part.
			env.setVariable(TransformSymbols.PossiblyFooterComments, env.lookupVariable(TransformSymbols.NewPossiblyFooterComments)).forceAllSolutions();
			return env.setVariable(TransformSymbols.SpecialFooterComments, env.lookupVariable(TransformSymbols.SpecialComments));
		}

		public Flowable MatchFrameHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.Epair)) != null)
			{
				return BindTwoFrameSlots(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments after Epair. For (Epair c s), NewPossiblyFooterComments
		/// is bound to c and SpecialComments to s; any other count yields no match.
		/// </summary>
		public Flowable BindTwoFrameSlots(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.NewPossiblyFooterComments, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformSymbols.SpecialComments, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 4 of the header condition. If the N1 &gt;= N2 alternative gave FALSE, it
		/// tries BlankLines1Query through the 2536/2535 and 2538/2537 pairs and continues with
		/// label 3; any other constant is the condition's value.
		/// </summary>
		public Flowable ConditionalNotFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable step23 = env.lookupVariable(TransformSymbols.BlankLines1Query).flatmap(new ifinternalfunction(2536, 2535, this, env, globals)).flatmap(new ifinternalfunction(2538, 2537, this, env, globals));
				RuleClosure3 gsthis27 = this;
				int x27 = 3;
				object[] gsargs27 = new object[]{env, globals};
				return step23.flatmap(new GenericInternalFunction(gsthis27, x27, gsargs27));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation 3: next alternative after a FALSE. BlankLines1Query goes through the
		/// 2532/2531 pair and then case 2534, which tests BlankLines2Query; the result continues
		/// with label 2.
		/// </summary>
		public Flowable ConditionalNotFalseTwo(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable step24 = env.lookupVariable(TransformSymbols.BlankLines1Query).flatmap(new ifinternalfunction(2532, 2531, this, env, globals)).flatmap(new ifinternalfunction(2534, 2533, this, env, globals));
				RuleClosure3 gsthis25 = this;
				int x25 = 2;
				object[] gsargs25 = new object[]{env, globals};
				return step24.flatmap(new GenericInternalFunction(gsthis25, x25, gsargs25));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation 2: last alternative after a FALSE. BlankLines1Query goes through the
		/// 2528/2527 pair, reaching the BlankLines2Query test in case 2528, and continues with
		/// label 1.
		/// </summary>
		public Flowable ConditionalNotFalseThree(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable step26 = env.lookupVariable(TransformSymbols.BlankLines1Query).flatmap(new ifinternalfunction(2528, 2527, this, env, globals));
				RuleClosure3 gsthis23 = this;
				int x23 = 1;
				object[] gsargs23 = new object[]{env, globals};
				return step26.flatmap(new GenericInternalFunction(gsthis23, x23, gsargs23));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// End of the header chain: it returns the value unchanged and rejects symbolic values,
		/// like ConditionalCheckFalse does for the footer.
		/// </summary>
		public Flowable ConditionalNotFalseFour(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Header counterpart of ExecuteRuleQuery. The header comments and the trailing blanks of
		/// the second optional position go through ProcessSegment to AddHeaderComments for
		/// TheDeclaration. BeforeHeaderComments is then reset to only the leading blanks of the
		/// first position.
		/// </summary>
		public Flowable ExecuteNegatedQuery(Environment env, Globals globals)
		{
			MatchNegatedClauses(env, globals).forceAllSolutions();
			// The order mirrors the footer: for the header the blanks follow the comments
			// (PossiblyHeaderComments then the BlankLines2 values), while the footer segment puts
			// its blanks first.
			Flowable headerSegment = env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.PossiblyHeaderComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines2Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines2).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals);
			MUtils.theexecuting(new Compound(TransformSymbols.AddHeaderComments, Compound.nil), env.lookupVariable(TransformSymbols.TheDeclaration)).apply(env.lookupVariable(TransformSymbols.ProcessSegment).apply(headerSegment.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(TransformSymbols.BeforeHeaderComments, env.lookupVariable(TransformSymbols.GetBlankLines).apply(env.lookupVariable(TransformSymbols.BlankLines1Query).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BlankLines1).cross(Compound.consFunc, Compound.nil)), null, globals));
		}

		/// <summary>
		/// Same flow as MatchRuleClauses, applied to PossiblyHeaderComments; a successful (Epair x
		/// y) match rebinds the header variables.
		/// </summary>
		public Flowable MatchNegatedClauses(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(TransformSymbols.ExtractSpecialComments).apply(env.lookupVariable(TransformSymbols.PossiblyHeaderComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable cframe = null;
			Frame cframe2 = PairFrame.nil;
			if ((cframe = MatchNegatedHead(exp, cframe2, env, globals)) != KStream.theEmptyStream)
			{
				return ApplyNegatedFrame(env.adjoin((Frame) cframe.getHead()), globals);
			}
			else if ((cframe = ReturnNegatedFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable ReturnNegatedFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable ApplyNegatedFrame(Environment env, Globals globals)
		{
			// PossiblyHeaderComments takes the first part of the Epair match and
			// SpecialHeaderComments the second.
			env.setVariable(TransformSymbols.PossiblyHeaderComments, env.lookupVariable(TransformSymbols.NewPossiblyHeaderComments)).forceAllSolutions();
			return env.setVariable(TransformSymbols.SpecialHeaderComments, env.lookupVariable(TransformSymbols.SpecialComments));
		}

		public Flowable MatchNegatedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.Epair)) != null)
			{
				return BindNegatedSlots(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindNegatedSlots(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; the first is bound as NewPossiblyHeaderComments
			// and the second as SpecialComments.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.NewPossiblyHeaderComments, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformSymbols.SpecialComments, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern for closureid 0, identical in shape to BuildHeadFrame: Decl1 is bound to the
		/// first element and RestDecls to the rest; an empty list does not match.
		/// </summary>
		public Flowable BindRuleHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.Decl1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRuleTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindRuleTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformSymbols.RestDecls, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			// Body of closureid 0: like CombineAppendResults, but the tail is regrouped with
			// GroupHeaderFooterCommentsInDeclarations1.
			return env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.Decl1).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations1).apply(env.lookupVariable(TransformSymbols.RestDecls).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Receives the continuation numbers given to GenericInternalFunction, with state holding
		/// the arguments saved at that point in the order shown, and arg holding the frame or value
		/// produced so far. Labels 1–7 continue condition chains, 8–11 add the whole ($BlankLine n)
		/// expression binding, and 12–17 resume the pattern walk. Labels 0, 18 and 19 run a rule
		/// body.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;

			switch (label)
			{
				case 0: 
				{
					// Labels 0, 18 and 19 extend the closure's env with the matched frame, store
					// it in the shared static InternalFunction.addjoinresult, and evaluate the
					// matching rule body in it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = EvaluateRuleBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}

				case 1: 
				{
					ret = ConditionalNotFalseFour((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 2: 
				{
					ret = ConditionalNotFalseThree((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 3: 
				{
					ret = ConditionalNotFalseTwo((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 4: 
				{
					ret = ConditionalNotFalse((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 5: 
				{
					ret = ConditionalCheckFalse((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 6: 
				{
					ret = ConditionalOnFalseTwo((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 7: 
				{
					ret = ConditionalOnFalseOne((Sexp) arg, (Environment) state[0], (Globals) state[1]);
					break;
				}

				case 8: 
				{
					ret = AddSexpSecondFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 9: 
				{
					ret = AddSexpFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 10: 
				{
					ret = AddSexpBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 11: 
				{
					ret = AddSingleBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 12: 
				{
					// Labels 12, 14, 15 and 17 rebuild the list as (TRUE . rest of the saved
					// list), with the consumed ($BlankLine n) element removed, so the next Bind
					// step records the optional position as present.
					ret = BindTailFirst(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 13: 
				{
					// Labels 13 and 16 restart a comment segment loop with the already advanced
					// list and the original segment start, so the new segment spans from that
					// start to the resume point.
					ret = BindSegmentFromHead((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}

				case 14: 
				{
					ret = BindRemainingArgs(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 15: 
				{
					ret = BindTwoArguments(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 16: 
				{
					ret = BindSegmentTail((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}

				case 17: 
				{
					ret = BindFirstTail(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				case 18: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = InstallRuleDefinitions(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}

				case 19: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = CombineAppendResults(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Chooses the rule that apply runs: 0, 1, 2 or 3; it is set only by the constructor.
		/// </summary>
		private int closureid = 0;

		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args against the selected rule's pattern. On a match, when exp is not
		/// CallXOperator, the body is evaluated at once with the first frame only. With
		/// CallXOperator it is evaluated for every frame through call, so every solution is kept.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable step27 = null;

			switch (closureid)
			{
				case 3: 
				{
					step27 = BuildHeadFrame(args, env, globals);
					if (step27 != KStream.theEmptyStream)
					{
						if (exp != TransformSymbols.CallXOperator)
						{
							ret = CombineAppendResults(env.adjoin((Frame) step27.getHead()), globals);
						}
						else
						{
							Flowable step28 = step27;
							RuleClosure3 gsthis38 = this;
							int x38 = 19;
							object[] gsargs38 = new object[]{globals};
							ret = step28.flatmap(new GenericInternalFunction(gsthis38, x38, gsargs38));
						}
					}
					break;
				}

				case 2: 
				{
					// Closure 2 matches only an empty argument list, using the empty frame; any
					// other list is recorded as no match.
					if (args == Compound.nil)
					{
						step27 = PairFrame.nil;
						ret = EmptyApplication(env.adjoin((Frame) step27.getHead()), globals);
					}
					else
					{
						step27 = KStream.theEmptyStream;
					}
					break;
				}

				case 1: 
				{
					step27 = EvaluateWithEmptyFrame(args, env, globals);
					if (step27 != KStream.theEmptyStream)
					{
						if (exp != TransformSymbols.CallXOperator)
						{
							ret = InstallRuleDefinitions(env.adjoin((Frame) step27.getHead()), globals);
						}
						else
						{
							Flowable step29 = step27;
							RuleClosure3 gsthis37 = this;
							int x37 = 18;
							object[] gsargs37 = new object[]{globals};
							ret = step29.flatmap(new GenericInternalFunction(gsthis37, x37, gsargs37));
						}
					}
					break;
				}

				case 0: 
				{
					step27 = BindRuleHead(args, env, globals);
					if (step27 != KStream.theEmptyStream)
					{
						if (exp != TransformSymbols.CallXOperator)
						{
							ret = EvaluateRuleBody(env.adjoin((Frame) step27.getHead()), globals);
						}
						else
						{
							Flowable step30 = step27;
							RuleClosure3 gsthis36 = this;
							int x36 = 0;
							object[] gsargs36 = new object[]{globals};
							ret = step30.flatmap(new GenericInternalFunction(gsthis36, x36, gsargs36));
						}
					}
					break;
				}
			}
			// No match: under CallXOperator the result is the empty stream. A symbol given as exp
			// is returned unchanged, and anything else, including null, raises
			// UnknownErrorException with exp's text or "Out of the language".
			if (step27 == KStream.theEmptyStream)
			{
				if (exp == TransformSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new UnknownErrorException("" + (exp == null ? "Out of the language" : exp.ToString()));
				}
			}
			return ret;
		}
	}

}
