/*
 * Matches s-expressions against a fixed set of shapes and builds a result list from the bindings
 * those matches leave behind, with every matcher returning a lazy stream of frames. Each matcher
 * takes an expression and a frame. On success it returns that frame with one more binding added.
 * On a mismatch it returns KStream.theEmptyStream. Sequential steps are chained with flatmap
 * through GenericInternalFunction continuations, and choices are merged with interleave through
 * GenericPromise objects that defer the later choices. CombineAmbResults runs afterwards against
 * an Environment holding those same symbols.
 */
using System;
using System.IO.Compression;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator
{
	namespace pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
	{
		public partial class AmbClosure : ClosureAtom
		{
			/// <summary>
			/// Entry point; all the matching work is done by AmbAlternatives.
			/// </summary>
			public Flowable EvaluateAmb(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.AmbAlternatives(exp, cframe, env, globals);
			}
			public Flowable AmbAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// An empty list yields (FALSE), whose cdr is nil, so BindSingleton succeeds and
				// binds m44592 to FALSE.
				if (Compound.nil == exp)
				{
					return this.BindSingleton(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
				}
				else
				{
					// The first element is bound under z144545 before the rest of the list is
					// examined.
					Flowable headFrame = this.BindExpression(exp.car, cframe, env, globals);
					// BindExpression returns a frame here rather than a stream, but the
					// empty-stream test still guards the branch that follows.
					if (headFrame != KStream.theEmptyStream)
					{
						// (TRUE . rest) passes BindSingleton only when rest is nil, so (a) binds
						// m44592 to TRUE while (a b) yields nothing from this side. The right side
						// wraps the whole non-nil list, so its cdr is not nil and that branch
						// yields the empty stream.
						return this.BindSingleton(new Compound((Sexp) Globals.TRUE, exp.cdr), (Frame) headFrame, env, globals).interleave((Forzable) this.BindSingleton(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
					}
					else
					{
						return this.BindSingleton(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
					}
				}
			}
			public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z144545, (Flowable) exp));
				return cframe;
			}
			public Flowable BindSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The check accepts only a one-element list: (x) binds m44592 to x, while both nil
				// and (x y) fail.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(Symbols.m44592, (Flowable) exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable ApplyFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression returns null when exp does not match the functor
				// headed by z144543. Otherwise the result is cast to Compound so the argument list
				// in its cdr can be reached.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z144543)) != null)
				{
					return this.FlatMapRest2(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable FlatMapRest2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					// Only the first argument is matched here. For every frame it yields, the
					// captured rest of the list, env and globals are handed to a continuation on
					// this closure.
					return this.EvaluateFunctorSegment(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 34, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					// An empty argument list gives no frames at all, so a functor with no
					// arguments does not match.
					return KStream.theEmptyStream;
				}
			}
			public Flowable EvaluateSegmentWrapper(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.BindSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// SegmentAtom(exp, Compound.nil) covers the whole list from exp to its end. The
				// iseg parameter is not read.
				return cframe = cframe.addBinding(new Binding(Symbols.m44544, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable EvaluateFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m43816)) != null)
				{
					return this.EvaluateSegmentBody2(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable EvaluateSegmentBody2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.EvaluateInterleaved(exp, exp, cframe, env, globals);
			}
			public Flowable EvaluateInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// ceframe keeps the frame as it was before the segment binding is added, and that
				// frame is what the deferred promise receives.
				Frame ceframe = cframe;
				Flowable subresult = null;
				// The segment runs from iseg up to the current position. It starts out empty
				// because exp and iseg are the same list.
				SegmentAtom segvalue = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(Symbols.z144227, (Flowable) segvalue));
				// exp moves forward first and then setEnd receives the new exp, so the segment
				// always ends where the unmatched rest begins. For example, with (a b c) the
				// segment is (), then (a), then (a b), then (a b c).
				for (; exp != Compound.nil; exp = exp.cdr, segvalue.setEnd(exp))
				{
					// The search stops at the first split whose remainder yields frames. The
					// remaining splits are deferred to the promise rather than tried now.
					if ((subresult = this.EvaluateFirstAlternative(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return subresult.interleave((Forzable) new GenericPromise(this, 33, new object[]
						   {
						      exp, iseg, ceframe, env, globals
						   }));
					}
				}
				// When the loop finishes, exp is nil, so this call returns the empty stream.
				return this.EvaluateFirstAlternative(exp, cframe, env, globals);
			}
			public Flowable EvaluateFirstAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					// Matches the head element and then continues with the tail for each resulting
					// frame, so an empty list produces no frames.
					return this.EvaluateElement(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 32, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable EvaluateSegmentOnlyWrapper(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.BindSegmentOnly(exp, exp, cframe, env, globals);
			}
			public Flowable BindSegmentOnly(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(Symbols.m44228, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Every frame from the element match is passed, along with the captured exp, to a
				// further continuation.
				return this.EvaluateInterleavedElement(exp, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 31, new object[]
				   {
				      exp, env, globals
				   }));
			}
			public Flowable BindExpressionValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m44160, (Flowable) exp));
				return cframe;
			}
			public Flowable EvaluateInterleavedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame ceframe = cframe;
				Flowable subresult = null;
				// Only the z144145 functor shape is tried at once. The GenericPromise carries the
				// untouched expression and frame so that further shapes are evaluated lazily and
				// interleaved with it.
				subresult = this.EvaluateHeadFunctor(exp, cframe, env, globals);
				return subresult.interleave((Forzable) new GenericPromise(this, 30, new object[]
				   {
				      exp, ceframe, env, globals
				   }));
			}
			public Flowable EvaluateSexpDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.EvaluateFunctorOperands(exp, cframe, env, globals);
			}
			public Flowable EvaluateSexpWrapper(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.EvaluateFunctorTail(exp, cframe, env, globals);
			}
			public Flowable EvaluateFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Each of these functor matchers uses the same pattern: check the head symbol,
				// then bind the argument list as one whole segment under a fixed symbol.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z144169)) != null)
				{
					return this.EvaluateOperandList2(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable EvaluateOperandList2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.BindOperandSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(Symbols.m44250, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z144175)) != null)
				{
					return this.EvaluateTailSegment(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable EvaluateTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.BindTailSegment2(exp, exp, cframe, env, globals);
			}
			public Flowable BindTailSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// This binding uses the same symbol, z143817, that BindHeadSegment uses.
				return cframe = cframe.addBinding(new Binding(Symbols.z143817, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable EvaluateHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z144145)) != null)
				{
					return this.EvaluateHeadWrapper(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable EvaluateHeadWrapper(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.BindHeadSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(Symbols.z143817, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable CombineAmbResults(Environment env, Globals globals)
			{
				// The output is built from the inside out. The segments bound to z144227 and
				// m44228 are appended and passed to the function in m43816. That result is consed
				// onto the list of m44544 and passed to z144543. Each outer level repeats the
				// pattern: a looked-up function is applied to a preceding value appended to the
				// inner result, with the next bound value consed after it.
				return env.lookupVariable(Symbols.m44060).apply(env.lookupVariable(Symbols.m44302).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(Symbols.z144081).apply(this.m44616(env, globals).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(Symbols.m44224).apply(env.lookupVariable(Symbols.m43556).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(Symbols.z144543).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z144227).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(Symbols.m44228).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m44544).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z144545).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m44382).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z144383).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))), null, globals);
			}
		}
	}
}
