/*
 * Implements a closure atom whose apply checks its argument list, runs one of three bodies chosen
 * by closure id, and otherwise falls back on its exp argument. The bodies build lazy Flowable
 * streams through environment lookups, apply, cross and flatmap. At each branch point control
 * comes back into this class by integer label: ifinternalfunction labels go to ifmethod, and
 * GenericInternalFunction or GenericPromise labels go to call, with env and globals carried in
 * their state. The condition body shares state through environment variables that it defines and
 * later overwrites with setVariable, so its statements must run in the order written.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	/// <summary>
	/// Every instance carries all these methods; closureid alone picks the entry body in apply, and
	/// ids 2 and 3 differ only in the language symbol their single argument must match.
	/// </summary>
	public  class ConditionClosure : ClosureAtom
	{
		/// <summary>
		/// Receives the labels stored in the ifinternalfunction objects built below. Each object
		/// holds two labels of this switch, one per branch, plus the env and globals of the body
		/// that made it, so a branch reads the variables that body defined. A label matching no
		/// case leaves the result null.
		/// </summary>
		public override Flowable ifmethod( int label, Environment env, Globals globals )
		{
			Flowable __result__ = null;
			switch( label )
			{
				case 2041:
				{
					// One branch of the (2042, 2041) pair built at the end of
					// EvaluateConditionBody; it yields TRUE and leaves z118589 as it is.
					__result__ = Globals.TRUE;
					break;
				}
				case 2042:
				{
					// Replaces z118589 with z118611 applied to a one-element list holding its
					// current value; crossing with consFunc onto nil builds that list, so a value
					// v becomes the argument list (v).
					__result__ = env.setVariable( Symbols.z118589,
						(env.lookupVariable( Symbols.z118611 )).apply( env.lookupVariable( Symbols.z118589
						).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable
						)null, globals ) );
					break;
				}
				case 2039:
				{
					// Partner of 2040: it yields FALSE without running the operator test, and that
					// FALSE then feeds the following (2042, 2041) pair.
					__result__ = (Globals.FALSE);
					break;
				}
				case 2040:
				{
					// Yields TRUE only when the first element of z118589's stream is a list headed
					// by one of the 27 operator literals.
					__result__ = IsOperatorExpression( env, globals );
					break;
				}
				case 2037:
				{
					// Partner of 2038; it yields TRUE and skips the operand rewrite.
					__result__ = Globals.TRUE;
					break;
				}
				case 2038:
				{
					// May overwrite both z118585 and z118589, through labels 2034 and 2036.
					__result__ = RewriteOperands( env, globals );
					break;
				}
				case 2035:
				{
					__result__ = Globals.TRUE;
					break;
				}
				case 2036:
				{
					// Rewrites z118589 in place: its old value goes through z118607, and m18602
					// then takes two arguments, the result of z118603 on (m18604 applied to
					// (z118605), m18606) and that z118607 result. Case 2034 applies the same shape
					// to z118585.
					__result__ = env.setVariable( Symbols.z118589,
						(env.lookupVariable( Symbols.m18602 )).apply( (env.lookupVariable( Symbols
						.z118603 )).apply( (env.lookupVariable( Symbols.m18604 )).apply( ((Sexp)ConstantPool.z118605
						).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable
						)null, globals ).cross( (InternalFunction)Compound.consFunc, ((Sexp)ConstantPool.m18606
						).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), ( Flowable
						)null, globals ).cross( (InternalFunction)Compound.consFunc, (env.lookupVariable
						( Symbols.z118607 )).apply( env.lookupVariable( Symbols.z118589 ).cross( (InternalFunction
						)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable )null, globals ).cross(
						(InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), (Flowable)null,
						globals ) );
					break;
				}
				case 2033:
				{
					__result__ = Globals.TRUE;
					break;
				}
				case 2034:
				{
					// Same rewrite as 2036, but reading and writing z118585; RewriteOperands runs
					// this one first.
					__result__ = env.setVariable( Symbols.z118585,
						(env.lookupVariable( Symbols.m18602 )).apply( (env.lookupVariable( Symbols
						.z118603 )).apply( (env.lookupVariable( Symbols.m18604 )).apply( ((Sexp)ConstantPool.z118605
						).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable
						)null, globals ).cross( (InternalFunction)Compound.consFunc, ((Sexp)ConstantPool.m18606
						).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), ( Flowable
						)null, globals ).cross( (InternalFunction)Compound.consFunc, (env.lookupVariable
						( Symbols.z118607 )).apply( env.lookupVariable( Symbols.z118585 ).cross( (InternalFunction
						)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable )null, globals ).cross(
						(InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), (Flowable)null,
						globals ) );
					break;
				}
				case 2031:
				{
					__result__ = Globals.TRUE;
					break;
				}
				case 2032:
				{
					// Builds the list (z118593, m18594, z118595) for m18592, then applies to its
					// single result the callable that MUtils.theexecuting makes from the list
					// (m18590) and z118591's value. EvaluateConditionBody forces this result but
					// never stores it.
					__result__ = (MUtils.theexecuting( new Compound( (Sexp)Symbols.m18590, (Compound)
						Compound.nil ), env.lookupVariable( Symbols.z118591 ) )).apply( env.lookupVariable
						( Symbols.m18592 ).apply( env.lookupVariable( Symbols.z118593 ).cross( (InternalFunction
						)Compound.consFunc, env.lookupVariable( Symbols.m18594 ).cross( (InternalFunction
						)Compound.consFunc, ((Sexp)ConstantPool.z118595).cross( (InternalFunction)Compound.consFunc
						, (Flowable)Compound.nil ) ) ), (Flowable)null, globals ).cross( (InternalFunction
						)Compound.consFunc, (Flowable)Compound.nil ), (Flowable)null, globals );
					break;
				}
				case 2029:
				{
					// Calls m18586 on (Tail); with 2030 it forms the last pair in the definition
					// of z118589, so z118589 takes one of these two values.
					__result__ = env.lookupVariable( Symbols.m18586
						).apply( env.lookupVariable( Symbols.TailSymbol ).cross( (InternalFunction)Compound.consFunc
						, (Flowable)Compound.nil ), ( Flowable )null, globals );
					break;
				}
				case 2030:
				{
					// Calls z118587 on (z118583, Tail); z118583 must already exist, and the define
					// order in EvaluateConditionBody ensures it does.
					__result__ = (env.lookupVariable( Symbols.z118587 )).apply(
						env.lookupVariable( Symbols.z118583 ).cross( (InternalFunction)Compound.consFunc,
						env.lookupVariable( Symbols.TailSymbol ).cross( (InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil ) ), ( Flowable )null, globals );
					break;
				}
				case 2027:
				{
					// Partner of 2028 in the first test for z118589; it yields FALSE without
					// evaluating that test.
					__result__ = Globals.FALSE;
					break;
				}
				case 2028:
				{
					// Runs z118577 on (m18584, m18588 applied to (z118579)) and passes the boolean
					// to the (2026, 2025) pair, whose branches yield FALSE and TRUE.
					__result__ = (env.lookupVariable( Symbols.z118577 )).apply( env.lookupVariable( Symbols
						.m18584 ).cross( (InternalFunction)Compound.consFunc, env.lookupVariable( Symbols
						.m18588 ).apply( ((Sexp)ConstantPool.z118579).cross( (InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil ), ( Flowable )null, globals ).cross( (InternalFunction)
						Compound.consFunc, (Flowable)Compound.nil ) ), (Flowable)null, globals ).flatmap(
						(InternalFunction)new ifinternalfunction( 2026, 2025, this, env, globals ) );
					break;
				}
				case 2025:
				{
					// 2025 and 2026 are the two branches that 2028 hands to its
					// ifinternalfunction.
					__result__ = Globals.TRUE;
					break;
				}
				case 2026:
				{
					__result__ = Globals.FALSE;
					break;
				}
				case 2023:
				{
					// Calls m18586 on (First); with 2024 it decides z118585, mirroring 2029 and
					// 2030 with First in place of Tail.
					__result__ = env.lookupVariable( Symbols.m18586
						).apply( env.lookupVariable( Symbols.FirstSymbol ).cross( (InternalFunction)Compound.consFunc
						, (Flowable)Compound.nil ), ( Flowable )null, globals );
					break;
				}
				case 2024:
				{
					// Calls z118587 on (m18584, First); m18584 is defined just before z118585 so
					// this lookup finds it.
					__result__ = (env.lookupVariable( Symbols.z118587 )).apply(
						env.lookupVariable( Symbols.m18584 ).cross( (InternalFunction)Compound.consFunc,
						env.lookupVariable( Symbols.FirstSymbol ).cross( (InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil ) ), ( Flowable )null, globals );
					break;
				}
				case 2021:
				{
					__result__ = Globals.FALSE;
					break;
				}
				case 2022:
				{
					// Same test as 2028, but on z118583, feeding the (2020, 2019) pair.
					__result__ = (env.lookupVariable( Symbols.z118577 )).apply(
						env.lookupVariable( Symbols.z118583 ).cross( (InternalFunction)Compound.consFunc,
						env.lookupVariable( Symbols.m18588 ).apply( ((Sexp)ConstantPool.z118579).cross( (InternalFunction
						)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable )null, globals ).cross(
						(InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), (Flowable)null,
						globals ).flatmap( (InternalFunction)new ifinternalfunction( 2020, 2019, this, env
						, globals ) );
					break;
				}
				case 2019:
				{
					// 2019 and 2020 are the two branches handed on by 2022, yielding TRUE and
					// FALSE.
					__result__ = Globals.TRUE;
					break;
				}
				case 2020:
				{
					__result__ = (Globals.FALSE);
					break;
				}
				case 2017:
				{
					// Applies PairSymbol to (First, Tail); with 2018, which returns m18574's value
					// without a call, it forms the final branch of EvaluatePairBody.
					__result__ = env.lookupVariable( Symbols.PairSymbol ).apply( env.lookupVariable( Symbols
						.FirstSymbol ).cross( (InternalFunction)Compound.consFunc, env.lookupVariable( Symbols
						.TailSymbol ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ),
						(Flowable)null, globals );
					break;
				}
				case 2018:
				{
					__result__ = (env.lookupVariable( Symbols.m18574 ));
					break;
				}
				case 2015:
				{
					// Returns ListSymbol's current value; partner branch 2016 resets ListSymbol
					// instead.
					__result__ = (env.lookupVariable( Symbols.ListSymbol ));
					break;
				}
				case 2016:
				{
					// Sets ListSymbol to ApplySymbol called with an empty argument list, and
					// yields whatever setVariable returns.
					__result__ = (env.setVariable( Symbols.ListSymbol, (env.lookupVariable( Symbols.ApplySymbol
						 )).apply( (Compound)Compound.nil, ( Flowable )null, globals ) ));
					break;
				}
			}
			return __result__;
		}

		
		/// <summary>
		/// Matches exactly one argument, which must be the language (m18678 for closure 2, vb7 for
		/// closure 3) itself or a typed expression whose inner expression equals it. A match gives
		/// an empty frame, because nothing is bound.
		/// </summary>
		public Flowable MatchArguments( Compound exp, SymbolAtom language, Environment env, Globals globals )
		{
			// On success the method returns this empty PairFrame itself, not a stream of frames;
			// apply reads it back through getHead.
			Frame cframe = PairFrame.nil;
			// Exactly one argument means a non-nil list whose cdr is nil; nil (no arguments) or a
			// list such as (a b) with a non-nil cdr gives the empty stream.
			if (((exp!=Compound.nil)) && ((exp.cdr==Compound.nil)))
			{
				if ( ! exp.car.equalp( language ) )
				{
					// A typed expression is accepted when the expression it wraps equals the
					// language symbol.
					if ( ! exp.car.typedExpressionp(  ) || ! exp.car.getExpression(  ).equalp( 
						language ) )
					{
						return KStream.theEmptyStream;
					}
				}
				return ( cframe );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Defines z118583 and m18584 from z118571 applied to First and Tail, then z118585 and
		/// z118589 from tests over those two. It next runs three forced chains that may overwrite
		/// z118585 and z118589, and returns z118615 applied to (z118585, z118589). Reordering the
		/// statements would make later ones read undefined or not yet rewritten variables.
		/// </summary>
		public Flowable EvaluateConditionBody( Environment env, Globals globals )
		{
			// Each statement ends in forceAllSolutions, so its stream is driven through before the
			// next statement reads what it defined.
			env.defineVariable( Symbols.z118583, (env.lookupVariable( Symbols.z118571 ))
				.apply( env.lookupVariable( Symbols.FirstSymbol ).cross( (InternalFunction)Compound.
				consFunc, (Flowable)Compound.nil ), ( Flowable )null, globals ) ).forceAllSolutions(
				 );
			env.defineVariable( Symbols.m18584, (env.lookupVariable( Symbols.z118571 ))
				.apply( env.lookupVariable( Symbols.TailSymbol ).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ), ( Flowable )null, globals ) ).forceAllSolutions(  );
			// z118585 comes from two chained pairs: the z118577 test on m18584 selects (2022,
			// 2021), where 2022 runs the same test on z118583; that boolean then selects (2024,
			// 2023), choosing between z118587 on (m18584, First) and m18586 on (First).
			env.defineVariable( Symbols.z118585, (env.lookupVariable( Symbols.z118577 ))
				.apply( env.lookupVariable( Symbols.m18584 ).cross( (InternalFunction)Compound.consFunc
				, env.lookupVariable( Symbols.m18588 ).apply( ((Sexp)ConstantPool.z118579).cross( (InternalFunction
				)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable )null, globals ).cross( (
				InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), ( Flowable )null,
				globals ).flatmap( (InternalFunction)new ifinternalfunction( 2022, 2021, this, env,
				globals ) ).flatmap( (InternalFunction)new ifinternalfunction( 2024, 2023, this,
				env, globals ) ) ).forceAllSolutions(  );
			// Same construction for z118589 with the roles swapped: the first test uses z118583,
			// 2028 tests m18584, and the final branches 2030 and 2029 use Tail.
			env.defineVariable( Symbols.z118589, (env.lookupVariable( Symbols.z118577 ))
				.apply( env.lookupVariable( Symbols.z118583 ).cross( (InternalFunction)Compound.consFunc
				, env.lookupVariable( Symbols.m18588 ).apply( ((Sexp)ConstantPool.z118579).cross( (InternalFunction
				)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable )null, globals ).cross( (
				InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), ( Flowable )null,
				globals ).flatmap( (InternalFunction)new ifinternalfunction( 2028, 2027, this, env,
				globals ) ).flatmap( (InternalFunction)new ifinternalfunction( 2030, 2029, this,
				env, globals ) ) ).forceAllSolutions(  );
			// First or-chain: z118577 tests z118583 against m18598. If that yields FALSE,
			// ContinueFirstOr (label 3) tests m18584 the same way. The resulting boolean picks a
			// branch of (2032, 2031), and the stream is forced and dropped, so only its effects
			// count.
			env.lookupVariable( Symbols.z118577 ).apply( ( MUtils.theexecuting( new Compound
				( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.z118583
				) ) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
				)Compound.consFunc, ((Sexp)ConstantPool.m18598).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
				)new GenericInternalFunction( (ConditionClosure)this, 3, new object[]{env,globals} ) ).flatmap( 
				(InternalFunction)new ifinternalfunction( 2032, 2031, this, env, globals ) ).forceAllSolutions
				(  );
			// Second or-chain, against m18608 and through labels 5 and 4; its branch 2038 runs
			// RewriteOperands, which can overwrite z118585 and z118589.
			env.lookupVariable( Symbols.z118577 ).apply( ( MUtils.theexecuting( new Compound
				( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.z118583
				) ) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
				)Compound.consFunc, ((Sexp)ConstantPool.m18608).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
				)new GenericInternalFunction( (ConditionClosure)this, 5, new object[]{env,globals} ) ).flatmap( 
				(InternalFunction)new ifinternalfunction( 2038, 2037, this, env, globals ) ).forceAllSolutions
				(  );
			// The z118583 test selects (2040, 2039), and that boolean then selects (2042, 2041),
			// so z118589 may be replaced by z118611 of itself before the final combine.
			env.lookupVariable( Symbols.z118577 ).apply( env.lookupVariable( Symbols.z118583
				).cross( (InternalFunction)Compound.consFunc, env.lookupVariable( Symbols.m18588
				).apply( ((Sexp)ConstantPool.z118579).cross( (InternalFunction)Compound.consFunc, (Flowable
				)Compound.nil ), ( Flowable )null, globals ).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
				)new ifinternalfunction( 2040, 2039, this, env, globals ) ).flatmap( (InternalFunction
				)new ifinternalfunction( 2042, 2041, this, env, globals ) ).forceAllSolutions(  );
			// Reads z118585 and z118589 only after all rewrites above, so the combined value
			// reflects them.
			return (env.lookupVariable( Symbols.z118615 )).apply( env.lookupVariable( Symbols.z118585
				).cross( (InternalFunction)Compound.consFunc, env.lookupVariable( Symbols.z118589
				).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), ( Flowable
				)null, globals );
		}

		/// <summary>
		/// Looks only at the head of z118589's stream. TRUE comes only from a non-empty
		/// MatchOperatorForm result; both other paths yield FALSE. For example, a list whose car
		/// equals none of the 27 literals yields FALSE.
		/// </summary>
		public Flowable IsOperatorExpression( Environment env, Globals globals )
		{
			Sexp value = env.lookupVariable( Symbols.z118589 ).getHead(  );
			Flowable definition = null;
			Frame cframe = PairFrame.nil;
			// The nil PairFrame is the starting frame for the match, so any resulting frame holds
			// only the segment binding added by BindSegment.
			if (((definition = MatchOperatorForm( value, cframe, env, globals )) != KStream.theEmptyStream)
				)
			{
				env = env.adjoin( (Frame)definition.getHead(  ) );
				return ( Globals.TRUE );
			}
			else if ((( definition = MatchAny( value, PairFrame.nil, env, globals ) ) != KStream
				.theEmptyStream))
			{
				// MatchAny hands back the frame it was given, without looking at value.
				env = env.adjoin( (Frame)definition.getHead(  ) );
				return ( (Globals.FALSE) );
			}
			else
				return ( (Globals.FALSE) );
		}

		/// <summary>
		/// Accepts any expression and binds nothing: the input frame is returned as the result.
		/// </summary>
		public Flowable MatchAny( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			return cframe;
		}

		/// <summary>
		/// exp is replaced by what wfeCheckExpression returns. A null result gives the empty
		/// stream; any other result is cast to Compound, so it must be a list.
		/// </summary>
		public Flowable MatchOperatorForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return ( ( exp = (WfeHelper.wfeCheckExpression( exp )) ) != null ) ? ( MatchOperatorList( (Compound
				)exp, cframe, env, globals ) ) : ( KStream.theEmptyStream );
		}

		/// <summary>
		/// Nil gives the empty stream, so () never matches. Otherwise the car goes to
		/// MatchOperator, and each frame it yields becomes arg of call label 32, which binds the
		/// cdr. For (op x y) with op equal to a literal, the frame binds m18672 to the segment (x
		/// y).
		/// </summary>
		public Flowable MatchOperatorList( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return ( ((exp!=Compound.nil)) ? ( ( (MatchOperator( exp.car, cframe, env, globals )) )
				.flatmap( (InternalFunction)new GenericInternalFunction( (ConditionClosure)this, 32, new object[]
				{exp.cdr,env,globals} ) ) ) : ( KStream.theEmptyStream ) );
		}

		/// <summary>
		/// Binds the whole remaining list whatever its length; for a one-element form like (op) the
		/// segment is built from nil.
		/// </summary>
		public Flowable MatchRest( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return BindSegment( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// iseg is not read; the segment holds exp ended by nil, and the frame returned by
		/// addBinding becomes the result.
		/// </summary>
		public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe, Environment env,
			Globals globals )
		{
			return cframe = cframe.addBinding( new Binding( Symbols.m18672, (Flowable)new SegmentAtom
				( exp, (Compound)Compound.nil ) ) );
		}

		/// <summary>
		/// Last literal in the chain, reached through call label 6 only after the 26 before it.
		/// Like every MatchLiteralN, it accepts exp equal to its symbol, or a typed expression
		/// wrapping it, and returns cframe unchanged; anything else yields the empty stream.
		/// </summary>
		public Flowable MatchLiteral27( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118641 ))
			{
				// A typed expression is unwrapped by getExpression and its inner expression
				// compared with the literal.
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118641
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral26( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18640 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18640
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral25( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118639 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118639
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral24( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18638 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18638
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral23( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118637 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118637
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral22( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18636 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18636
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral21( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118635 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118635
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral20( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18634 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18634
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral19( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118633 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118633
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral18( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18632 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18632
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral17( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118631 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118631
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral16( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18630 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18630
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral15( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118629 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118629
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral14( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18628 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18628
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral13( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118627 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118627
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral12( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18626 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18626
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral11( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118625 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118625
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral10( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18624 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18624
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral9( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118623 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118623
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral8( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18622 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18622
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral7( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118621 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118621
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral6( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18620 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18620
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral5( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118619 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118619
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral4( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18618 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18618
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral3( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118617 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118617
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		public Flowable MatchLiteral2( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.m18616 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.m18616
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		/// <summary>
		/// First literal tried, called directly by MatchOperator; its symbol z118615 is also the
		/// variable that EvaluateConditionBody applies in its last statement.
		/// </summary>
		public Flowable MatchLiteral1( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (!exp.equalp( Symbols.z118615 ))
			{
				if ( ! exp.typedExpressionp(  ) || ! exp.getExpression(  ).equalp( Symbols.z118615
					 ) )
				{
					return KStream.theEmptyStream;
				}
			}
			return ( cframe );
		}

		/// <summary>
		/// Tests MatchLiteral1 now and defers the rest: GenericPromise label 31 tests MatchLiteral2
		/// and chains label 30, and so on down to label 6, which tests MatchLiteral27. Label n
		/// tests literal 33 minus n; for example, 31 tests 2 and 6 tests 27. interleave merges the
		/// streams, so an exp equal to several literals would give one frame per match.
		/// </summary>
		public Flowable MatchOperator( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// cenv is the frame that goes into the promise state and on down the literal chain.
			Frame cenv = cframe;
			Flowable result = null;
			result = (MatchLiteral1( exp, cframe, env, globals ));
			return ( result.interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 31, new object
				[]{exp,cenv,env,globals} ) ) );
		}

		/// <summary>
		/// Middle step of the second or-chain. A symbolic result throws, because the condition must
		/// fold to a constant. Only Globals.FALSE moves on, to test m18584 against m18608 and
		/// finish through label 4; any other value, TRUE for example, is returned as the chain's
		/// result without the second test.
		/// </summary>
		public Flowable ContinueSecondOr( Sexp arg, Environment env, Globals globals )
		{
			if ((arg.symbolicP(  )))
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if ((arg==Globals.FALSE))
			{
				return ( env.lookupVariable( Symbols.z118577 ).apply( MUtils.theexecuting( new Compound
					( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.m18584
					) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
					)Compound.consFunc, ((Sexp)ConstantPool.m18608).cross( (InternalFunction)Compound.consFunc
					, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
					)new GenericInternalFunction( (ConditionClosure)this, 4, new object[]{env,globals} ) ) );
			}
			else
				return arg;
		}

		/// <summary>
		/// Applies the same symbolic check to the second test's result; any non-symbolic value
		/// comes back unchanged, FALSE included.
		/// </summary>
		public Flowable FinishSecondOr( Sexp arg, Environment env, Globals globals )
		{
			if ((arg.symbolicP(  )))
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if ((arg==Globals.FALSE))
			{
				return ( Globals.FALSE );
			}
			else
				return arg;
		}

		/// <summary>
		/// Runs three steps in order. First, m18600 is called on (z118601) and forced for its
		/// effects. Next, the z118583 test against m18608 selects (2034, 2033), is forced, and may
		/// rewrite z118585. Last, the m18584 test selects (2036, 2035) and may rewrite z118589; its
		/// stream is returned unforced and is driven by the caller's forced chain.
		/// </summary>
		public Flowable RewriteOperands( Environment env, Globals globals )
		{
			env.lookupVariable( Symbols.m18600 ).apply( env.lookupVariable( Symbols.z118601 ).cross(
				(InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), ( Flowable )null,
				globals ).forceAllSolutions(  );
			env.lookupVariable( Symbols.z118577 ).apply( MUtils.theexecuting( new Compound( (Sexp
				)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.z118583 ) ).
				apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
				)Compound.consFunc, ((Sexp)ConstantPool.m18608).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
				)new ifinternalfunction( 2034, 2033, this, env, globals ) ).forceAllSolutions(  );
			return env.lookupVariable( Symbols.z118577 ).apply( MUtils.theexecuting( new Compound
				( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.m18584
				) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
				)Compound.consFunc, ((Sexp)ConstantPool.m18608).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
				)new ifinternalfunction( 2036, 2035, this, env, globals ) );
		}

		/// <summary>
		/// Same shape as ContinueSecondOr, but the test is against m18598 and the chain finishes
		/// through label 2.
		/// </summary>
		public Flowable ContinueFirstOr( Sexp arg, Environment env, Globals globals )
		{
			if ((arg.symbolicP(  )))
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if ((arg==Globals.FALSE))
			{
				return ( env.lookupVariable( Symbols.z118577 ).apply( MUtils.theexecuting( new Compound
					( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.m18584
					) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
					)Compound.consFunc, ((Sexp)ConstantPool.m18598).cross( (InternalFunction)Compound.consFunc
					, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
					)new GenericInternalFunction( (ConditionClosure)this, 2, new object[]{env,globals} ) ) );
			}
			else
				return arg;
		}

		/// <summary>
		/// Last step of the first or-chain; it passes through any non-symbolic result.
		/// </summary>
		public Flowable FinishFirstOr( Sexp arg, Environment env, Globals globals )
		{
			if ((arg.symbolicP(  )))
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if ((arg==Globals.FALSE))
			{
				return ( Globals.FALSE );
			}
			else
				return arg;
		}

		/// <summary>
		/// Defines m18570 and m18572 from z118571 applied to First and Tail, then or-tests each
		/// against z118579 through labels 1 and 0. The boolean picks (2018, 2017): either m18574's
		/// value or PairSymbol on (First, Tail). Unlike the condition body, the final stream is
		/// returned unforced.
		/// </summary>
		public Flowable EvaluatePairBody( Environment env, Globals globals )
		{
			env.defineVariable( Symbols.m18570, (env.lookupVariable( Symbols.z118571 )).
				apply( env.lookupVariable( Symbols.FirstSymbol ).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ), ( Flowable )null, globals ) ).forceAllSolutions(  );
			env.defineVariable( Symbols.m18572, (env.lookupVariable( Symbols.z118571 ))
				.apply( env.lookupVariable( Symbols.TailSymbol ).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ), ( Flowable )null, globals ) ).forceAllSolutions(  );
			return env.lookupVariable( Symbols.z118577 ).apply( MUtils.theexecuting( new Compound
				( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.m18570
				) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
				)Compound.consFunc, ((Sexp)ConstantPool.z118579).cross( (InternalFunction)Compound.consFunc
				, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
				)new GenericInternalFunction( (ConditionClosure)this, 1, new object[]{env,globals} ) ).flatmap( 
				(InternalFunction)new ifinternalfunction( 2018, 2017, this, env, globals ) );
		}

		/// <summary>
		/// Or-step of the pair body: only FALSE from the m18570 test goes on to test m18572,
		/// finishing through label 0; any other non-symbolic value is returned unchanged.
		/// </summary>
		public Flowable ContinuePairOr( Sexp arg, Environment env, Globals globals )
		{
			if ((arg.symbolicP(  )))
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if ((arg==Globals.FALSE))
			{
				return ( env.lookupVariable( Symbols.z118577 ).apply( MUtils.theexecuting( new Compound
					( (Sexp)Symbols.m18578, (Compound)Compound.nil ), env.lookupVariable( Symbols.m18572
					) ).apply( ( Compound )Compound.nil, ( Flowable )null, globals ).cross( (InternalFunction
					)Compound.consFunc, ((Sexp)ConstantPool.z118579).cross( (InternalFunction)Compound.consFunc
					, (Flowable)Compound.nil ) ), ( Flowable )null, globals ).flatmap( (InternalFunction
					)new GenericInternalFunction( (ConditionClosure)this, 0, new object[]{env,globals} ) ) );
			}
			else
				return arg;
		}

		/// <summary>
		/// Last step of the pair body's or-chain; a symbolic result still throws here.
		/// </summary>
		public Flowable FinishPairOr( Sexp arg, Environment env, Globals globals )
		{
			if ((arg.symbolicP(  )))
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if ((arg==Globals.FALSE))
			{
				return ( Globals.FALSE );
			}
			else
				return arg;
		}

		/// <summary>
		/// Applies FlatMapSymbol to (ListSymbol's value) and branches through (2016, 2015): keep
		/// ListSymbol's value, or reset it to ApplySymbol with no arguments.
		/// </summary>
		public Flowable EvaluateListBody( Environment env, Globals globals )
		{
			return ( (env.lookupVariable( Symbols.FlatMapSymbol )).apply( env.lookupVariable( Symbols
				.ListSymbol ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), (
				Flowable )null, globals ).flatmap( (InternalFunction)new ifinternalfunction( 2016
				, 2015, this, env, globals ) ) );
		}

		/// <summary>
		/// Entry point for GenericInternalFunction and GenericPromise labels. Labels 0 to 5 take
		/// state {env, globals} and receive the previous stream element as arg. Labels 6 to 31 take
		/// {exp, frame, env, globals} and ignore arg. Label 32 takes {rest of list, env, globals}
		/// and uses arg as the frame to extend.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			Flowable __result__ = null;
			switch( label )
			{
				case 0:
				{
					__result__ = FinishPairOr( arg, (Environment)state[0], (Globals)state[1] );
					break;
				}
				case 1:
				{
					__result__ = ContinuePairOr( arg, (Environment)state[0], (Globals)state[1] );
					break;
				}
				case 2:
				{
					__result__ = FinishFirstOr( arg, (Environment)state[0], (Globals)state[1] );
					break;
				}
				case 3:
				{
					__result__ = ContinueFirstOr( arg, (Environment)state[0], (Globals)state[1] );
					break;
				}
				case 4:
				{
					__result__ = FinishSecondOr( arg, (Environment)state[0], (Globals)state[1] );
					break;
				}
				case 5:
				{
					__result__ = ContinueSecondOr( arg, (Environment)state[0], (Globals)state[1] );
					break;
				}
				case 6:
				{
					__result__ = MatchLiteral27( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] );
					break;
				}
				case 7:
				{
					// Each of cases 7 to 31 tests one literal and interleaves a promise for the
					// next lower label, passing the same four state values on; case 6 ends the
					// chain without a promise.
					__result__ = (MatchLiteral26( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 6,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 8:
				{
					__result__ = (MatchLiteral25( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 7, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 9:
				{
					__result__ = (MatchLiteral24( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 8, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 10:
				{
					__result__ = (MatchLiteral23( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 9, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 11:
				{
					__result__ = (MatchLiteral22( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 10,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 12:
				{
					__result__ = (MatchLiteral21( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 11, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 13:
				{
					__result__ = (MatchLiteral20( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 12, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 14:
				{
					__result__ = (MatchLiteral19( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 13, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 15:
				{
					__result__ = (MatchLiteral18( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 14,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 16:
				{
					__result__ = (MatchLiteral17( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 15, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 17:
				{
					__result__ = (MatchLiteral16( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 16, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 18:
				{
					__result__ = (MatchLiteral15( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 17, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 19:
				{
					__result__ = (MatchLiteral14( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 18, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 20:
				{
					__result__ = (MatchLiteral13( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 19, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 21:
				{
					__result__ = (MatchLiteral12( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 20,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 22:
				{
					__result__ = (MatchLiteral11( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 21, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 23:
				{
					__result__ = (MatchLiteral10( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 22, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 24:
				{
					__result__ = (MatchLiteral9( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 23, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 25:
				{
					__result__ = (MatchLiteral8( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 24,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 26:
				{
					__result__ = (MatchLiteral7( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 25, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 27:
				{
					__result__ = (MatchLiteral6( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 26,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 28:
				{
					__result__ = (MatchLiteral5( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 27, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 29:
				{
					__result__ = (MatchLiteral4( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 28,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 30:
				{
					__result__ = (MatchLiteral3( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 29, new object
						[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 31:
				{
					__result__ = (MatchLiteral2( (Sexp)state[0], (Frame)state[1], (Environment)state[2],
						(Globals)state[3] )).interleave( (Forzable)new GenericPromise( (ConditionClosure)this, 30,
						new object[]{state[0],state[1],state[2],state[3]} ) );
					break;
				}
				case 32:
				{
					// arg is a frame that MatchOperator produced for the car, cast to Frame before
					// the rest of the list is bound into it.
					__result__ = (MatchRest( (Compound)state[0], (Frame)arg, (Environment)state[1],
						(Globals)state[2] ));
					break;
				}
			}
			return __result__;
		}

		/// <summary>
		/// Set once by the constructor; apply switches on it: 0 runs the list body, 1 the pair
		/// body, and 2 and 3 the condition body.
		/// </summary>
		private int closureid = 0;

		public ConditionClosure( int cid, Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}

		/// <summary>
		/// On a match, returns the body's stream. Otherwise exp decides: EmptyMarkSymbol gives the
		/// empty stream, any other symbol is returned as the result, and anything else throws, with
		/// "Out of the language" when exp is null. For example, closure 0 called with (a) skips its
		/// body and, with exp set to EmptyMarkSymbol, returns the empty stream.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Flowable __result__ = null;
			Flowable frame = null;
			switch( closureid )
			{
				case 2:
				case 3:
				{
					// 3 is the vb7 trans: the same rule, as vb7's $cast is its csharp twin's cast.
					if (((frame = MatchArguments( args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals )) != KStream.theEmptyStream))
					{
						// The adjoined frame binds nothing, because every id's match frame is
						// PairFrame.nil with no binding added.
						__result__ = EvaluateConditionBody( env.adjoin( (Frame)frame.getHead(  ) ), globals );
					}
					break;
				}
				case 1:
				{
					// Ids 0 and 1 accept only an empty argument list; any argument sends them to
					// the exp fallback below.
					if ((args==Compound.nil))
					{
						frame = PairFrame.nil;
						__result__ = EvaluatePairBody( env.adjoin( (Frame)frame.getHead(  ) ), globals );
					}
					else
						frame = KStream.theEmptyStream;
					break;
				}
				case 0:
				{
					if ((args==Compound.nil))
					{
						frame = PairFrame.nil;
						__result__ = EvaluateListBody( env.adjoin( (Frame)frame.getHead(  ) ), globals );
					}
					else
						frame = KStream.theEmptyStream;
					break;
				}
			}
			if ((frame==KStream.theEmptyStream))
			{
				// Only a failed match reaches here, because a successful one leaves frame holding
				// the match frame.
				if ((exp==Symbols.EmptyMarkSymbol))
				{
					__result__ = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					__result__ = exp;
				}
				else
				{
					throw new UnknownErrorException( exp==null ? "Out of the language" : exp.ToString(
						 ) );
				}
			}
			return __result__;
		}
	}
}
