/*
 * MatchClosure routes numbered continuation labels back to its pattern-matching and
 * condition-reduction methods, and applies its own body to an argument list. When a step builds a
 * continuation, it stores its context in a state array: lists, frames, the environment and the
 * globals, in a fixed order for each label. call later unpacks that array and forwards the stream
 * value from the previous step. Labels 13 and 25 act as filters that keep a captured value only
 * when arg is not FALSE. apply picks its body from the closureid given to the constructor.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	public partial class MatchClosure:ClosureAtom
	{
		/// <summary>
		/// The label chooses the continuation, and state holds the captured values by position. arg
		/// is the result of the previous step, read as a Frame or as a condition value depending on
		/// the label.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 0:
					// For labels that cast arg through object to Frame, a non-Frame arg throws
					// InvalidCastException.
					retval = MatchModifiersRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// Labels 1, 2, 4, 8, 16 to 19 and 21 resume the walk at the cdr of the
					// Compound in state[0]. The rest of the captured state is passed on unchanged.
					retval = MatchModifiersSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					retval = MatchFieldContentsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					retval = MatchDeclsRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					retval = MatchDeclsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					retval = MatchTypeAndDecls((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					retval = CheckConditionResult(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 7:
					retval = BindSegmentOnly((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					retval = ExpandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 9:
					retval = BindWholeSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					retval = MatchFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					retval = EvaluateCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 12:
					retval = BindSegmentTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					// Label 13 returns the captured Flowable in state[0] when arg is not FALSE,
					// and the empty stream otherwise.
					if (arg != Globals.FALSE)
						retval = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 14:
					retval = BindRestSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					retval = BindSegmentPrefix((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					retval = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					retval = MatchSegmentSequenceThird(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 18:
					retval = MatchSegmentSequenceAlt(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 19:
					retval = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 20:
					retval = EvaluateConjuncts((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 21:
					retval = EvaluateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 22:
					retval = BindRawExpression((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 23:
					retval = ReduceFalseToConstant(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 24:
					retval = ReduceAppendCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 25:
					if (arg != Globals.FALSE)
						retval = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 26:
					// Label 26 extends the captured environment with the frame in arg and builds
					// the tail query there. An empty result discards the frame.
					Flowable condition = BuildTailQuery(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if (condition == KStream.theEmptyStream)
						retval = KStream.theEmptyStream;
					else
					{
						// A singleton stream is compared directly with FALSE. When it is not FALSE
						// the frame arg itself is the result, and no continuation is allocated.
						if (condition.isSingletonStream())
						{
							if (condition != Globals.FALSE)
								return arg;
							return KStream.theEmptyStream;
						}
						// Otherwise arg is captured for label 25, so the flatmap yields arg once
						// for each non-FALSE element of condition.
						object[] delayedState = new object[1];
						delayedState[0] = arg;
						return condition.flatmap(new GenericInternalFunction(this, 25, delayedState));
					}
					break;
				case 27:
					retval = NormalizeCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 28:
					retval = ReduceConditionWithIf(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 29:
					retval = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 30:
					retval = ReduceBooleanValue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 31:
					retval = ReduceWhenFalseAlternate(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 32:
					retval = ReduceWhenTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 33:
					retval = EvaluateWhenFalseAlternate(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 34:
					retval = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 35:
					retval = EvaluateWhenFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			// A label outside 0 to 35 leaves retval null.
			return retval;
		}

		/// <summary>
		/// Only the values 0 and 1 select a body in apply. Any other value leaves frames null, so
		/// apply returns null without raising an error.
		/// </summary>
		int closureid = 0;
		public MatchClosure(int cid,Environment env,Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable retval = null;
			Flowable frames = null;
			// With closureid 1, apply accepts only an empty argument list and runs the filtered
			// query in the environment extended by the empty frame. Any other args give the empty
			// stream.
			if (closureid == 1)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					Flowable val_3 = RunFilteredQuery( env.adjoin( (Frame)(object)frames.getHead() ),globals);
					retval = val_3;
				}
				else
					frames = KStream.theEmptyStream;
			}
			if (closureid == 0)
			{
				// With closureid 0, the args are bound into a frame. The sequence runs only when
				// binding produced a frame, using the first frame of the stream.
				frames = BuildSingleBindingFrame( args,env,globals);
				if (frames != KStream.theEmptyStream)
				{
					Flowable val_4 = EvaluateSequence( env.adjoin( (Frame)(object)frames.getHead() ),globals);
					retval = val_4;
				}
			}
			// When binding failed, the result depends on exp. A call-operator symbol yields the
			// empty stream, any other symbol is returned as it is, and anything else throws, with
			// a fixed message when exp is null.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == TranslationSymbols.CallXOperatorSymbol)
					retval = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						retval = exp;
					else
						throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return retval;
		}
	}
}
