/*
 * A closure whose apply, when called with no arguments, looks up the walk procedure in its
 * captured environment extended with a frame. It applies that procedure to the list (WalkOperator
 * slot), where the closure id picks one of four PairTwo slots. Calls with arguments skip the walk
 * and fall back on exp instead.
 */
using System;
using T = System.Type;
using Text = System.Text;
using Collections = System.Collections.Generic;
using TGlobals = Zenletia.Kablok.Runtime.evaluator.Globals;
using TSexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using TSymbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using TFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using TSchemakabletimeExceptions = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
using TCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using TLogging = System.Diagnostics.Debug;
using TObject = System.Object;
using TInternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using TFrame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using TPairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using TKStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using T0 = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Closures2
{
	public  class  PairWalkClosureTwo
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Set at construction and read only by apply to choose the slot: 3 selects the first, 2
		/// the second, 1 the third and 0 the fourth.
		/// </summary>
		private int closureid;
		public PairWalkClosureTwo(
		             int cid,
		             Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		             Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
this.closureid = cid;
		}

		/// <summary>
		/// Builds the list (WalkOperator PairTwoFirst) by consing each element onto nil with
		/// consFunc. It then resolves WalkProcedure in env, the environment passed in rather than
		/// the captured one, and applies it with a null exp.
		/// </summary>
		public TFlowable WalkSlotFirst(
		                        T0 env,
		                        TGlobals globals)
		{
		    return env.lookupVariable(EmptyRecord.WalkProcedure).apply(((TSexp) Placeholder.WalkOperator).cross((TInternalFunction) TCompound.consFunc, ((TSexp) Placeholder.PairTwoFirst).cross((TInternalFunction) TCompound.consFunc, (TFlowable) TCompound.nil)), null, globals);
		}

		/// <summary>
		/// Same call as WalkSlotFirst with PairTwoSecond as the list's second element; the third
		/// and fourth walk methods differ only in that element.
		/// </summary>
		public TFlowable WalkSlotSecond(
		                        T0 env,
		                        TGlobals globals)
		{
		    return env.lookupVariable(EmptyRecord.WalkProcedure).apply(((TSexp) Placeholder.WalkOperator).cross((TInternalFunction) TCompound.consFunc, ((TSexp) Placeholder.PairTwoSecond).cross((TInternalFunction) TCompound.consFunc, (TFlowable) TCompound.nil)), null, globals);
		}

		public TFlowable WalkSlotThird(
		                        T0 env,
		                        TGlobals globals)
		{
		    return env.lookupVariable(EmptyRecord.WalkProcedure).apply(((TSexp) Placeholder.WalkOperator).cross((TInternalFunction) TCompound.consFunc, ((TSexp) Placeholder.PairTwoThird).cross((TInternalFunction) TCompound.consFunc, (TFlowable) TCompound.nil)), null, globals);
		}

		public TFlowable WalkSlotFourth(
		                        T0 env,
		                        TGlobals globals)
		{
		    return env.lookupVariable(EmptyRecord.WalkProcedure).apply(((TSexp) Placeholder.WalkOperator).cross((TInternalFunction) TCompound.consFunc, ((TSexp) Placeholder.PairTwoFourth).cross((TInternalFunction) TCompound.consFunc, (TFlowable) TCompound.nil)), null, globals);
		}

		/// <summary>
		/// For example, id 2 with args equal to nil returns WalkSlotSecond's result, while id 2
		/// with other args and a symbol exp returns that symbol.
		/// </summary>
		public override TFlowable apply(
		                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,

		                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,

		                                Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			TFlowable 
				value_ = default(TFlowable);
			TFlowable 
				flowableResults = default(TFlowable);
			// An id outside 0 to 3 matches no case, so both locals keep their default values and
			// the fallback test below compares that default.
			switch (this.closureid)
			{
				case 3:
				{
					if ( ( args == TCompound.nil ) )
					{
						// Any value other than the empty stream here keeps the fallback below from
						// running; its head is also the frame adjoined next.
						flowableResults = TPairFrame.nil;
						// The walk runs against the captured env extended with that frame, not
						// against the captured env itself.
						value_ = WalkSlotFirst(this.env.adjoin((TFrame) (TObject) flowableResults.getHead()), globals);
					}
					else
					{
						// Marks the call as unmatched; value_ stays at its default and this path
						// never returns it.
						flowableResults = TKStream.theEmptyStream;
					}
				}
				break;
				case 2:
				{
					if ( ( args == TCompound.nil ) )
					{
						flowableResults = TPairFrame.nil;
						value_ = WalkSlotSecond(this.env.adjoin((TFrame) (TObject) flowableResults.getHead()), globals);
					}
					else
					{
						flowableResults = TKStream.theEmptyStream;
					}
				}
				break;
				case 1:
				{
					if ( ( args == TCompound.nil ) )
					{
						flowableResults = TPairFrame.nil;
						value_ = WalkSlotThird(this.env.adjoin((TFrame) (TObject) flowableResults.getHead()), globals);
					}
					else
					{
						flowableResults = TKStream.theEmptyStream;
					}
				}
				break;
				case 0:
				{
					if ( ( args == TCompound.nil ) )
					{
						flowableResults = TPairFrame.nil;
						value_ = WalkSlotFourth(this.env.adjoin((TFrame) (TObject) flowableResults.getHead()), globals);
					}
					else
					{
						flowableResults = TKStream.theEmptyStream;
					}
				}
				break;
			}
			if ( ( flowableResults == TKStream.theEmptyStream ) )
			{
				if ( ( exp == EmptyRecord.EndOfInput ) )
				{
					return TKStream.theEmptyStream;
				}
				else
				{
					if ( ( exp is TSymbol ) )
					{
						return exp;
					}
					else
					{
						// Any exp other than end of input or a symbol is an error carrying exp's
						// text, or a fixed message when exp is null.
						throw new TSchemakabletimeExceptions( ( exp ) == null ? ("Out of the language") : ( exp ).ToString() )                       ;
					}
				}
			}
			// Holds the walk result when a case ran with empty args, or its default when the id
			// matched no case.
			return value_;
		}
	}
}
